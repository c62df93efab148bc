using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SQLDiagConfiguration.Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens, so that no test blocks: a message
    /// box is closed and its text kept in Messages; a file dialog gets FileName typed in and
    /// accepted, or is cancelled while FileName is null. Mono's message box keeps its text in
    /// the field msgbox_text.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly Timer timer = new Timer();

        public readonly List<string> Messages = new List<string>();
        public string FileName;

        public DialogAnswerer()
        {
            timer.Interval = 50;
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        private void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.Close();
                }
                else if (FileName == null)
                {
                    form.CancelButton.PerformClick();
                }
                else
                {
                    ComboBox name = form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    name.Text = FileName;
                    form.AcceptButton.PerformClick();
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
