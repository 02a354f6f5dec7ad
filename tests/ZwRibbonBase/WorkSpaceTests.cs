using System.Collections.Generic;
using Xunit;
using ZwRibbonBase;

namespace Tests.ZwRibbonBase
{
    public class WorkSpaceTests
    {
        class Listener : IZwWpfMsg
        {
            public List<MsgType> Got = new List<MsgType>();
            public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }
            public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }
            public void OnMessage(MsgType nId, object wParam, object lParam) { Got.Add(nId); }
        }

        [Fact]
        public void EditsAreAnnouncedAndCopiesGetTheirOwnIdentity()
        {
            Listener l = new Listener();
            // The message center is static, so the finally block unsubscribes this listener before
            // other tests run.
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(l, MsgType.Msg_CUI_DataIsDirty);
            ZwWpfHelp.m_MsgCenter.SubscribeMsg(l, MsgType.Msg_CUI_NameUpdated);
            try
            {
                ZwWorkSpaceInfo ws = new ZwWorkSpaceInfo(true);
                ws.ribbon.lstTab.Add(new ZwWSRibbonTabSourceReference(true) { TabId = "ID_Home" });
                ws.UpdateField("Name", "Drafting");
                ws.UpdateField("MenuBar", "on");
                ws.UpdateField("NoSuchField", "x");
                // Each known field sends DataIsDirty, and only Name adds NameUpdated. An unknown
                // field sends nothing.
                Assert.Equal(new List<MsgType> { MsgType.Msg_CUI_DataIsDirty, MsgType.Msg_CUI_NameUpdated, MsgType.Msg_CUI_DataIsDirty }, l.Got);

                // The clone and its nested tabs get new UIDs. The name keeps " Drafting" at its
                // end, and MenuBar comes out "off".
                ZwWorkSpaceInfo copy = (ZwWorkSpaceInfo)ws.Clone();
                Assert.NotEqual(ws.UID, copy.UID);
                Assert.EndsWith(" Drafting", copy.Name.sText);
                Assert.Equal("ID_Home", copy.ribbon.lstTab[0].TabId);
                Assert.NotEqual(ws.ribbon.lstTab[0].UID, copy.ribbon.lstTab[0].UID);
                Assert.Equal("off", copy.MenuBar);
            }
            finally
            {
                ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(l, MsgType.Msg_CUI_DataIsDirty);
                ZwWpfHelp.m_MsgCenter.UnSubscribeMsg(l, MsgType.Msg_CUI_NameUpdated);
            }
        }

        [Fact]
        public void PanelCopyGetsItsOwnBreakAndLauncherKeyTipEditsAreKept()
        {
            ZwRibbonPanelSource panel = new ZwRibbonPanelSource();
            panel.panelBreak.UID = "B1";
            ZwRibbonPanelSource copy = (ZwRibbonPanelSource)panel.Clone();
            // The copy's break is a separate object, so editing it leaves the source untouched.
            copy.panelBreak.Id = "moved";
            Assert.NotEqual("B1", copy.panelBreak.UID);
            Assert.Null(panel.panelBreak.Id);

            panel.DialogBoxLauncher.UpdateField("KeyTip", "D");
            Assert.Equal("D", panel.DialogBoxLauncher.KeyTip);
        }
    }
}
