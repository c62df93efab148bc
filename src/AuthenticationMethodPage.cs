/*
 * Builds a settings page that asks for a machine name, an instance name and how to authenticate,
 * with captions filled from resources by LoadControlText. The login box starts disabled and
 * read-only because Windows authentication starts checked. The CheckedChanged handler on that
 * radio button keeps the login box and the other radio button in step with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SQLDiagConfiguration.Properties;


namespace SQLDiagConfiguration
{
    public class AuthenticationMethodPage : BasePage
    {
        private IContainer components;
        private TextBox txtInstanceName;
        private TextBox txtMachine;
        private Label lblInstanceName;
        private Label lblMachineName;
        private TextBox txtSQLLogin;
        private Label lblLoginName;
        private RadioButton rbSQLAuth;
        private RadioButton rbWindowsAuth;
        private GroupBox gbAuthentication;

        public AuthenticationMethodPage(DiagInfoObject obj)
        {
            DiagInfo = obj;
            InitializeComponent();
        }

        public override void LoadControlText()
        {
            base.LoadControlText();
            this.lblMachineName.Text = Resources.strlblMachineName;
            this.lblInstanceName.Text = Resources.strlblInstanceName;
            this.gbAuthentication.Text = Resources.strgbAuthentication;
            this.rbWindowsAuth.Text = Resources.strrbWindowsAuth;
            this.rbSQLAuth.Text = Resources.strrbSQAuth;
            this.lblLoginName.Text = Resources.strlblLoginname;
        }

        /// <summary>
        /// Wired only to rbWindowsAuth. When it is checked, the login is cleared and locked, and
        /// rbSQLAuth is unchecked. In any other state, such as when it becomes unchecked, the login
        /// is unlocked and rbSQLAuth is checked.
        /// </summary>
        private void rbWindowsAuth_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            bool SQLAuth = true;
            if (rb.Name == rbWindowsAuth.Name && rb.Checked)
                SQLAuth = false;
            if (!SQLAuth)
                txtSQLLogin.Text = Resources.strEmptyString;
            txtSQLLogin.Enabled = SQLAuth;
            txtSQLLogin.ReadOnly = !SQLAuth;
            // Loading windowsauth="false" only unchecks rbWindowsAuth, so check its sibling here.
            rbSQLAuth.Checked = SQLAuth;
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
            this.txtInstanceName = new TextBox();
            this.txtMachine = new TextBox();
            this.lblInstanceName = new Label();
            this.lblMachineName = new Label();
            this.txtSQLLogin = new TextBox();
            this.lblLoginName = new Label();
            this.rbSQLAuth = new RadioButton();
            this.rbWindowsAuth = new RadioButton();
            this.gbAuthentication = new GroupBox();
            this.gbAuthentication.SuspendLayout();
            this.SuspendLayout();

            this.txtInstanceName.Location = new System.Drawing.Point(107, 41);
            this.txtInstanceName.Name = "txtInstanceName";
            this.txtInstanceName.Size = new System.Drawing.Size(129, 20);
            this.txtInstanceName.TabIndex = 1;
            this.txtInstanceName.Tag = "Instance,0,Name";

            this.txtMachine.Location = new System.Drawing.Point(107, 11);
            this.txtMachine.Name = "txtMachine";
            this.txtMachine.Size = new System.Drawing.Size(129, 20);
            this.txtMachine.TabIndex = 0;
            this.txtMachine.Tag = "Machine,0,Name";

            this.lblInstanceName.AutoSize = true;
            this.lblInstanceName.Location = new System.Drawing.Point(15, 45);
            this.lblInstanceName.Name = "lblInstanceName";
            this.lblInstanceName.Size = new System.Drawing.Size(0, 13);
            this.lblInstanceName.TabIndex = 5;

            this.lblMachineName.AutoSize = true;
            this.lblMachineName.Location = new System.Drawing.Point(15, 15);
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.Size = new System.Drawing.Size(0, 13);
            this.lblMachineName.TabIndex = 4;

            this.txtSQLLogin.Enabled = false;
            this.txtSQLLogin.Location = new System.Drawing.Point(141, 89);
            this.txtSQLLogin.Name = "txtSQLLogin";
            this.txtSQLLogin.ReadOnly = true;
            this.txtSQLLogin.Size = new System.Drawing.Size(129, 20);
            this.txtSQLLogin.TabIndex = 2;
            this.txtSQLLogin.Tag = "Instance,0,user";

            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(66, 89);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(0, 13);
            this.lblLoginName.TabIndex = 10;

            this.rbSQLAuth.AutoSize = true;
            this.rbSQLAuth.Location = new System.Drawing.Point(45, 59);
            this.rbSQLAuth.Name = "rbSQLAuth";
            this.rbSQLAuth.Size = new System.Drawing.Size(14, 13);
            this.rbSQLAuth.TabIndex = 1;
            this.rbSQLAuth.TabStop = true;
            this.rbSQLAuth.UseVisualStyleBackColor = true;
            
            this.rbWindowsAuth.AutoSize = true;
            this.rbWindowsAuth.Checked = true;
            this.rbWindowsAuth.Location = new System.Drawing.Point(45, 29);
            this.rbWindowsAuth.Name = "rbWindowsAuth";
            this.rbWindowsAuth.Size = new System.Drawing.Size(14, 13);
            this.rbWindowsAuth.TabIndex = 0;
            this.rbWindowsAuth.TabStop = true;
            this.rbWindowsAuth.Tag = "Instance,0,windowsauth";
            this.rbWindowsAuth.UseVisualStyleBackColor = true;
            this.rbWindowsAuth.CheckedChanged += new System.EventHandler(this.rbWindowsAuth_CheckedChanged);

            this.gbAuthentication.Controls.Add(this.rbWindowsAuth);
            this.gbAuthentication.Controls.Add(this.txtSQLLogin);
            this.gbAuthentication.Controls.Add(this.rbSQLAuth);
            this.gbAuthentication.Controls.Add(this.lblLoginName);
            this.gbAuthentication.Location = new System.Drawing.Point(15, 105);
            this.gbAuthentication.Name = "gbAuthentication";
            this.gbAuthentication.Size = new System.Drawing.Size(330, 135);
            this.gbAuthentication.TabIndex = 2;
            this.gbAuthentication.TabStop = false;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbAuthentication);
            this.Controls.Add(this.txtInstanceName);
            this.Controls.Add(this.txtMachine);
            this.Controls.Add(this.lblInstanceName);
            this.Controls.Add(this.lblMachineName);
            this.Name = "AuthenticationMethodPage";
            this.Size = new System.Drawing.Size(500, 550);
            this.gbAuthentication.ResumeLayout(false);
            this.gbAuthentication.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
