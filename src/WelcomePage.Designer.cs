using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using SQLDiagConfiguration.Properties;

namespace SQLDiagConfiguration
{
    public class WelcomePage : BasePage
    {
        // Control Fields
        private IContainer components;
        private ImageList imageList1;
        private GroupBox gbVersionDefault;
        private RadioButton rb2008R2;
        private ImageList imageList2;
        private RadioButton rb2005;
        private RadioButton rb2008;
        private TextBox txtWelcomePage;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomePage));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gbVersionDefault = new System.Windows.Forms.GroupBox();
            this.rb2008R2 = new System.Windows.Forms.RadioButton();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.rb2005 = new System.Windows.Forms.RadioButton();
            this.rb2008 = new System.Windows.Forms.RadioButton();
            this.txtWelcomePage = new System.Windows.Forms.TextBox();
            this.gbVersionDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "thumbnailCAAHS47I.jpg");
            this.imageList1.Images.SetKeyName(1, "thumbnailCATW3TK1.jpg");
            this.imageList1.Images.SetKeyName(2, "thumbnailCAQ1WVJ2.jpg");
            // 
            // gbVersionDefault
            // 
            this.gbVersionDefault.Controls.Add(this.rb2008R2);
            this.gbVersionDefault.Controls.Add(this.rb2005);
            this.gbVersionDefault.Controls.Add(this.rb2008);
            this.gbVersionDefault.Location = new System.Drawing.Point(16, 254);
            this.gbVersionDefault.Name = "gbVersionDefault";
            this.gbVersionDefault.Size = new System.Drawing.Size(464, 247);
            this.gbVersionDefault.TabIndex = 3;
            this.gbVersionDefault.TabStop = false;
            // 
            // rb2008R2
            // 
            this.rb2008R2.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb2008R2.AutoSize = true;
            this.rb2008R2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rb2008R2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.rb2008R2.FlatAppearance.BorderSize = 3;
            this.rb2008R2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.rb2008R2.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rb2008R2.ImageIndex = 2;
            this.rb2008R2.ImageList = this.imageList2;
            this.rb2008R2.Location = new System.Drawing.Point(129, 157);
            this.rb2008R2.Name = "rb2008R2";
            this.rb2008R2.Size = new System.Drawing.Size(226, 46);
            this.rb2008R2.TabIndex = 2;
            this.rb2008R2.Tag = "SQLDiag1050.xml";
            this.rb2008R2.UseVisualStyleBackColor = true;
            this.rb2008R2.CheckedChanged += new System.EventHandler(this.Version_CheckedChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "sql05r.png");
            this.imageList2.Images.SetKeyName(1, "logo-header-sql08-dg.gif");
            this.imageList2.Images.SetKeyName(2, "2008R2.png");
            // 
            // rb2005
            // 
            this.rb2005.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb2005.AutoSize = true;
            this.rb2005.Checked = true;
            this.rb2005.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.rb2005.FlatAppearance.BorderSize = 3;
            this.rb2005.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.rb2005.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rb2005.ImageIndex = 0;
            this.rb2005.ImageList = this.imageList2;
            this.rb2005.Location = new System.Drawing.Point(129, 32);
            this.rb2005.Name = "rb2005";
            this.rb2005.Size = new System.Drawing.Size(226, 46);
            this.rb2005.TabIndex = 0;
            this.rb2005.TabStop = true;
            this.rb2005.Tag = "SQLDiag90.xml";
            this.rb2005.UseVisualStyleBackColor = true;
            this.rb2005.CheckedChanged += new System.EventHandler(this.Version_CheckedChanged);
            // 
            // rb2008
            // 
            this.rb2008.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb2008.AutoSize = true;
            this.rb2008.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.rb2008.FlatAppearance.BorderSize = 3;
            this.rb2008.FlatAppearance.CheckedBackColor = System.Drawing.Color.Blue;
            this.rb2008.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.rb2008.ImageIndex = 1;
            this.rb2008.ImageList = this.imageList2;
            this.rb2008.Location = new System.Drawing.Point(129, 94);
            this.rb2008.Name = "rb2008";
            this.rb2008.Size = new System.Drawing.Size(226, 46);
            this.rb2008.TabIndex = 1;
            this.rb2008.Tag = "SQLDiag100.xml";
            this.rb2008.UseVisualStyleBackColor = true;
            this.rb2008.CheckedChanged += new System.EventHandler(this.Version_CheckedChanged);
            // 
            // txtWelcomePage
            // 
            this.txtWelcomePage.Location = new System.Drawing.Point(16, 17);
            this.txtWelcomePage.Multiline = true;
            this.txtWelcomePage.Name = "txtWelcomePage";
            this.txtWelcomePage.Size = new System.Drawing.Size(464, 217);
            this.txtWelcomePage.TabIndex = 4;
            // 
            // WelcomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.txtWelcomePage);
            this.Controls.Add(this.gbVersionDefault);
            this.Name = "WelcomePage";
            this.Size = new System.Drawing.Size(500, 550);
            this.gbVersionDefault.ResumeLayout(false);
            this.gbVersionDefault.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public WelcomePage(DiagInfoObject obj)
        {
            this.DiagInfo = obj;
            this.IsEditable = false;
            InitializeComponent();
        }

        public override void LoadControlText()
        {
            txtWelcomePage.Text = Resources.strWelcomePage;
            gbVersionDefault.Text = Resources.strgbVersion;
        }

        private void Version_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            DiagInfo.ConfigPath = Resources.strVersionPath;
            DiagInfo.ConfigFile = rb.Tag.ToString();

            // reload the configuratuion file...
            SQLDiagConfigurationOptions sdco = (Parent.Parent as SQLDiagConfigurationOptions);
            sdco.LoadConfigFile(false);

        }

    }
}
