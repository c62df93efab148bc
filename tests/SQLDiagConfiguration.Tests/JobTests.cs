/*
 * Each test drives one job of the main window through its controls: start-up, choosing a page or
 * version, sign-in, collector and analyzer options, open, save and close. Values are checked on
 * the controls, on the shared DiagInfoObject's DataSet, or on a file written through the Save
 * button and read back. Start-up loads the default template, so its values, such as machine "."
 * and ssver "9", are the starting point.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SQLDiagConfiguration.Properties;
using Xunit;

namespace SQLDiagConfiguration.Tests
{
    /// <summary>
    /// One test a job of the program, through the main window.
    /// </summary>
    public class JobTests : MainWindowTest
    {
        [Fact]
        public void Start_ShowsPageListAndButtonsAndLoadsDefaultTemplateUnderProgress()
        {
            bool progressWhileLoading = false;
            // Runs when LoadState sets the machine text, so it records whether the Progress window
            // was open at that moment.
            Find<TextBox>("txtMachine").TextChanged += delegate
            {
                progressWhileLoading = Application.OpenForms.OfType<Progress>().Any();
            };
            // Showing the form raises Load, which reads the default template.
            form.Show();

            Assert.Equal(Resources.strFormTitle, form.Text);
            Assert.Equal(Resources.strSelectAPage, Find<Label>("lblSelectAPage").Text);
            Assert.Equal(new[] { Resources.strPanelWelcome, Resources.strPanelAuthentication, Resources.strPanelMachine,
                Resources.strPanelInstance, Resources.strPanelAnalyzers }, Find<ListBox>("lstPages").Items.Cast<string>());
            // The panel holds the five pages and nothing else.
            Assert.Equal(5, Find<Panel>("pnlPages").Controls.Count);
            Assert.Equal(new[] { Resources.strButtonOpen, Resources.strButtonSave, Resources.strButtonClose },
                new[] { "btnOpen", "btnSave", "btnClose" }.Select(name => Find<Button>(name).Text));
            Assert.True(progressWhileLoading);
            // Progress is closed once loading ends.
            Assert.Empty(Application.OpenForms.OfType<Progress>());
            Assert.Equal(".", Find<TextBox>("txtMachine").Text);
            Assert.Equal("*", Find<TextBox>("txtInstanceName").Text);
            Assert.Empty(dialogs.Messages);
        }

        [Fact]
        public void ChoosePage_ShowsOnlyThatPageWithItsResourceText()
        {
            form.Show();
            string[] pages = { "WelcomePage", "AuthenticationMethodPage", "MachineInfoPage", "InstanceInfoPage", "AnalyzersPage" };
            string[] controls = { "txtWelcomePage", "lblMachineName", "chkCollectEventLogs", "lblBlockingPollingInterval", "chkPerfmonAnalyzer" };
            string[] texts = { Resources.strWelcomePage, Resources.strlblMachineName, Resources.strchkCollectEventLogs,
                Resources.strlblBlockingPollingInterval, Resources.strchkPerfmonAnalyzer };

            // Runs from the last page down because the first is already selected; selecting it
            // first would raise no SelectedIndexChanged.
            for (int i = pages.Length - 1; i >= 0; i--)
            {
                Find<ListBox>("lstPages").SelectedIndex = i;
                Assert.Equal(new[] { pages[i] },
                    Find<Panel>("pnlPages").Controls.Cast<Control>().Where(page => page.Visible).Select(page => page.Name));
                // The text was set from Resources when the window called LoadControlText.
                Assert.Equal(texts[i], Find<Control>(controls[i]).Text);
            }
        }

        [Fact]
        public void ChooseVersion_LoadsThatTemplateIntoEveryPage()
        {
            form.Show();
            // An edit that choosing a version must overwrite.
            Find<TextBox>("txtMachine").Text = "edited";

            // Checking a version button switches to that version's file and reloads every page
            // from it, so the file name, ssver and machine text all change.
            Find<RadioButton>("rb2008R2").Checked = true;
            Assert.Equal("SQLDiag1050.xml", DiagInfo.ConfigFile);
            Assert.Equal("10.50", DiagInfo.ConfigData.Tables["Instance"].Rows[0]["ssver"]);
            Assert.Equal(".", Find<TextBox>("txtMachine").Text);

            Find<RadioButton>("rb2008").Checked = true;
            // Switching to another version reads the file again without any message.
            Assert.Equal("10", DiagInfo.ConfigData.Tables["Instance"].Rows[0]["ssver"]);
            Assert.Empty(dialogs.Messages);
        }

        [Fact]
        public void SignIn_LoginOnlyWithSqlSignInAndClearedByWindows()
        {
            form.Show();
            TextBox login = Find<TextBox>("txtSQLLogin");
            // The default template signs in with Windows, so the login box starts disabled.
            Assert.False(login.Enabled);

            Find<RadioButton>("rbSQLAuth").Checked = true;
            Assert.True(login.Enabled && !login.ReadOnly);
            login.Text = "first";
            Find<RadioButton>("rbWindowsAuth").Checked = true;
            // Switching back to Windows empties the login as well as disabling it.
            Assert.Equal("", login.Text);
            Assert.False(login.Enabled);

            Find<RadioButton>("rbSQLAuth").Checked = true;
            login.Text = "diaguser";
            Find<TextBox>("txtMachine").Text = "SERVER1";
            Find<TextBox>("txtInstanceName").Text = "INST1";
            DataSet saved = Save();
            DataRow instance = saved.Tables["Instance"].Rows[0];
            Assert.Equal("SERVER1", saved.Tables["Machine"].Rows[0]["Name"]);
            // The Instance row carries the instance name, the Windows button's unchecked state and
            // the login.
            Assert.Equal(new object[] { "INST1", "false", "diaguser" },
                new[] { instance["Name"], instance["windowsauth"], instance["user"] });
        }

        [Fact]
        public void EventLogs_SubOptionsFollowCollectionAndAreSaved()
        {
            form.Show();
            CheckBox[] options = new[] { "chkEvtAtStartUp", "chkEvtAtShutDown", "chkApplicationLog", "chkSecurityLog", "chkSystemLog" }
                .Select(name => Find<CheckBox>(name)).ToArray();
            // The five sub-options are enabled and disabled together with the collection check
            // box.
            Find<CheckBox>("chkCollectEventLogs").Checked = false;
            Assert.All(options, option => Assert.False(option.Enabled));
            Find<CheckBox>("chkCollectEventLogs").Checked = true;
            Assert.All(options, option => Assert.True(option.Enabled));

            Find<CheckBox>("chkEvtAtStartUp").Checked = true;
            Find<CheckBox>("chkSecurityLog").Checked = true;
            Find<CheckBox>("chkSystemLog").Checked = false;
            DataSet saved = Save();
            DataRow collector = saved.Tables["EventlogCollector"].Rows[0];
            // Startup was checked here; shutdown was left as loaded.
            Assert.Equal(new object[] { "true", "true", "true" },
                new[] { collector["enabled"], collector["startup"], collector["shutdown"] });
            // Only the system log was unchecked, and only one EventlogType row saves false.
            Assert.Equal(new object[] { "true", "true", "false" },
                saved.Tables["EventlogType"].Rows.Cast<DataRow>().Select(log => log["enabled"]));
        }

        [Fact]
        public void InstanceCollectors_SubOptionsFollowTheirCollectorAndAreSaved()
        {
            form.Show();
            ComboBox interval = Find<ComboBox>("cbBlockingPollingInterval");
            // The polling interval offers fixed choices; the combo's text is what gets saved.
            Assert.Equal(new[] { "5", "15", "30", "60" }, interval.Items.Cast<string>());
            // Blocking collection is off by default, so its size box starts disabled, while the
            // SQLDiag sub-option starts enabled.
            Assert.False(Find<TextBox>("txtBlockingMaxFileSize").Enabled);
            Assert.True(Find<CheckBox>("chkSQLDiagAtStartUp").Enabled);

            Find<CheckBox>("chkBlockingCollector").Checked = true;
            Assert.True(Find<TextBox>("txtBlockingMaxFileSize").Enabled && Find<TextBox>("txtBlockingFileCount").Enabled && interval.Enabled);
            Find<CheckBox>("chkSQLDiagCollector").Checked = false;
            Assert.False(Find<CheckBox>("chkSQLDiagAtStartUp").Enabled || Find<CheckBox>("chkSQLDiagAtShutDown").Enabled);

            Find<TextBox>("txtBlockingMaxFileSize").Text = "250";
            Find<TextBox>("txtBlockingFileCount").Text = "3";
            interval.Text = "60";
            DataSet saved = Save();
            DataRow blocking = saved.Tables["BlockingCollector"].Rows[0];
            // All four values are strings in the file, with the check box saved as the true text.
            Assert.Equal(new object[] { "true", "250", "3", "60" },
                new[] { blocking["enabled"], blocking["maxfilesize"], blocking["filecount"], blocking["pollinginterval"] });
            Assert.Equal("false", saved.Tables["SQLDiagCollector"].Rows[0]["enabled"]);
        }

        [Fact]
        public void Analyzers_SelectionIsSaved()
        {
            form.Show();
            Find<CheckBox>("chkWaitstatsAnalyzer").Checked = false;
            Find<CheckBox>("chkCorruptionRootCauseAnalyzer").Checked = true;

            // These are the five Analyzer rows in file order. The waitstats change gives the
            // single false, and checking corruption root cause leaves all the others true.
            Assert.Equal(new object[] { "true", "false", "true", "true", "true" },
                Save().Tables["Analyzer"].Rows.Cast<DataRow>().Select(analyzer => analyzer["selected"]));
        }

        [Fact]
        public void OpenConfiguration_ShowsTheFileAndCancelChangesNothing()
        {
            form.Show();
            // A copy of the default template with a new machine name, SQL sign-in as sa, and
            // blocking collection on.
            string path = TempFile(Template("Machine Name=\".\"", "Machine Name=\"OPENED\"",
                "windowsauth=\"true\" user=\"\"", "windowsauth=\"false\" user=\"sa\"",
                "BlockingCollector enabled=\"false\"", "BlockingCollector enabled=\"true\""));

            Open(path);
            Assert.Empty(dialogs.Messages);
            Assert.Equal("OPENED", Find<TextBox>("txtMachine").Text);
            // Loaded values enable controls just as clicks do: the login and the blocking
            // sub-options become enabled.
            Assert.False(Find<RadioButton>("rbWindowsAuth").Checked);
            Assert.True(Find<RadioButton>("rbSQLAuth").Checked);
            Assert.Equal("sa", Find<TextBox>("txtSQLLogin").Text);
            Assert.True(Find<TextBox>("txtSQLLogin").Enabled);
            Assert.True(Find<TextBox>("txtBlockingMaxFileSize").Enabled);

            Find<TextBox>("txtMachine").Text = "typed";
            // A null FileName makes the dialog answerer cancel, so the typed text and the opened
            // file name both stay.
            Open(null);
            Assert.Equal("typed", Find<TextBox>("txtMachine").Text);
            Assert.Equal(System.IO.Path.GetFileName(path), DiagInfo.ConfigFile);
        }

        [Fact]
        public void SaveConfiguration_WritesEveryPageAndSaysSo()
        {
            form.Show();
            Find<TextBox>("txtInstanceName").Text = "SAVED";
            Find<CheckBox>("chkCollectEventLogs").Checked = false;
            Find<CheckBox>("chkSQLDiagAtShutDown").Checked = false;
            Find<CheckBox>("chkPerfmonAnalyzer").Checked = false;

            DataSet saved = Save();
            // The root element's name survives the round trip as the DataSet name.
            Assert.Equal("dsConfig", saved.DataSetName);
            Assert.Equal("SAVED", saved.Tables["Instance"].Rows[0]["Name"]);
            Assert.Equal("false", saved.Tables["EventlogCollector"].Rows[0]["enabled"]);
            Assert.Equal("false", saved.Tables["SQLDiagCollector"].Rows[0]["shutdown"]);
            // Row 4 is the fifth analyzer, the Perfmon one unchecked above.
            Assert.Equal("false", saved.Tables["Analyzer"].Rows[4]["selected"]);
            // An attribute that no step edited keeps its template value.
            Assert.Equal("9", saved.Tables["Instance"].Rows[0]["ssver"]);
        }

        [Fact]
        public void Close_EndsTheProgram()
        {
            Form started = null;
            using (Timer closer = new Timer())
            {
                closer.Interval = 50;
                closer.Tick += delegate
                {
                    // Progress's DoEvents runs this tick too: wait until the window has loaded.
                    if (Application.OpenForms.OfType<Progress>().Any())
                        return;
                    // The test class's own form is never shown, so Visible picks the window that
                    // Program.Main created.
                    started = Application.OpenForms.OfType<SQLDiagConfigurationOptions>().Single(window => window.Visible);
                    // Stopped before the click so the tick does not run again while the window
                    // closes.
                    closer.Stop();
                    ((Button)started.Controls.Find("btnClose", true).Single()).PerformClick();
                };
                closer.Start();
                // Program.Main returns only when its message loop ends.
                typeof(SQLDiagConfigurationOptions).Assembly.EntryPoint.Invoke(null, null);
            }
            // Closing the window ended the message loop and disposed the form.
            Assert.True(started.IsDisposed);
        }
    }
}
