/*
 * The terms-and-options page. It fills captions from the string table and loads the terms text
 * from the embedded resource "SyteBex.Resources.Terms.txt". Next starts disabled. Scrolling the
 * terms box near the bottom while checkBoxInstall is checked enables it, and scrolling back up
 * disables it again. Next then closes the window with DialogResult.OK. The caller reads the three
 * checkbox choices through the read-only properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace SyteBex
{
    public class InstallerFormScreen2 : InstallerFormBase
    {
        public InstallerFormScreen2(Dictionary<string, string> strings)
            : base(strings)
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Reads the live checkbox, so it reflects the last state shown, including after the window
        /// has closed with OK.
        /// </summary>
        public bool SetHomepage
        {
            get { return this.checkBoxSetHomepage.Checked; }
        }

        public bool SetDefaultSearch
        {
            get { return this.checkBoxSetDefaultSearch.Checked; }
        }

        public bool SetNewTab
        {
            get { return checkBoxSetNewTabPage.Checked; }
        } 
        #endregion // Properties

        #region Events & Methods

        /// <summary>
        /// A missing key, or a missing resource, ends the try block early.
        /// GetManifestResourceStream returns null when the name is absent, so the StreamReader
        /// constructor throws. The terms box then keeps its "Terms" placeholder and the tooltip
        /// stays unset.
        /// </summary>
        protected override void InitAppearence()
        {
            try
            {
                base.InitAppearence();
                this.checkBoxInstall.Text = strings["AcceptInstallElvito"];
                this.btnNext.Text = strings["AcceptAndInstall"];
                this.privacyPolicyUrl = strings["ElvitoPrivacyUrl"];
                this.labelInstallTheElvitoApplication.Text = strings["InstallTheElvitoApplication"];
                this.linkLabelAgreeToTermsAndPrivacy.Text = strings["AgreeToTerms"];
                this.checkBoxSetDefaultSearch.Text = strings["SetDefatultSearch"];
                this.checkBoxSetHomepage.Text = strings["SetHomepage"];
                this.checkBoxSetNewTabPage.Text = strings["SetNewTab"];
                Assembly currentAssembly = Assembly.GetExecutingAssembly();
                using (var sr = new System.IO.StreamReader(currentAssembly.GetManifestResourceStream("SyteBex.Resources.Terms.txt")))
                    this.richTextBoxTerms.Text = sr.ReadToEnd();
                toolTip1.SetToolTip(this.btnNext, strings["btnNextTooltip"]);
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Fills a SCROLLBARINFO for the given window object. The caller must set cbSize first.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]

        private static extern int GetScrollBarInfo(IntPtr hWnd, uint idObject, ref SCROLLBARINFO psbi);

        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

        }
        /// <summary>
        /// Matches the Win32 layout. rgstate is marshalled inline as 6 ints because of ByValArray,
        /// which Marshal.SizeOf counts.
        /// </summary>
        public struct SCROLLBARINFO
        {
            public int cbSize;
            public RECT rcScrollBar;
            public int dxyLineButton;
            public int xyThumbTop;
            public int xyThumbBottom;
            public int reserved;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public int[] rgstate;
        }


        private void linkLabelAgreeToTermsAndPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.privacyPolicyUrl))
                System.Diagnostics.Process.Start(this.privacyPolicyUrl);
        }

        /// <summary>
        /// OBJID_VSCROLL is -5 written as uint. xyThumbBottom is measured from the top of the bar.
        /// For example, a bar with Top 300 and Bottom 517 is 217 tall, so the threshold is 197: a
        /// thumb bottom of 200 passes and 150 does not. On each scroll the tooltip is replaced with
        /// fixed English text.
        /// </summary>
        private void richTextBoxTerms_VScroll(object sender, EventArgs e)
        {
            const uint OBJID_VSCROLL = 0xFFFFFFFB;
            SCROLLBARINFO sbi = new SCROLLBARINFO();
            sbi.cbSize = Marshal.SizeOf(sbi);
            GetScrollBarInfo(this.richTextBoxTerms.Handle, OBJID_VSCROLL, ref sbi);
            // The thumb has reached the bottom of the scroll bar
            if (sbi.xyThumbBottom > sbi.rcScrollBar.Bottom - sbi.rcScrollBar.Top - 20)
            {
                this.btnNext.Enabled = checkBoxInstall.Checked;
                toolTip1.SetToolTip(this.btnNext, "Next");
            }
            else
            {
                this.btnNext.Enabled = false;
                toolTip1.SetToolTip(this.btnNext, "Please read all the terms & conditions");
            }
        }

        private void richTextBoxTerms_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The base's empty handler runs too. Nothing is checked here because the Enabled state of
        /// Next already gates the click.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        private void InstallerFormScreen2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This looks only at the checkbox; the scroll-position check applies again at the next
        /// VScroll event.
        /// </summary>
        private void checkBoxInstall_CheckedChanged(object sender, EventArgs e)
        {
            this.btnNext.Enabled = checkBoxInstall.Checked;
        }  
        #endregion // Events & Methods

        #region UI Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallerFormScreen2));
            this.labelInstallTheElvitoApplication = new System.Windows.Forms.Label();
            this.linkLabelAgreeToTermsAndPrivacy = new System.Windows.Forms.LinkLabel();
            this.richTextBoxTerms = new System.Windows.Forms.RichTextBox();
            this.checkBoxSetDefaultSearch = new System.Windows.Forms.CheckBox();
            this.checkBoxSetHomepage = new System.Windows.Forms.CheckBox();
            this.checkBoxSetNewTabPage = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxInstall = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoLogo)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelScreen1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbElvitoLogo
            // 
            this.pbElvitoLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbElvitoLogo.Image")));
            this.pbElvitoLogo.Location = new System.Drawing.Point(0, 2);
            this.pbElvitoLogo.Margin = new System.Windows.Forms.Padding(4);
            this.pbElvitoLogo.Size = new System.Drawing.Size(549, 71);
            // 
            // panel1
            // 
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(683, 74);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panelScreen1
            // 
            this.panelScreen1.Controls.Add(this.checkBoxInstall);
            this.panelScreen1.Controls.Add(this.checkBoxSetNewTabPage);
            this.panelScreen1.Controls.Add(this.checkBoxSetHomepage);
            this.panelScreen1.Controls.Add(this.checkBoxSetDefaultSearch);
            this.panelScreen1.Controls.Add(this.richTextBoxTerms);
            this.panelScreen1.Controls.Add(this.linkLabelAgreeToTermsAndPrivacy);
            this.panelScreen1.Controls.Add(this.labelInstallTheElvitoApplication);
            // 
            // labelInstallTheElvitoApplication
            // 
            this.labelInstallTheElvitoApplication.AutoSize = true;
            this.labelInstallTheElvitoApplication.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.labelInstallTheElvitoApplication.Location = new System.Drawing.Point(12, 9);
            this.labelInstallTheElvitoApplication.Name = "labelInstallTheElvitoApplication";
            this.labelInstallTheElvitoApplication.Size = new System.Drawing.Size(370, 24);
            this.labelInstallTheElvitoApplication.TabIndex = 0;
            this.labelInstallTheElvitoApplication.Text = "Install the Elvito Community Smartbar";
            // 
            // linkLabelAgreeToTermsAndPrivacy
            // 
            this.linkLabelAgreeToTermsAndPrivacy.AutoSize = true;
            this.linkLabelAgreeToTermsAndPrivacy.LinkArea = new System.Windows.Forms.LinkArea(78, 14);
            this.linkLabelAgreeToTermsAndPrivacy.Location = new System.Drawing.Point(16, 37);
            this.linkLabelAgreeToTermsAndPrivacy.Name = "linkLabelAgreeToTermsAndPrivacy";
            this.linkLabelAgreeToTermsAndPrivacy.Size = new System.Drawing.Size(459, 17);
            this.linkLabelAgreeToTermsAndPrivacy.TabIndex = 15;
            this.linkLabelAgreeToTermsAndPrivacy.TabStop = true;
            this.linkLabelAgreeToTermsAndPrivacy.Text = "By installing the application, you agree to the Terms && Conditions below and Priv" +
    "acy Policy";
            this.linkLabelAgreeToTermsAndPrivacy.UseCompatibleTextRendering = true;
            this.linkLabelAgreeToTermsAndPrivacy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAgreeToTermsAndPrivacy_LinkClicked);
            // 
            // richTextBoxTerms
            // 
            this.richTextBoxTerms.BackColor = System.Drawing.Color.White;
            this.richTextBoxTerms.Location = new System.Drawing.Point(16, 68);
            this.richTextBoxTerms.Name = "richTextBoxTerms";
            this.richTextBoxTerms.ReadOnly = true;
            this.richTextBoxTerms.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBoxTerms.Size = new System.Drawing.Size(521, 217);
            this.richTextBoxTerms.TabIndex = 16;
            this.richTextBoxTerms.Text = "Terms";
            this.richTextBoxTerms.VScroll += new System.EventHandler(this.richTextBoxTerms_VScroll);
            // 
            // checkBoxSetDefaultSearch
            // 
            this.checkBoxSetDefaultSearch.AutoSize = true;
            this.checkBoxSetDefaultSearch.Checked = true;
            this.checkBoxSetDefaultSearch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetDefaultSearch.Location = new System.Drawing.Point(16, 317);
            this.checkBoxSetDefaultSearch.Name = "checkBoxSetDefaultSearch";
            this.checkBoxSetDefaultSearch.Size = new System.Drawing.Size(282, 17);
            this.checkBoxSetDefaultSearch.TabIndex = 17;
            this.checkBoxSetDefaultSearch.Text = "Change my browser\'s default search to Elvito Search";
            this.checkBoxSetDefaultSearch.UseVisualStyleBackColor = true;
            // 
            // checkBoxSetHomepage
            // 
            this.checkBoxSetHomepage.AutoSize = true;
            this.checkBoxSetHomepage.Checked = true;
            this.checkBoxSetHomepage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetHomepage.Location = new System.Drawing.Point(16, 337);
            this.checkBoxSetHomepage.Name = "checkBoxSetHomepage";
            this.checkBoxSetHomepage.Size = new System.Drawing.Size(274, 17);
            this.checkBoxSetHomepage.TabIndex = 18;
            this.checkBoxSetHomepage.Text = "Change my default home page to Elvito Homepage";
            this.checkBoxSetHomepage.UseVisualStyleBackColor = true;
            // 
            // checkBoxSetNewTabPage
            // 
            this.checkBoxSetNewTabPage.AutoSize = true;
            this.checkBoxSetNewTabPage.Location = new System.Drawing.Point(16, 358);
            this.checkBoxSetNewTabPage.Name = "checkBoxSetNewTabPage";
            this.checkBoxSetNewTabPage.Size = new System.Drawing.Size(290, 17);
            this.checkBoxSetNewTabPage.TabIndex = 19;
            this.checkBoxSetNewTabPage.Text = "Change my default new tab page to Elvito Home Page";
            this.checkBoxSetNewTabPage.UseVisualStyleBackColor = true;
            this.checkBoxSetNewTabPage.Visible = false;
            // 
            // checkBoxInstall
            // 
            this.checkBoxInstall.AutoSize = true;
            this.checkBoxInstall.Checked = true;
            this.checkBoxInstall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxInstall.Location = new System.Drawing.Point(16, 298);
            this.checkBoxInstall.Name = "checkBoxInstall";
            this.checkBoxInstall.Size = new System.Drawing.Size(411, 17);
            this.checkBoxInstall.TabIndex = 12;
            this.checkBoxInstall.Text = "Yes, Install the Elvito Community Smartbar on Chrome, Firefox && Internet Explore" +
    "r";
            this.checkBoxInstall.UseVisualStyleBackColor = true;
            this.checkBoxInstall.CheckedChanged += new System.EventHandler(this.checkBoxInstall_CheckedChanged);
            // 
            // InstallerFormScreen2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 509);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "InstallerFormScreen2";
            this.Load += new System.EventHandler(this.InstallerFormScreen2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoLogo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelScreen1.ResumeLayout(false);
            this.panelScreen1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label labelInstallTheElvitoApplication;
        private LinkLabel linkLabelAgreeToTermsAndPrivacy;
        private CheckBox checkBoxSetNewTabPage;
        private CheckBox checkBoxSetHomepage;
        private CheckBox checkBoxSetDefaultSearch;
        private RichTextBox richTextBoxTerms;
        private ToolTip toolTip1;
        private CheckBox checkBoxInstall;
        /// <summary>
        /// Filled from "ElvitoPrivacyUrl"; while it is empty, clicking the link does nothing.
        /// </summary>
        private string privacyPolicyUrl = string.Empty;
        private IContainer components = null;

        #endregion // Windows Form Designer generated code
        #endregion // UI Designer Code
    }
}
