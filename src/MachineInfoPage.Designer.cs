using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    public class MachineInfoPage : BasePage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkSystemLog;
        private System.Windows.Forms.CheckBox chkSecurityLog;
        private System.Windows.Forms.CheckBox chkEvtAtShutDown;
        private System.Windows.Forms.CheckBox chkApplicationLog;
        private System.Windows.Forms.CheckBox chkCollectEventLogs;
        private System.Windows.Forms.CheckBox chkEvtAtStartUp;

        /// <summary> 
        /// Initialize the object...
        /// </summary>
        public MachineInfoPage(DiagInfoObject obj)
        {
            DiagInfo = obj;
            InitializeComponent();
        }

        // Load the state of the controls from the data on disk
        public override void LoadState()
        {
            // Load default values...
            base.LoadState();

            // disable EVT controls if EVT not active...
            bool enabled = chkCollectEventLogs.Checked;

            chkEvtAtStartUp.Enabled = enabled;
            chkEvtAtShutDown.Enabled = enabled;

            chkApplicationLog.Enabled = enabled;
            chkSystemLog.Enabled = enabled;
            chkSecurityLog.Enabled = enabled;

        }

        public override void LoadControlText()
        {
            base.LoadControlText();

            chkCollectEventLogs.Text = Resources.strchkCollectEventLogs;
            chkEvtAtStartUp.Text = Resources.strchkEvtAtStartUp;
            chkEvtAtShutDown.Text = Resources.strchkEvtAtShutDown;
            chkApplicationLog.Text = Resources.strchkApplicationLog;
            chkSecurityLog.Text = Resources.strchkSecurityLog;
            chkSystemLog.Text = Resources.strchkSystemLog;
        }

        private void chkCollectEventLogs_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;

            bool bState = chk.Checked;

            chkEvtAtStartUp.Enabled = bState;
            chkEvtAtShutDown.Enabled = bState;

            chkApplicationLog.Enabled = bState;
            chkSystemLog.Enabled = bState;
            chkSecurityLog.Enabled = bState;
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
            this.chkSystemLog = new System.Windows.Forms.CheckBox();
            this.chkSecurityLog = new System.Windows.Forms.CheckBox();
            this.chkEvtAtShutDown = new System.Windows.Forms.CheckBox();
            this.chkApplicationLog = new System.Windows.Forms.CheckBox();
            this.chkCollectEventLogs = new System.Windows.Forms.CheckBox();
            this.chkEvtAtStartUp = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkSystemLog
            // 
            this.chkSystemLog.AutoSize = true;
            this.chkSystemLog.Location = new System.Drawing.Point(34, 135);
            this.chkSystemLog.Name = "chkSystemLog";
            this.chkSystemLog.Size = new System.Drawing.Size(15, 14);
            this.chkSystemLog.TabIndex = 6;
            this.chkSystemLog.Tag = "EventlogType,2,enabled";
            this.chkSystemLog.UseVisualStyleBackColor = true;
            // 
            // chkSecurityLog
            // 
            this.chkSecurityLog.AutoSize = true;
            this.chkSecurityLog.Location = new System.Drawing.Point(34, 105);
            this.chkSecurityLog.Name = "chkSecurityLog";
            this.chkSecurityLog.Size = new System.Drawing.Size(15, 14);
            this.chkSecurityLog.TabIndex = 5;
            this.chkSecurityLog.Tag = "EventlogType,1,enabled";
            this.chkSecurityLog.UseVisualStyleBackColor = true;
            // 
            // chkEvtAtShutDown
            // 
            this.chkEvtAtShutDown.AutoSize = true;
            this.chkEvtAtShutDown.Location = new System.Drawing.Point(127, 45);
            this.chkEvtAtShutDown.Name = "chkEvtAtShutDown";
            this.chkEvtAtShutDown.Size = new System.Drawing.Size(15, 14);
            this.chkEvtAtShutDown.TabIndex = 3;
            this.chkEvtAtShutDown.Tag = "EventlogCollector,0,shutdown";
            this.chkEvtAtShutDown.UseVisualStyleBackColor = true;
            // 
            // chkApplicationLog
            // 
            this.chkApplicationLog.AutoSize = true;
            this.chkApplicationLog.Location = new System.Drawing.Point(34, 75);
            this.chkApplicationLog.Name = "chkApplicationLog";
            this.chkApplicationLog.Size = new System.Drawing.Size(15, 14);
            this.chkApplicationLog.TabIndex = 4;
            this.chkApplicationLog.Tag = "EventlogType,0,enabled";
            this.chkApplicationLog.UseVisualStyleBackColor = true;
            // 
            // chkCollectEventLogs
            // 
            this.chkCollectEventLogs.AutoSize = true;
            this.chkCollectEventLogs.Location = new System.Drawing.Point(15, 15);
            this.chkCollectEventLogs.Name = "chkCollectEventLogs";
            this.chkCollectEventLogs.Size = new System.Drawing.Size(15, 14);
            this.chkCollectEventLogs.TabIndex = 1;
            this.chkCollectEventLogs.Tag = "EventlogCollector,0,enabled";
            this.chkCollectEventLogs.UseVisualStyleBackColor = true;
            this.chkCollectEventLogs.CheckedChanged += new System.EventHandler(this.chkCollectEventLogs_CheckedChanged);
            // 
            // chkEvtAtStartUp
            // 
            this.chkEvtAtStartUp.AutoSize = true;
            this.chkEvtAtStartUp.Location = new System.Drawing.Point(34, 45);
            this.chkEvtAtStartUp.Name = "chkEvtAtStartUp";
            this.chkEvtAtStartUp.Size = new System.Drawing.Size(15, 14);
            this.chkEvtAtStartUp.TabIndex = 2;
            this.chkEvtAtStartUp.Tag = "EventlogCollector,0,startup";
            this.chkEvtAtStartUp.UseVisualStyleBackColor = true;
            // 
            // MachineInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSystemLog);
            this.Controls.Add(this.chkSecurityLog);
            this.Controls.Add(this.chkEvtAtShutDown);
            this.Controls.Add(this.chkApplicationLog);
            this.Controls.Add(this.chkCollectEventLogs);
            this.Controls.Add(this.chkEvtAtStartUp);
            this.Name = "MachineInfoPage";
            this.Size = new System.Drawing.Size(500, 550);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
