using System;
using System.Drawing;
using System.Reflection;
using EvnoTec.ZaldeLix.Windows;
using PaletteSetTest;
using Xunit;

namespace Tests.PaletteSetTest
{
    // The commands open forum and support pages of outside hosts, so they are not run here; the
    // palette's Load/Save handlers are joined to a palette set of the host as ShowPs joins them.
    public class OnlineHelpPaletteTests
    {
        private static PaletteSet Joined(Guid id)
        {
            var ps = new PaletteSet("Online-Hilfe", id);
            var t = typeof(OnlineHelpPalette);
            t.GetField("_ps", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, ps);
            ps.Load += (PalettePersistEventHandler)Delegate.CreateDelegate(typeof(PalettePersistEventHandler),
                t.GetMethod("ps_Load", BindingFlags.NonPublic | BindingFlags.Static));
            ps.Save += (PalettePersistEventHandler)Delegate.CreateDelegate(typeof(PalettePersistEventHandler),
                t.GetMethod("ps_Save", BindingFlags.NonPublic | BindingFlags.Static));
            return ps;
        }

        [Fact]
        public void PaletteSizeIsKeptFromOneShowingToTheNext()
        {
            var id = Guid.NewGuid();
            var first = Joined(id);
            first.Visible = true;
            Assert.Equal(new Size(550, 550), first.Size);
            first.Size = new Size(420, 310);
            first.Close();

            var next = Joined(id);
            next.Visible = true;
            Assert.Equal(new Size(420, 310), next.Size);
            next.Dispose();
            first.Dispose();
        }
    }
}
