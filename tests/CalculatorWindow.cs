using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using loopback_filter_calculator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LoopFilterCalculator.Tests
{
    /// <summary>
    /// The main window as Program.Main creates it, shown, with its private controls read by name.
    /// </summary>
    sealed class CalculatorWindow : IDisposable
    {
        public readonly Loop_Filter_Calculator Form = new Loop_Filter_Calculator();

        public CalculatorWindow() { Form.Show(); }

        public T Get<T>(string field)
        {
            return (T)typeof(Loop_Filter_Calculator)
                .GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string this[string textBox]
        {
            get { return Get<TextBox>(textBox).Text; }
            set { Get<TextBox>(textBox).Text = value; }
        }

        /// <summary>
        /// Clicks the button and returns the text of every message box that the click shows,
        /// closing each one as it opens; past 20 boxes it throws, so that a box shown at every
        /// sweep point fails the test instead of running for minutes.
        /// </summary>
        public List<string> Click(string button)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text == null) continue;
                        messages.Add((string)text.GetValue(open));
                        open.Close();
                    }
                    if (messages.Count > 20) throw new InvalidOperationException("Too many message boxes");
                };
                timer.Start();
                Get<Button>(button).PerformClick();
            }
            return messages;
        }

        public void Dispose() { Form.Dispose(); }
    }
}
