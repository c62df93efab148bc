/*
 * Shows a small always-on-top dialog with a message and a progress bar. The caller advances the
 * bar one step per call to Increment, and it is full after max calls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    public class Progress : Form
    {
        private IContainer components;
        private Label lblProgressMessage;
        private ProgressBar progressBar1;

        public Progress(int max)
        {
            InitializeComponent();
            progressBar1.Maximum = max;
            lblProgressMessage.Text = Resources.strlblProgress;
        }

        /// <summary>
        /// Pumps pending window messages first, so the dialog repaints while the caller is busy
        /// with its work.
        /// </summary>
        public void Increment()
        {
            Application.DoEvents();
            progressBar1.Increment(1);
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
            this.lblProgressMessage = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();

            this.lblProgressMessage.AutoSize = true;
            this.lblProgressMessage.Location = new System.Drawing.Point(9, 24);
            this.lblProgressMessage.Name = "lblProgressMessage";
            this.lblProgressMessage.Size = new System.Drawing.Size(0, 17);
            this.lblProgressMessage.TabIndex = 0;

            this.progressBar1.Location = new System.Drawing.Point(12, 53);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(258, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 111);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblProgressMessage);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Progress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Progress";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
