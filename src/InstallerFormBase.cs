/*
 * A base installer window that the page forms build on. Its layout has a header panel with a logo,
 * a content panel (panelScreen1), a site link, Next and Cancel. On Load it calls the overridable
 * InitAppearence, which takes captions and the link address from the string table passed in.
 * Subclasses put their own controls into panelScreen1 and reuse the protected buttons, panels and
 * strings. The Cancel button closes the window with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace SyteBex
{
    public class InstallerFormBase : Form
    {
        #region Ctor
        public InstallerFormBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps a reference to the caller's table; with the parameterless constructor strings
        /// stays null.
        /// </summary>
        public InstallerFormBase(Dictionary<string, string> strings)
        {
            this.strings = strings;
            InitializeComponent();
        } 
        #endregion // Ctor

        #region Events & Methods

        /// <summary>
        /// The constructor's InitializeComponent wires this handler. A subclass that wires its own
        /// Load handler calling InitAppearence gets the overridden version run once per handler.
        /// </summary>
        private void InstallerFormBase_Load(object sender, EventArgs e)
        {
            InitAppearence();
        }

        /// <summary>
        /// The assignments run in sequence inside one try, so the first missing key ends the block.
        /// For example, without "Cancel" the site URL, link text, logo and icon keep their earlier
        /// values. A null table fails at the first line, and the designer defaults stay.
        /// </summary>
        protected virtual void InitAppearence()
        {
            try
            {
                if (this.strings.ContainsKey("ElvitoSiteUrlVisible") && this.strings["ElvitoSiteUrlVisible"].Equals("false", StringComparison.OrdinalIgnoreCase))
                    this.linkLabelElvitoSite.Visible = false;

                btnNext.Text = strings["Next"];
                btnCancel.Text = strings["Cancel"];
                this.elvitoSiteUrl = strings["ElvitoSiteUrl"];
                this.linkLabelElvitoSite.Text = strings["ElvitoSiteLink"];
                // The link area covers the whole new text, starting at 0 with its full length.
                this.linkLabelElvitoSite.LinkArea = new LinkArea(0, strings["ElvitoSiteLink"].Length);
                this.pbElvitoLogo.Image = SyteBex.Properties.Resources.Logo;
                this.Icon = SyteBex.Properties.Resources.Icon;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel and is the form's CancelButton, so Esc takes
        /// the same path.
        /// </summary>
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void linkLabelElvitoSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // If the string table lacked ElvitoSiteUrl, this is still the empty string, and nothing
            // is started.
            if (!string.IsNullOrEmpty(this.elvitoSiteUrl))
                System.Diagnostics.Process.Start(this.elvitoSiteUrl);
        }

        /// <summary>
        /// Subclasses attach their own private Click handlers to btnNext as well, and those
        /// handlers decide the outcome.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
        } 
        #endregion // Events & Methods

        #region UI Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (baseComponents != null))
            {
                baseComponents.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbElvitoLogo = new System.Windows.Forms.PictureBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelScreen1 = new System.Windows.Forms.Panel();
            this.linkLabelElvitoSite = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pbElvitoLogo);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(549, 74);
            this.panel1.TabIndex = 1;
            // 
            // pbElvitoLogo
            // 
            this.pbElvitoLogo.Image = global::SyteBex.Properties.Resources.Logo;
            this.pbElvitoLogo.Location = new System.Drawing.Point(0, 3);
            this.pbElvitoLogo.Name = "pbElvitoLogo";
            this.pbElvitoLogo.Size = new System.Drawing.Size(546, 68);
            this.pbElvitoLogo.TabIndex = 0;
            this.pbElvitoLogo.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(366, 468);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(91, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(463, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelScreen1
            // 
            this.panelScreen1.Location = new System.Drawing.Point(0, 74);
            this.panelScreen1.Name = "panelScreen1";
            this.panelScreen1.Size = new System.Drawing.Size(549, 374);
            this.panelScreen1.TabIndex = 7;
            // 
            // linkLabelElvitoSite
            // 
            this.linkLabelElvitoSite.AutoSize = true;
            this.linkLabelElvitoSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelElvitoSite.Location = new System.Drawing.Point(12, 468);
            this.linkLabelElvitoSite.Name = "linkLabelElvitoSite";
            this.linkLabelElvitoSite.Size = new System.Drawing.Size(96, 20);
            this.linkLabelElvitoSite.TabIndex = 8;
            this.linkLabelElvitoSite.TabStop = true;
            this.linkLabelElvitoSite.Text = "Elvito Inc";
            this.linkLabelElvitoSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelElvitoSite_LinkClicked);
            // 
            // InstallerFormBase
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(548, 509);
            this.Controls.Add(this.linkLabelElvitoSite);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelScreen1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(564, 547);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(564, 547);
            this.Name = "InstallerFormBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.InstallerFormBase_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbElvitoLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected PictureBox pbElvitoLogo;
        protected Panel panel1;
        protected Button btnNext;
        protected Button btnCancel;
        /// <summary>
        /// Content area below the header, at 0,74 and 549x374, where subclasses place their page
        /// controls.
        /// </summary>
        protected Panel panelScreen1;
        private LinkLabel linkLabelElvitoSite;

        protected Dictionary<string, string> strings = null;
        /// <summary>
        /// Stays empty until InitAppearence reads "ElvitoSiteUrl"; the link handler checks it for
        /// this.
        /// </summary>
        protected string elvitoSiteUrl = string.Empty;
        protected IContainer baseComponents = null;

        #endregion // UI Designer Code
    }
}
