using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// WinForms keeps one set of open forms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelraNex.ElsaTo.Tests
{
    /// <summary>
    /// Runs code that shows modal dialogs, and closes each dialog from a WinForms timer
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs the action and returns the captions of the modal dialogs it showed, in order.
        /// inspect sees each dialog before it is closed.
        /// </summary>
        public static List<string> Close(Action action, Action<Form> inspect = null)
        {
            var captions = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    captions.Add(dialog.Text);
                    inspect?.Invoke(dialog);
                    dialog.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return captions;
        }

        /// <summary>
        /// Calls a form's private event handler, as its control would
        /// </summary>
        public static void Raise(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Reads a form's private control
        /// </summary>
        public static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
