using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    public class InstanceInfoPage : BasePage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtBlockingFileCount;
        private System.Windows.Forms.Label lblBlockingMaxNumFiles;
        private System.Windows.Forms.Label lblBlockingPollingInterval;
        private System.Windows.Forms.TextBox txtBlockingMaxFileSize;
        private System.Windows.Forms.Label lblBlockiingMaxFileSize;
        private System.Windows.Forms.CheckBox chkSQLDiagAtShutDown;
        private System.Windows.Forms.CheckBox chkSQLDiagAtStartUp;
        private System.Windows.Forms.CheckBox chkSQLDiagCollector;
        private System.Windows.Forms.ComboBox cbBlockingPollingInterval;
        private System.Windows.Forms.CheckBox chkBlockingCollector;

        /// <summary> 
        /// Initialize the object...
        /// </summary>
        public InstanceInfoPage(DiagInfoObject obj)
        {
            DiagInfo = obj;
            InitializeComponent();
        }

        // Load the state of the controls from the data on disk
        public override void LoadState()
        {
            // Load default values...
            base.LoadState();

            // Need to disable/enable some controls depending upon state of others...
            bool enabled = chkBlockingCollector.Checked;

            txtBlockingFileCount.Enabled = enabled;
            txtBlockingMaxFileSize.Enabled = enabled;
            cbBlockingPollingInterval.Enabled = enabled;

            enabled = chkSQLDiagCollector.Checked;

            chkSQLDiagAtStartUp.Enabled = enabled;
            chkSQLDiagAtShutDown.Enabled = enabled;
        }

        public override void LoadControlText()
        {
            base.LoadControlText();

            chkSQLDiagCollector.Text = Resources.strchkSQLDiagCollector;
            chkSQLDiagAtStartUp.Text = Resources.strchkSQLDiagAtStartUp;
            chkSQLDiagAtShutDown.Text = Resources.strchkSQLDiagAtShutDown;
            chkBlockingCollector.Text = Resources.strchkBlockingCollector;
            lblBlockiingMaxFileSize.Text = Resources.strlblBlockiingMaxFileSize;
            lblBlockingMaxNumFiles.Text = Resources.strlblBlockingMaxNumFiles;
            lblBlockingPollingInterval.Text = Resources.strlblBlockingPollingInterval;
        }

        private void chkSQLDiagCollector_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            chkSQLDiagAtStartUp.Enabled = chk.Checked;
            chkSQLDiagAtShutDown.Enabled = chk.Checked;
        }

        private void chkBlockingCollector_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            txtBlockingMaxFileSize.Enabled = chk.Checked;
            cbBlockingPollingInterval.Enabled = chk.Checked;
            txtBlockingFileCount.Enabled = chk.Checked;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBlockingFileCount = new System.Windows.Forms.TextBox();
            this.lblBlockingMaxNumFiles = new System.Windows.Forms.Label();
            this.lblBlockingPollingInterval = new System.Windows.Forms.Label();
            this.txtBlockingMaxFileSize = new System.Windows.Forms.TextBox();
            this.lblBlockiingMaxFileSize = new System.Windows.Forms.Label();
            this.chkSQLDiagAtShutDown = new System.Windows.Forms.CheckBox();
            this.chkSQLDiagAtStartUp = new System.Windows.Forms.CheckBox();
            this.chkSQLDiagCollector = new System.Windows.Forms.CheckBox();
            this.cbBlockingPollingInterval = new System.Windows.Forms.ComboBox();
            this.chkBlockingCollector = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtBlockingFileCount
            // 
            this.txtBlockingFileCount.Location = new System.Drawing.Point(170, 191);
            this.txtBlockingFileCount.Name = "txtBlockingFileCount";
            this.txtBlockingFileCount.Size = new System.Drawing.Size(52, 20);
            this.txtBlockingFileCount.TabIndex = 5;
            this.txtBlockingFileCount.Tag = "BlockingCollector,0,filecount";
            // 
            // lblBlockingMaxNumFiles
            // 
            this.lblBlockingMaxNumFiles.AutoSize = true;
            this.lblBlockingMaxNumFiles.Location = new System.Drawing.Point(34, 195);
            this.lblBlockingMaxNumFiles.Name = "lblBlockingMaxNumFiles";
            this.lblBlockingMaxNumFiles.Size = new System.Drawing.Size(0, 13);
            this.lblBlockingMaxNumFiles.TabIndex = 18;
            // 
            // lblBlockingPollingInterval
            // 
            this.lblBlockingPollingInterval.AutoSize = true;
            this.lblBlockingPollingInterval.Location = new System.Drawing.Point(34, 225);
            this.lblBlockingPollingInterval.Name = "lblBlockingPollingInterval";
            this.lblBlockingPollingInterval.Size = new System.Drawing.Size(0, 13);
            this.lblBlockingPollingInterval.TabIndex = 16;
            // 
            // txtBlockingMaxFileSize
            // 
            this.txtBlockingMaxFileSize.Location = new System.Drawing.Point(170, 161);
            this.txtBlockingMaxFileSize.Name = "txtBlockingMaxFileSize";
            this.txtBlockingMaxFileSize.Size = new System.Drawing.Size(52, 20);
            this.txtBlockingMaxFileSize.TabIndex = 4;
            this.txtBlockingMaxFileSize.Tag = "BlockingCollector,0,maxfilesize";
            // 
            // lblBlockiingMaxFileSize
            // 
            this.lblBlockiingMaxFileSize.AutoSize = true;
            this.lblBlockiingMaxFileSize.Location = new System.Drawing.Point(34, 165);
            this.lblBlockiingMaxFileSize.Name = "lblBlockiingMaxFileSize";
            this.lblBlockiingMaxFileSize.Size = new System.Drawing.Size(0, 13);
            this.lblBlockiingMaxFileSize.TabIndex = 14;
            // 
            // chkSQLDiagAtShutDown
            // 
            this.chkSQLDiagAtShutDown.AutoSize = true;
            this.chkSQLDiagAtShutDown.Location = new System.Drawing.Point(39, 75);
            this.chkSQLDiagAtShutDown.Name = "chkSQLDiagAtShutDown";
            this.chkSQLDiagAtShutDown.Size = new System.Drawing.Size(15, 14);
            this.chkSQLDiagAtShutDown.TabIndex = 2;
            this.chkSQLDiagAtShutDown.Tag = "SQLDiagCollector,0,shutdown";
            this.chkSQLDiagAtShutDown.UseVisualStyleBackColor = true;
            // 
            // chkSQLDiagAtStartUp
            // 
            this.chkSQLDiagAtStartUp.AutoSize = true;
            this.chkSQLDiagAtStartUp.Location = new System.Drawing.Point(39, 45);
            this.chkSQLDiagAtStartUp.Name = "chkSQLDiagAtStartUp";
            this.chkSQLDiagAtStartUp.Size = new System.Drawing.Size(15, 14);
            this.chkSQLDiagAtStartUp.TabIndex = 1;
            this.chkSQLDiagAtStartUp.Tag = "SQLDiagCollector,0,startup";
            this.chkSQLDiagAtStartUp.UseVisualStyleBackColor = true;
            // 
            // chkSQLDiagCollector
            // 
            this.chkSQLDiagCollector.AutoSize = true;
            this.chkSQLDiagCollector.Location = new System.Drawing.Point(15, 15);
            this.chkSQLDiagCollector.Name = "chkSQLDiagCollector";
            this.chkSQLDiagCollector.Size = new System.Drawing.Size(15, 14);
            this.chkSQLDiagCollector.TabIndex = 0;
            this.chkSQLDiagCollector.Tag = "SQLDiagCollector,0,enabled";
            this.chkSQLDiagCollector.UseVisualStyleBackColor = true;
            this.chkSQLDiagCollector.CheckedChanged += new System.EventHandler(this.chkSQLDiagCollector_CheckedChanged);
            // 
            // cbBlockingPollingInterval
            // 
            this.cbBlockingPollingInterval.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbBlockingPollingInterval.FormattingEnabled = true;
            this.cbBlockingPollingInterval.Items.AddRange(new object[] {
                                                                           "5",
                                                                           "15",
                                                                           "30",
                                                                           "60"});
            this.cbBlockingPollingInterval.Location = new System.Drawing.Point(170, 221);
            this.cbBlockingPollingInterval.Name = "cbBlockingPollingInterval";
            this.cbBlockingPollingInterval.Size = new System.Drawing.Size(52, 21);
            this.cbBlockingPollingInterval.TabIndex = 6;
            this.cbBlockingPollingInterval.Tag = "BlockingCollector,0,pollinginterval";
            // 
            // chkBlockingCollector
            // 
            this.chkBlockingCollector.AutoSize = true;
            this.chkBlockingCollector.Location = new System.Drawing.Point(15, 135);
            this.chkBlockingCollector.Name = "chkBlockingCollector";
            this.chkBlockingCollector.Size = new System.Drawing.Size(15, 14);
            this.chkBlockingCollector.TabIndex = 3;
            this.chkBlockingCollector.Tag = "BlockingCollector,0,enabled";
            this.chkBlockingCollector.UseVisualStyleBackColor = true;
            this.chkBlockingCollector.CheckedChanged += new System.EventHandler(this.chkBlockingCollector_CheckedChanged);
            // 
            // InstanceInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbBlockingPollingInterval);
            this.Controls.Add(this.txtBlockingFileCount);
            this.Controls.Add(this.lblBlockingMaxNumFiles);
            this.Controls.Add(this.lblBlockingPollingInterval);
            this.Controls.Add(this.txtBlockingMaxFileSize);
            this.Controls.Add(this.lblBlockiingMaxFileSize);
            this.Controls.Add(this.chkBlockingCollector);
            this.Controls.Add(this.chkSQLDiagAtShutDown);
            this.Controls.Add(this.chkSQLDiagAtStartUp);
            this.Controls.Add(this.chkSQLDiagCollector);
            this.Name = "InstanceInfoPage";
            this.Size = new System.Drawing.Size(500, 550);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
