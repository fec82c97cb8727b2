/*
 * The first installer page. It fills the header labels, the feature list and the checkbox caption
 * from the string table. Next closes the window with DialogResult.OK only while checkBoxInstall is
 * checked. The designer sets that checkbox checked and not visible, so with those defaults Next
 * closes at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SyteBex
{
    public class InstallerFormScreen1 : InstallerFormBase
    {
        public InstallerFormScreen1(Dictionary<string, string> strings)
            : base(strings)
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs along with the base Load handler, so the override below runs twice on load.
        /// </summary>
        private void InstallerFormScreen1_Load(object sender, EventArgs e)
        {
                InitAppearence();
        }

        /// <summary>
        /// Base values are set first, then this page's captions. A missing key skips the rest of
        /// this try, but the screenshot assignment after it still runs.
        /// </summary>
        protected override void InitAppearence()
        {
            base.InitAppearence();
            try 
            {
                checkBoxInstall.Text = strings["AcceptInstallElvito"];
                rtbFeatureList.Text = strings["ElvitoFeatureList"];
                labelElvitoApplicationInstallation.Text = strings["ElvitoApplicationInstallation"];
                labelAboutToInstall.Text = strings["AboutToInstall"];
                btnNext.Text = strings["Next"];
            }
            catch (Exception)
            {
            }

            pbElvitoScreenshot.Image = SyteBex.Properties.Resources.Screenshot; 
        }

        /// <summary>
        /// Runs next to the base's empty Click handler. While the box is unchecked, the click does
        /// nothing and the window stays open.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (checkBoxInstall.Checked)
            {
            this.DialogResult = DialogResult.OK;
            this.Close();
            }
        }
        private void linkLabelElvitoSite_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Keeps Next enabled exactly while the box is checked.
        /// </summary>
        private void checkBoxInstall_CheckedChanged(object sender, EventArgs e)
        {
            btnNext.Enabled = checkBoxInstall.Checked;
        }


        private void linkLabelElvitoSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        #region UI Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Changes inherited controls (logo size, panel1 margin and size, labels added to
        /// panelScreen1) and adds three controls straight to the form. The SetChildIndex(…, 0)
        /// calls each move a control to the front, so the last one called, checkBoxInstall, ends up
        /// on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxInstall = new System.Windows.Forms.CheckBox();
            this.rtbFeatureList = new System.Windows.Forms.RichTextBox();
            this.pbElvitoScreenshot = new System.Windows.Forms.PictureBox();
            this.labelAboutToInstall = new System.Windows.Forms.Label();
            this.labelElvitoApplicationInstallation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelScreen1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoScreenshot)).BeginInit();
            this.SuspendLayout();
            // 
            // pbElvitoLogo
            // 
            this.pbElvitoLogo.Image = global::SyteBex.Properties.Resources.Logo;
            this.pbElvitoLogo.Location = new System.Drawing.Point(0, 0);
            this.pbElvitoLogo.Margin = new System.Windows.Forms.Padding(4);
            this.pbElvitoLogo.Size = new System.Drawing.Size(549, 71);

            // 
            // panel1
            // 
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(685, 71);
            // 
            // btnNext
            // 
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panelScreen1
            this.panelScreen1.Controls.Add(this.labelElvitoApplicationInstallation);
            this.panelScreen1.Controls.Add(this.labelAboutToInstall);
            // 
            // checkBoxInstall
            // 
            this.checkBoxInstall.AutoSize = true;
            this.checkBoxInstall.Checked = true;
            this.checkBoxInstall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkBoxInstall.Location = new System.Drawing.Point(15, 414);
            this.checkBoxInstall.Name = "checkBoxInstall";
            this.checkBoxInstall.Size = new System.Drawing.Size(493, 17);
            this.checkBoxInstall.TabIndex = 11;
            this.checkBoxInstall.Text = "Yes, Install the Elvito Community Smartbar on Chrome, Firefox && Internet Explore" +
    "r";
            this.checkBoxInstall.UseVisualStyleBackColor = true;
            this.checkBoxInstall.Visible = false;
            this.checkBoxInstall.CheckedChanged += new System.EventHandler(this.checkBoxInstall_CheckedChanged);
            // 
            // rtbFeatureList
            // 
            this.rtbFeatureList.BackColor = System.Drawing.Color.White;
            this.rtbFeatureList.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbFeatureList.Location = new System.Drawing.Point(0, 185);
            this.rtbFeatureList.Name = "rtbFeatureList";
            this.rtbFeatureList.ReadOnly = true;
            this.rtbFeatureList.Size = new System.Drawing.Size(549, 212);
            this.rtbFeatureList.TabIndex = 15;
            this.rtbFeatureList.Text = "Elvito Community Smartbar\n\n* Share & Search your videos, images & text!\n* Elvito Smartbar makes sharing and searching fun";
            // 
            // pbElvitoScreenshot
            // 
            this.pbElvitoScreenshot.Image = global::SyteBex.Properties.Resources.Screenshot;
            this.pbElvitoScreenshot.Location = new System.Drawing.Point(6, 133);
            this.pbElvitoScreenshot.Name = "pbElvitoScreenshot";
            this.pbElvitoScreenshot.Size = new System.Drawing.Size(537, 46);
            this.pbElvitoScreenshot.TabIndex = 14;
            this.pbElvitoScreenshot.TabStop = false;
            // 
            // labelAboutToInstall
            // 
            this.labelAboutToInstall.AutoSize = true;
            this.labelAboutToInstall.Location = new System.Drawing.Point(13, 31);
            this.labelAboutToInstall.Name = "labelAboutToInstall";
            this.labelAboutToInstall.Size = new System.Drawing.Size(254, 13);
            this.labelAboutToInstall.TabIndex = 13;
            this.labelAboutToInstall.Text = "You are about to install Elvito Community Smartbar ";
            // 
            // labelElvitoApplicationInstallation
            // 
            this.labelElvitoApplicationInstallation.AutoSize = true;
            this.labelElvitoApplicationInstallation.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelElvitoApplicationInstallation.Location = new System.Drawing.Point(12, 7);
            this.labelElvitoApplicationInstallation.Name = "labelElvitoApplicationInstallation";
            this.labelElvitoApplicationInstallation.Size = new System.Drawing.Size(380, 24);
            this.labelElvitoApplicationInstallation.TabIndex = 12;
            this.labelElvitoApplicationInstallation.Text = "Elvito Community Smartbar Installation";
            // 
            //InstallerFormScreen1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 509);
            this.Controls.Add(this.checkBoxInstall);
            this.Controls.Add(this.rtbFeatureList);
            this.Controls.Add(this.pbElvitoScreenshot);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "InstallerFormScreen1";
            this.Load += new System.EventHandler(this.InstallerFormScreen1_Load);
            this.Controls.SetChildIndex(this.panelScreen1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.pbElvitoScreenshot, 0);
            this.Controls.SetChildIndex(this.rtbFeatureList, 0);
            this.Controls.SetChildIndex(this.checkBoxInstall, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelScreen1.ResumeLayout(false);
            this.panelScreen1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoScreenshot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CheckBox checkBoxInstall;
        private RichTextBox rtbFeatureList;
        private PictureBox pbElvitoScreenshot;
        private Label labelAboutToInstall;
        private Label labelElvitoApplicationInstallation;
        private IContainer components = null;

        #endregion //UI Designer Code  
    }
}
