/*
 * Opens a window filled by a browser control that navigates to the constructor's path; new Uri
 * throws for a relative or malformed path, so an absolute path is required.
 */
using System;
using System.Windows.Forms;

namespace n_squared
{
    /// <summary>
    /// Shows one local page, such as the About page, in a browser control.
    /// </summary>
    public class
    webBrowser : Form
    {
        #region Designer Members

        private WebBrowser wbPage;

        #endregion

        public
        webBrowser(string a_Path)
        {
            InitializeComponent();
            wbPage.Navigate(new Uri(a_Path));
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.wbPage = new WebBrowser();
            this.SuspendLayout();
            // 
            // wbPage
            // 
            this.wbPage.Dock = DockStyle.Fill;
            this.wbPage.Name = "wbPage";
            // 
            // webBrowser
            // 
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.wbPage);
            this.Name = "webBrowser";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
