using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>
    /// Drives a modal dialog as a user would, on Ui: each modal form that comes up goes to the next step that
    /// accepts it. Buttons are pressed through a posted click, so that the message boxes they open are answered too.
    /// A step that fails closes the open dialogs, and its failure is thrown once they are closed.
    /// </summary>
    internal static class DialogSteps
    {
        public static void Run(Action show, params Func<Form, bool>[] steps)
        {
            int next = 0;
            Exception failure = null;
            using (new Ui(f =>
            {
                try
                {
                    if (failure == null) return next < steps.Length && steps[next](f) && ++next > 0;
                }
                catch (Exception e)
                {
                    failure = e;
                }
                f.Close();
                return true;
            }))
            {
                show();
            }
            if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.Equal(steps.Length, next);
        }

        /// <summary>On dialog T: <paramref name="act"/>, then press <paramref name="button"/>.</summary>
        public static Func<Form, bool> On<T>(Action<T> act, string button) where T : Form
        {
            return f =>
            {
                if (!(f is T dialog)) return false;
                act(dialog);
                return Press(f, button);
            };
        }

        /// <summary>A message box, answered with <paramref name="button"/>.</summary>
        public static Func<Form, bool> Message(string button = "OK")
        {
            return f => !(f.GetType().Namespace ?? "").StartsWith("CmdEditProgram") && Press(f, button);
        }

        public static bool Press(Form form, string caption)
        {
            var button = Ui.Find<Button>(form).FirstOrDefault(b => b.Text.Replace("&", "") == caption && b.Visible);
            if (button == null) return false;
            form.BeginInvoke((Action)button.PerformClick);
            return true;
        }

        /// <summary>
        /// A file shipped beside the program. (Under the test host, Application.StartupPath is the host's folder, so
        /// the template files the dialogs load from there are loaded from beside the program instead.)
        /// </summary>
        public static string BesideProgram(string fileName)
        {
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        public static T Find<T>(Control parent) where T : Control
        {
            return Ui.Find<T>(parent).Single();
        }
    }
}
