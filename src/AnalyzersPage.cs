/*
 * Builds a settings page of five analyzer checkboxes whose captions are filled from resources by
 * LoadControlText rather than at construction. Each checkbox carries a Tag of three
 * comma-separated parts: the first is Analyzer and the middle number matches its TabIndex.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    public class AnalyzersPage:BasePage
    {
        private IContainer components;
        private CheckBox chkSQLDiagAnalyzer;
        private CheckBox chkWaitstatsAnalyzer;
        private CheckBox chkCorruptionRootCauseAnalyzer;
        private CheckBox chkBlockerAnalyzer;
        private CheckBox chkPerfmonAnalyzer;

        public AnalyzersPage(DiagInfoObject obj)
        {
            DiagInfo = obj;
            InitializeComponent();
        }

        /// <summary>
        /// Must run after the constructor, because the checkboxes only exist once
        /// InitializeComponent has run. Until this is called they have no caption.
        /// </summary>
        public override void LoadControlText()
        {
            base.LoadControlText();
            this.chkSQLDiagAnalyzer.Text = Resources.strchkSQLDiagAnalyzer;
            this.chkBlockerAnalyzer.Text = Resources.strchkBlockerAnalyzer;
            this.chkCorruptionRootCauseAnalyzer.Text = Resources.strchkCorruptionRootCauseAnalyzer;
            this.chkPerfmonAnalyzer.Text = Resources.strchkPerfmonAnalyzer;
            this.chkWaitstatsAnalyzer.Text = Resources.strchkWaitstatsAnalyzer;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkSQLDiagAnalyzer = new CheckBox();
            this.chkWaitstatsAnalyzer = new CheckBox();
            this.chkCorruptionRootCauseAnalyzer = new CheckBox();
            this.chkBlockerAnalyzer = new CheckBox();
            this.chkPerfmonAnalyzer = new CheckBox();
            this.SuspendLayout();
            
            this.chkSQLDiagAnalyzer.AutoSize = true;
            this.chkSQLDiagAnalyzer.Location = new System.Drawing.Point(15, 15);
            this.chkSQLDiagAnalyzer.Name = "chkSQLDiagAnalyzer";
            this.chkSQLDiagAnalyzer.Size = new System.Drawing.Size(15, 14);
            this.chkSQLDiagAnalyzer.TabIndex = 0;
            this.chkSQLDiagAnalyzer.Tag = "Analyzer,0,selected";
            this.chkSQLDiagAnalyzer.UseVisualStyleBackColor = true;
            
            this.chkWaitstatsAnalyzer.AutoSize = true;
            this.chkWaitstatsAnalyzer.Location = new System.Drawing.Point(15, 45);
            this.chkWaitstatsAnalyzer.Name = "chkWaitstatsAnalyzer";
            this.chkWaitstatsAnalyzer.Size = new System.Drawing.Size(15, 14);
            this.chkWaitstatsAnalyzer.TabIndex = 1;
            this.chkWaitstatsAnalyzer.Tag = "Analyzer,1,selected";
            this.chkWaitstatsAnalyzer.UseVisualStyleBackColor = true;

            this.chkCorruptionRootCauseAnalyzer.AutoSize = true;
            this.chkCorruptionRootCauseAnalyzer.Location = new System.Drawing.Point(15, 75);
            this.chkCorruptionRootCauseAnalyzer.Name = "chkCorruptionRootCauseAnalyzer";
            this.chkCorruptionRootCauseAnalyzer.Size = new System.Drawing.Size(15, 14);
            this.chkCorruptionRootCauseAnalyzer.TabIndex = 2;
            this.chkCorruptionRootCauseAnalyzer.Tag = "Analyzer,2,selected";
            this.chkCorruptionRootCauseAnalyzer.UseVisualStyleBackColor = true;

            this.chkBlockerAnalyzer.AutoSize = true;
            this.chkBlockerAnalyzer.Location = new System.Drawing.Point(15, 105);
            this.chkBlockerAnalyzer.Name = "chkBlockerAnalyzer";
            this.chkBlockerAnalyzer.Size = new System.Drawing.Size(15, 14);
            this.chkBlockerAnalyzer.TabIndex = 3;
            this.chkBlockerAnalyzer.Tag = "Analyzer,3,selected";
            this.chkBlockerAnalyzer.UseVisualStyleBackColor = true;

            this.chkPerfmonAnalyzer.AutoSize = true;
            this.chkPerfmonAnalyzer.Location = new System.Drawing.Point(15, 135);
            this.chkPerfmonAnalyzer.Name = "chkPerfmonAnalyzer";
            this.chkPerfmonAnalyzer.Size = new System.Drawing.Size(15, 14);
            this.chkPerfmonAnalyzer.TabIndex = 4;
            this.chkPerfmonAnalyzer.Tag = "Analyzer,4,selected";
            this.chkPerfmonAnalyzer.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkPerfmonAnalyzer);
            this.Controls.Add(this.chkBlockerAnalyzer);
            this.Controls.Add(this.chkCorruptionRootCauseAnalyzer);
            this.Controls.Add(this.chkWaitstatsAnalyzer);
            this.Controls.Add(this.chkSQLDiagAnalyzer);
            this.Name = "AnalyzersPage";
            this.Size = new System.Drawing.Size(500, 550);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
