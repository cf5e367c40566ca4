/*
 * Runs one MainForm on a real message loop: the action runs from Shown and the form closes when it
 * ends. Meanwhile a WinForms timer on the same thread answers and records each message box. A
 * failure inside the action is held until the loop ends and is then rethrown with its own stack.
 * Get, Text and Click find controls by name anywhere in the form's tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using RegistrationAPI_Tester;

namespace DiagnoseMobile.Tests
{
    /// <summary>
    /// Runs a MainForm as Program does, acts on it once it is shown, and answers each message box it shows
    /// </summary>
    public sealed class FormRunner
    {
        public MainForm Form;
        /// <summary>
        /// The boxes shown, as "caption: text"
        /// </summary>
        public readonly List<string> Boxes = new List<string>();

        public static FormRunner Run(Action<FormRunner> act, string answer = "OK")
        {
            FormRunner run = new FormRunner { Form = new MainForm() };
            Exception failure = null;
            Timer boxCloser = new Timer { Interval = 100 };
            boxCloser.Tick += delegate
            {
                // The box type is matched by name and its text is read from the private field
                // msgbox_text, so this needs a WinForms whose message box has both. ToList copies
                // the list because clicking a box closes it and changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    run.Boxes.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                }
            };
            boxCloser.Start();
            run.Form.Shown += delegate
            {
                try
                {
                    act(run);
                }
                catch (Exception exc)
                {
                    failure = exc;
                }
                run.Form.Close();
            };
            Application.Run(run.Form);
            boxCloser.Dispose();
            // The form's private dispTimer, a TTimerDisp, runs until Stop, so it is stopped once
            // the loop has ended. Null means the form never made one.
            object dispTimer = typeof(MainForm).GetField("dispTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run.Form);
            if (dispTimer != null)
                ((Yaulw.Thread.TTimerDisp)dispTimer).Stop();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return run;
        }

        public T Get<T>(string name) where T : Control
        {
            // Single throws unless exactly one control in the whole tree has this name.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }
    }
}
