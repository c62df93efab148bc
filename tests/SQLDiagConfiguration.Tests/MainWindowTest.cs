using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SQLDiagConfiguration.Properties;
using Xunit;

// One window at a time: every test drives Windows Forms on its own thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SQLDiagConfiguration.Tests
{
    /// <summary>
    /// The main window as Program.Main creates it, with its dialogs answered, and the files that a
    /// test writes removed afterwards.
    /// </summary>
    public abstract class MainWindowTest : IDisposable
    {
        internal readonly DialogAnswerer dialogs = new DialogAnswerer();
        protected readonly SQLDiagConfigurationOptions form = new SQLDiagConfigurationOptions();
        private readonly List<string> files = new List<string>();

        protected DiagInfoObject DiagInfo
        {
            get { return Find<BasePage>("WelcomePage").DiagInfo; }
        }

        protected T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A new file name; with content, the file is written.
        /// </summary>
        protected string TempFile(string content = null)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            files.Add(path);
            if (content != null)
                File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// The default template's text with each pair of strings replaced.
        /// </summary>
        protected static string Template(params string[] replacements)
        {
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Versions", "SQLDiag90.xml"));
            for (int i = 0; i < replacements.Length; i += 2)
                text = text.Replace(replacements[i], replacements[i + 1]);
            return text;
        }

        /// <summary>
        /// Saves through the Save button and its dialog, and reads back what was written.
        /// </summary>
        protected DataSet Save()
        {
            dialogs.FileName = TempFile();
            Find<Button>("btnSave").PerformClick();
            Assert.Equal(new[] { Resources.strFileSaved }, dialogs.Messages);
            DataSet saved = new DataSet();
            saved.ReadXml(dialogs.FileName);
            return saved;
        }

        protected void Open(string path)
        {
            dialogs.FileName = path;
            Find<Button>("btnOpen").PerformClick();
        }

        public void Dispose()
        {
            dialogs.Dispose();
            form.Dispose();
            foreach (string path in files)
                File.Delete(path);
        }
    }
}
