/*
 * Shows a browser window for an authorization step. The form fills itself with one docked
 * WebBrowser control and opens the page it is given. It closes itself as soon as the browser lands
 * on either of two fixed addresses: the authorization submit page or the account home page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DropClient
{
    public class frmAuth : Form
    {
        const string authorize_submit = "https://www.dropbox.com/1/oauth/authorize_submit";
        const string cancer_redirect_home = "https://www.dropbox.com/home";
        private WebBrowser wbAuth;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != wbAuth)
                {
                    wbAuth.Dispose();
                    wbAuth = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuth));
            this.wbAuth = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // wbAuth
            // 
            this.wbAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbAuth.Location = new System.Drawing.Point(0, 0);
            this.wbAuth.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbAuth.Name = "wbAuth";
            this.wbAuth.Size = new System.Drawing.Size(1195, 677);
            this.wbAuth.TabIndex = 0;
            // 
            // frmAuth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 677);
            this.Controls.Add(this.wbAuth);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAuth";
            this.Text = "Dropbox";
            this.ResumeLayout(false);

        }

        #endregion

        public frmAuth()
        {
            InitializeComponent();
        }
        /// <summary>
        /// With a null or empty URL the form stays blank and never closes on its own, because the
        /// Navigated handler is attached only after this check.
        /// </summary>
        public frmAuth(string authURL)
        {
            InitializeComponent();
            if (String.IsNullOrEmpty(authURL))
                return;
            wbAuth.Navigated += wbAuth_Navigated;
            wbAuth.Navigate(authURL);
        }

        void wbAuth_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // The full absolute URI is compared exactly, so an address that adds a query string or
            // a fragment does not close the form.
            if (wbAuth.Url.AbsoluteUri.Equals(authorize_submit)
                || wbAuth.Url.AbsoluteUri.Equals(cancer_redirect_home))
                Close();
        }
    }
}
