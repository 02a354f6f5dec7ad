/*
 * Shows two web pages as tabs of one docked palette set, a forum page and a support page. The
 * palette set and both browser controls are created once by ShowPs and held in static fields, so
 * every command call shares them. Each command calls ShowPs first, selects its tab by index and
 * navigates only if the browser is not already on that tab's page. The palette's size and
 * visibility are written on Save and read back on Load, and unload detaches those handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Windows;


namespace PaletteSetTest
{
    public class OnlineHelpPalette
    {
        private static PaletteSet _ps=null;
        private static PaletteSet_Test.UserControl1 ucForum = null;
        private static PaletteSet_Test.UserControl1 ucOnline = null;

        /// <summary>
        /// Reads the saved width and height, defaulting to 550 each; the size is applied only if
        /// the palette set already exists.
        /// </summary>
        static void ps_Load(object sender, PalettePersistEventArgs e)
            {
                int width = (int)e.ConfigurationSection.ReadProperty("OnlineHilfe_width", 550);
                int height = (int)e.ConfigurationSection.ReadProperty("OnlineHilfe_height", 550);
                bool visible = (bool)e.ConfigurationSection.ReadProperty("OnlineHilfe_visible", false);

                if (_ps != null)
                {
                    _ps.Size = new Size(width, height);
                }
            }

        /// <summary>
        /// Writes visibility and size under the same keys that ps_Load reads.
        /// </summary>
        static void ps_Save(object sender, PalettePersistEventArgs e)
            {
                e.ConfigurationSection.WriteProperty("OnlineHilfe_visible", _ps.Visible);
                e.ConfigurationSection.WriteProperty("OnlineHilfe_width", _ps.Size.Width);
                e.ConfigurationSection.WriteProperty("OnlineHilfe_height", _ps.Size.Height);
            }


        //Forum Anzeigen
        [CommandMethod("ZALDELIXForum")]
        public void Test_PaletteSetEvent()
        {

            // Must run first, because _ps and ucForum are null until ShowPs creates them.
            ShowPs();

            _ps.Visible = true;
            _ps.Dock = DockSides.Top;
            // Index 0 is the forum tab, since ShowPs adds it first.
            _ps.Activate(0);
            ucForum.webBrowser1.ScriptErrorsSuppressed = true;

            // Skips navigation when the browser already shows this page, so running the command
            // again does not reload it.
            if ((ucForum.webBrowser1.Url == null) || (ucForum.webBrowser1.Url.ToString() != "http://ww3.cad.de/cgi-bin/ubb/forumdisplay.cgi?action=topics&number=533"))
            {
                ucForum.webBrowser1.Navigate(new System.Uri("http://ww3.cad.de/cgi-bin/ubb/forumdisplay.cgi?action=topics&number=533", System.UriKind.Absolute));
            }
        }

        [CommandMethod("OnlineSupport")]
        public void Test_PaletteSetEvent1()
        {

            ShowPs();

            _ps.Visible = true;
            // Index 1 is the support tab, added second in ShowPs.
            _ps.Activate(1);

            if ((ucOnline.webBrowser1.Url == null) || (ucOnline.webBrowser1.Url.ToString() != "https://www.evnotec.com/lp/de/zaldelix/feedback"))
            {
                ucOnline.webBrowser1.Navigate(new System.Uri("https://www.evnotec.com/lp/de/zaldelix/feedback", System.UriKind.Absolute));
            }
        }

        public static void ShowPs()
        {
            // Everything below runs only on the first call, so the tab order (forum, then support)
            // is fixed here.
            if (_ps == null)
            {
                _ps = new PaletteSet("Online-Hilfe", new Guid("1305170E-357E-4C51-8B46-F4F28A2FD365"));

                _ps.Load += new PalettePersistEventHandler(ps_Load);
                _ps.Save += new PalettePersistEventHandler(ps_Save);

                //Forum
                if (ucForum == null)
                {
                    ucForum = new PaletteSet_Test.UserControl1();
                    ucForum.webBrowser1.Url = new System.Uri("http://ww3.cad.de/cgi-bin/ubb/forumdisplay.cgi?action=topics&number=533", System.UriKind.Absolute);
                    _ps.Add("ZALDELIX Forum", ucForum);
                }

                //ONLINE
                if (ucOnline == null)
                {
                    ucOnline = new PaletteSet_Test.UserControl1();
                    ucOnline.webBrowser1.Url = new System.Uri("https://www.evnotec.com/lp/de/zaldelix/feedback", System.UriKind.Absolute);
                    _ps.Add("Technischer Support", ucOnline);
                }
            }
        }

        /// <summary>
        /// Removing works with new delegate instances because delegates to the same static method
        /// compare equal; _ps stays set, so a later ShowPs will not rebuild it.
        /// </summary>
        public static void unload()
        {
                if (_ps != null)
                {
                    _ps.Load -= new PalettePersistEventHandler(ps_Load);
                    _ps.Save -= new PalettePersistEventHandler(ps_Save);
                }
        }
    }
}
