/*
 * Test helpers that drive a Windows Forms form on the test's own thread and run the camera stub as
 * a child process. A Ui instance starts a Windows Forms timer that records and answers message
 * boxes, but it ticks only while messages are processed, so Click, Choose and WaitForMessage all
 * go through Pump. CameraProcess blocks until the stub prints its ready line. Tests run one at a
 * time, so no two of them share Application.OpenForms or the camera's port.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// Drives a program's own Form1 on the test's thread: its controls by their field names, the
    /// clicks a person makes, and the message boxes it shows (their texts are kept, and each is
    /// answered with OK).
    sealed class Ui : IDisposable
    {
        public readonly Form Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Being a Windows Forms timer, its 30 ms ticks run on the UI thread and only inside Pump
        /// or other message processing.
        /// </summary>
        readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 30 };

        public Ui(Form form)
        {
            Form = form;
            answer.Tick += (s, e) => AnswerMessageBoxes();
            answer.Start();
            Form.Show();
            // Gives the form 200 ms of message processing to finish showing before a test touches
            // its controls.
            Pump(200);
        }

        void AnswerMessageBoxes()
        {
            // The matching boxes are copied into a list first, so the loop does not walk OpenForms
            // while boxes are being answered.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // The box's text is read from its non-public msgbox_text field by reflection.
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.DialogResult = DialogResult.OK;
            }
        }

        public T Get<T>(string field)
        {
            // An unknown field name makes GetField return null, so GetValue throws; a field of
            // another type fails the cast.
            return (T)Form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
        }

        public void Type(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        public void Click(string button)
        {
            Button b = Get<Button>(button);
            // Fails the test with the button's name instead of clicking a disabled button.
            Assert.True(b.Enabled, button + " is disabled");
            b.PerformClick();
            Pump(50);
        }

        public void Choose(string comboBox, int index)
        {
            Get<ComboBox>(comboBox).SelectedIndex = index;
            Pump(50);
        }

        /// Processes the form's messages for ms milliseconds, or until the condition holds.
        public bool Pump(int ms, Func<bool> until = null)
        {
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                if (until != null && until())
                    return true;
                Thread.Sleep(10);
            }
            // After the time runs out the condition is checked once more; with no condition the
            // result is always true.
            return until == null || until();
        }

        public string WaitForMessage(int ms = 5000)
        {
            // Counting first means only a box shown after this call is returned: with two messages
            // kept, it waits for a third and returns Messages[2].
            int seen = Messages.Count;
            Assert.True(Pump(ms, () => Messages.Count > seen), "no message box shown");
            return Messages[seen];
        }

        public void Dispose()
        {
            Form.Close();
            // Lets the close events run before the timer and form are disposed.
            Pump(50);
            answer.Dispose();
            Form.Dispose();
        }
    }

    /// The camera stand-in (stubs/camera) as a process on 127.0.0.1:80, with settings of the test's.
    sealed class CameraProcess : IDisposable
    {
        readonly Process process;

        public CameraProcess(params string[] settings)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Camera.exe");
            // Settings are joined by spaces without quoting, so a setting containing a space
            // arrives as separate arguments.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", settings))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(info);
            // Blocks until the stub writes its first line; if the stub exits first, the line is
            // null and the assertion fails.
            string line = process.StandardOutput.ReadLine();
            Assert.StartsWith("camera listening", line);
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }
}
