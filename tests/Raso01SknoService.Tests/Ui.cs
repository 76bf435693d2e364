using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Raso01SknoService.Views;
using Xunit;

namespace Raso01SknoService.Tests
{
    /// <summary>
    /// Drives the program's own windows: each step runs on the next window that comes to the top,
    /// as a user would act on it, and ends by closing it or opening the next one.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action program, params Action<Form>[] steps)
        {
            var pending = new Queue<Action<Form>>(steps);
            Exception failure = null;
            Form last = null;
            Action<Exception> fail = ex =>
            {
                failure = failure ?? ex;
                pending.Clear();
                foreach (var open in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                    open.Close();
            };
            // Polled, as the program's windows open and close inside its own message loops.
            var poll = new Timer {Interval = 50};
            var ticks = 0;
            poll.Tick += (sender, args) =>
            {
                // The menu and the dialogs; a drop-down's own popup window is not one of them.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && (f.Modal || f is MainView));
                // A step that leaves its window open would wait for ever.
                if (++ticks > 400)
                    fail(new TimeoutException("Stuck at the window: " + last?.Text));
                if (form == null || form == last)
                    return;
                last = form;
                ticks = 0;
                // Posted, so the step runs from the window's message loop as a user's input would.
                form.BeginInvoke((Action) (() =>
                {
                    try
                    {
                        if (pending.Count == 0)
                            throw new InvalidOperationException("Unexpected window: " + form.Text);
                        pending.Dequeue()(form);
                    }
                    catch (Exception ex)
                    {
                        fail(ex);
                    }
                }));
            };
            poll.Start();
            try
            {
                program();
            }
            finally
            {
                poll.Dispose();
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            Assert.Empty(pending);
        }

        public static T Field<T>(Form form, int index) where T : Control
        {
            return form.Controls.OfType<T>().ElementAt(index);
        }

        public static T Find<T>(Form form, string text) where T : Control
        {
            return form.Controls.OfType<T>().Single(control => control.Text == text);
        }

        public static void Click(Form form, string text)
        {
            Find<Button>(form, text).PerformClick();
        }

        public static string Status(Form form)
        {
            return form.Controls.OfType<StatusStrip>().Single().Items[0].Text;
        }

        public static void Key(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] {new KeyEventArgs(key)});
        }
    }
}
