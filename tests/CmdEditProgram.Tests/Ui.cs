using System;
using System.Linq;
using System.Windows.Forms;

namespace CmdEditProgram.Tests
{
    /// <summary>Answers the modal dialogs a job opens, as a user would: from the UI thread, by clicking a button of the open dialog.</summary>
    public sealed class Ui : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly Func<Form, bool> answer;

        /// <summary>Each tick, <paramref name="answer"/> is handed every open modal form (top first) until it returns true.</summary>
        public Ui(Func<Form, bool> answer)
        {
            this.answer = answer;
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList())
                {
                    if (this.answer(form)) break;
                }
            };
            timer.Start();
        }

        /// <summary>Clicks the button captioned <paramref name="caption"/> on whichever modal dialog opens.</summary>
        public static Ui Click(string caption) => new Ui(form => ClickButton(form, caption));

        public static bool ClickButton(Form form, string caption)
        {
            var button = Find<Button>(form).FirstOrDefault(b => b.Text.Replace("&", "") == caption && b.Visible);
            if (button == null) return false;
            button.PerformClick();
            return true;
        }

        public static System.Collections.Generic.IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t) yield return t;
                foreach (var inner in Find<T>(c)) yield return inner;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
