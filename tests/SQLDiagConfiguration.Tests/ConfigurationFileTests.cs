/*
 * Drives the main window through four cases: an unreadable file, a file lacking bound elements, a
 * save into a missing folder, and a version change made from another working folder. Each test
 * checks the messages shown and what stays loaded.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SQLDiagConfiguration.Properties;
using Xunit;

namespace SQLDiagConfiguration.Tests
{
    /// <summary>
    /// The rules and error paths of reading and writing the configuration file.
    /// </summary>
    public class ConfigurationFileTests : MainWindowTest
    {
        [Fact]
        public void OpenFileThatIsNotXml_SaysSoAndKeepsTheConfiguration()
        {
            form.Show();

            Open(TempFile("not a configuration"));
            Assert.Equal(new[] { Resources.strPSSInvalidMessage }, dialogs.Messages);
            // The failed read leaves both the controls and the shared DataSet on the default
            // template, so ssver is still 9.
            Assert.Equal(".", Find<TextBox>("txtMachine").Text);
            Assert.Equal("9", DiagInfo.ConfigData.Tables["Instance"].Rows[0]["ssver"]);
        }

        [Fact]
        public void OpenFileLackingBoundElements_SaysSoAndLoadsTheOtherPages()
        {
            form.Show();
            string analyzers = Template().Substring(Template().IndexOf("  <Analyzers>"));

            // Renames the machine, drops the user attribute, and cuts everything from the
            // Analyzers element to the end, closing the root again.
            Open(TempFile(Template("Machine Name=\".\"", "Machine Name=\"PARTIAL\"", " user=\"\"", "", analyzers, "</dsConfig>")));
            Assert.Equal(new[] { Resources.strMissingElements }, dialogs.Messages);
            // The Machine page still loads, and the analyzer check box keeps its earlier value.
            Assert.Equal("PARTIAL", Find<TextBox>("txtMachine").Text);
            Assert.True(Find<CheckBox>("chkSQLDiagAnalyzer").Checked);

            dialogs.Messages.Clear();
            // Well-formed XML with none of the bound elements counts as missing elements, not as
            // an unreadable file.
            Open(TempFile("<Other><Thing value=\"1\" /></Other>"));
            Assert.Equal(new[] { Resources.strMissingElements }, dialogs.Messages);
        }

        [Fact]
        public void SaveThatCannotWrite_SaysSoAndWritesNothing()
        {
            form.Show();
            // This TempFile is never written, so the path places the save file in a folder that
            // does not exist.
            string path = Path.Combine(TempFile(), "missing-folder.xml");

            form.SaveConfigFile(path);
            Assert.Equal(new[] { Resources.strCantSaveFile }, dialogs.Messages);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void VersionTemplate_IsReadBesideTheProgramNotTheWorkingFolder()
        {
            string workingFolder = Environment.CurrentDirectory;
            // The relative template path must still resolve against BaseDirectory.
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                form.Show();
                Find<RadioButton>("rb2008").Checked = true;
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }
            Assert.Empty(dialogs.Messages);
            Assert.Equal("10", DiagInfo.ConfigData.Tables["Instance"].Rows[0]["ssver"]);
        }
    }
}
