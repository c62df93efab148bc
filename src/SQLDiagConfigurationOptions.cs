/*
 * Builds the main window: five pages that share one DiagInfoObject sit hidden in a panel, and the
 * list selection shows one of them. Loading reads the XML into a new DataSet, stores it in the
 * shared object only if it parses, then has each editable page fill its controls from it under a
 * progress window. Saving has each editable page write its controls into that DataSet, then writes
 * the DataSet to the chosen file. The constructor builds the pages before the Load event reads the
 * default template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    /// <summary>
    /// The main window: a list of the pages, the page area and the Open, Save and Close buttons.
    /// All pages share one DiagInfoObject.
    /// </summary>
    public class SQLDiagConfigurationOptions : Form
    {
        private Label lblSelectAPage;
        private ListBox lstPages;
        private Panel pnlPages;
        private Button btnOpen;
        private Button btnSave;
        private Button btnClose;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;

        private DiagInfoObject diagInfo;
        /// <summary>
        /// Kept in the same order as the items of lstPages, because the selection index is used
        /// directly as an index into this array; a new page must go into both at the same position.
        /// </summary>
        private BasePage[] pages;

        /// <summary>
        /// Creates the pages in the order of the page list; the default template is loaded when
        /// the window loads.
        /// </summary>
        public SQLDiagConfigurationOptions()
        {
            // Creates the controls that the following lines label, so it must come first.
            InitializeComponent();

            this.Text = Resources.strFormTitle;
            this.lblSelectAPage.Text = Resources.strSelectAPage;
            this.btnOpen.Text = Resources.strButtonOpen;
            this.btnSave.Text = Resources.strButtonSave;
            this.btnClose.Text = Resources.strButtonClose;
            string xmlFiles = Resources.strAsterisk + Resources.strXMLExtention;
            // A Filter is "description|pattern"; both halves here are the same
            // asterisk-and-extension text.
            this.openFileDialog.Filter = this.saveFileDialog.Filter = xmlFiles + "|" + xmlFiles;
            this.lstPages.Items.AddRange(new object[] {
                Resources.strPanelWelcome,
                Resources.strPanelAuthentication,
                Resources.strPanelMachine,
                Resources.strPanelInstance,
                Resources.strPanelAnalyzers});

            diagInfo = new DiagInfoObject();
            pages = new BasePage[] {
                new WelcomePage(diagInfo),
                new AuthenticationMethodPage(diagInfo),
                new MachineInfoPage(diagInfo),
                new InstanceInfoPage(diagInfo),
                new AnalyzersPage(diagInfo)};
            foreach (BasePage page in pages)
            {
                page.LoadControlText();
                // Pages start hidden; setting SelectedIndex below raises SelectedIndexChanged,
                // which shows the first page.
                page.Visible = false;
                pnlPages.Controls.Add(page);
            }
            lstPages.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads ConfigPath and ConfigFile (a relative path is beside the program) into every
        /// editable page; with openFile the user first picks the file, and cancelling changes
        /// nothing.
        /// </summary>
        public void LoadConfigFile(bool openFile)
        {
            if (openFile)
            {
                // Cancelling returns before ConfigPath and ConfigFile change, so the last file
                // stays current.
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                diagInfo.ConfigPath = Path.GetDirectoryName(openFileDialog.FileName);
                diagInfo.ConfigFile = Path.GetFileName(openFileDialog.FileName);
            }

            // The file is read into a new DataSet, which replaces the current one only after
            // ReadXml succeeds, so an unreadable file leaves the current configuration in place.
            DataSet data = new DataSet();
            try
            {
                // Path.Combine drops the earlier parts when a later one is rooted. A folder picked
                // in the dialog, such as C:\cfg, replaces BaseDirectory, while a relative
                // ConfigPath resolves beside the program rather than in the working folder.
                data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, diagInfo.ConfigPath, diagInfo.ConfigFile));
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.strPSSInvalidMessage, Resources.strInvalidMessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            diagInfo.ConfigData = data;

            bool missingElements = false;
            // Sized to every page and incremented for skipped pages too, so it reaches its total.
            Progress progress = new Progress(pages.Length);
            progress.Show(this);
            foreach (BasePage page in pages)
            {
                try
                {
                    if (page.IsEditable)
                        page.LoadState();
                }
                catch (KeyNotFoundException)
                {
                    // LoadState throws only after filling its other controls, so that page stays
                    // loaded, the loop goes on, and one message covers any number of such pages.
                    missingElements = true;
                }
                progress.Increment();
            }
            progress.Close();

            if (missingElements)
                MessageBox.Show(this, Resources.strMissingElements, Resources.strInvalidMessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Writes every editable page's values into the configuration and the configuration to
        /// fileName, then says whether it could.
        /// </summary>
        public void SaveConfigFile(string fileName)
        {
            try
            {
                // The pages write inside the try. A page whose element FindRow cannot find ends
                // the save with the same message as a failed write, and WriteXml is not reached.
                foreach (BasePage page in pages)
                {
                    if (page.IsEditable)
                        page.SaveState();
                }
                diagInfo.ConfigData.WriteXml(fileName);
            }
            catch (Exception)
            {
                // Reached on any exception, for example when the folder does not exist; the
                // success message below is then skipped.
                MessageBox.Show(this, Resources.strCantSaveFile, Resources.strFileSaveTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(this, Resources.strFileSaved, Resources.strFileSaveTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SQLDiagConfigurationOptions_Load(object sender, EventArgs e)
        {
            LoadConfigFile(false);
        }

        private void lstPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // At most one page is visible; a SelectedIndex of -1 hides them all.
            for (int i = 0; i < pages.Length; i++)
                pages[i].Visible = (i == lstPages.SelectedIndex);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            LoadConfigFile(true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                SaveConfigFile(saveFileDialog.FileName);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSelectAPage = new System.Windows.Forms.Label();
            this.lstPages = new System.Windows.Forms.ListBox();
            this.pnlPages = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // lblSelectAPage
            // 
            this.lblSelectAPage.AutoSize = true;
            this.lblSelectAPage.Location = new System.Drawing.Point(12, 12);
            this.lblSelectAPage.Name = "lblSelectAPage";
            this.lblSelectAPage.Size = new System.Drawing.Size(0, 13);
            this.lblSelectAPage.TabIndex = 0;
            // 
            // lstPages
            // 
            this.lstPages.FormattingEnabled = true;
            this.lstPages.Location = new System.Drawing.Point(12, 32);
            this.lstPages.Name = "lstPages";
            this.lstPages.Size = new System.Drawing.Size(150, 160);
            this.lstPages.TabIndex = 1;
            this.lstPages.SelectedIndexChanged += new System.EventHandler(this.lstPages_SelectedIndexChanged);
            // 
            // pnlPages
            // 
            this.pnlPages.Location = new System.Drawing.Point(175, 12);
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Size = new System.Drawing.Size(500, 550);
            this.pnlPages.TabIndex = 2;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(420, 572);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(505, 572);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(590, 572);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // SQLDiagConfigurationOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 607);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.pnlPages);
            this.Controls.Add(this.lstPages);
            this.Controls.Add(this.lblSelectAPage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SQLDiagConfigurationOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SQLDiagConfigurationOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
