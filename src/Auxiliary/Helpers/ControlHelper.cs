/*
 * Makes every TextBox and MaskedTextBox under a control select all of its text on focus, by
 * walking the control tree and hooking one shared handler.
 */
using System;
using System.Windows.Forms;

namespace Raso01SknoService.Auxiliary.Helpers
{
    public static class ControlHelper
    {
        public static void OnGetFocus(object sender, EventArgs e)
        {
            // MaskedTextBox does not derive from TextBox, so each type needs its own check.
            if (sender is MaskedTextBox)
            {
                (sender as MaskedTextBox).SelectAll();
                return;
            }
            if (sender is TextBox)
            {
                (sender as TextBox).SelectAll();
            }
        }


        /// <summary>
        /// A control that has children is descended into and is never hooked itself. Calling Set
        /// twice on the same tree subscribes the handler twice.
        /// </summary>
        public static void Set(Control form)
        {
            foreach (Control cntrl in form.Controls)
            {
                if (cntrl.Controls.Count > 0)
                {
                    Set(cntrl);
                    continue;
                }
                if (cntrl is TextBox)
                {
                    (cntrl as TextBox).GotFocus += OnGetFocus;
                    continue;
                }
                if (cntrl is MaskedTextBox)
                {
                    (cntrl as MaskedTextBox).GotFocus += OnGetFocus;
                }
            }
        }
    }
}
