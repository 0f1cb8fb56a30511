using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms keeps one set of open forms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AntiPatternsCSharp.Tests
{
    /// <summary>
    /// Closes, as a user would, every window that an action opens, and tells what each showed.
    /// </summary>
    internal static class Windows
    {
        /// <summary>
        /// Runs the action on this thread and returns each new window's caption and message box
        /// text (null for a window that is no message box), in the order they were opened.
        /// </summary>
        public static List<(string Caption, string Text)> Closing(Action action)
        {
            var shown = new List<(string Caption, string Text)>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(seen.Add).ToList())
                    {
                        var text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add((form.Text, (string)text?.GetValue(form)));
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
