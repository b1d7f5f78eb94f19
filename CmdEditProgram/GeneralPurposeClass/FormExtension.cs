/*
 * Gathers every control nested under a parent, and keeps a change flag and its button in step by
 * setting both at once.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CmdEditProgram.GeneralPurposeClass
{
    static class FormExtension
    {
        /// <summary>
        /// 指定したコントロールが所持する全コントロールを取得する。
        /// 
        /// 引数のcontrolのControlプロパティで、引数のcontrolが所持するコントロールが取得できるが、
        /// 2回目以降で取得したコントロールが所持するコントロールは取得できない。
        /// この関数では、引数のcontrolが所持するコントロールに対してさらにコントロールを持っているかを調べ、
        /// 持っていればそれらも含めて、引数のcontrolが所持する全コントロールを取得する。
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static List<Control> GetInnerControlAll(this Control parent)
        {
            var result = new List<Control>();

            foreach (Control control in parent.Controls)
            {
                result.Add(control);

                // Each child's descendants go in right after it, so the list is depth-first: a
                // panel holding a textbox gives panel, then textbox.
                result.AddRange(GetInnerControlAll(control));
            }

            return result;
        }

        /// <summary>
        /// The flag is passed by ref so the caller's own field changes too.
        /// </summary>
        public static void ClearDiffFlag(ref bool pDiffFlag, Button pButton)
        {
            pDiffFlag = false;

            pButton.Enabled = false;
        }

        public static void SetDiffFlag(ref bool pDiffFlag, Button pButton)
        {
            pDiffFlag = true;

            pButton.Enabled = true;
        }
    }
}
