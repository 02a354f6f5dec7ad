/*
 * Builds a user control holding one public web browser docked to fill it, adding the browser while
 * layout is suspended.
 */
using System.Windows.Forms;

namespace PaletteSet_Test
{
    /// <summary>
    /// One palette tab: a web browser filling the control.
    /// </summary>
    public class UserControl1 : UserControl
    {
        public WebBrowser webBrowser1;

        public UserControl1()
        {
            this.webBrowser1 = new WebBrowser();
            this.SuspendLayout();
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            this.Controls.Add(this.webBrowser1);
            this.Name = "UserControl1";
            // Passing false skips an immediate layout pass, so the docked browser is sized at the
            // control's next layout.
            this.ResumeLayout(false);
        }
    }
}
