/*
 * Registers two commands that both show or toggle one shared debug palette. The palette, its
 * DebugPanel and the WinForms Container that hosts the panel are kept in static fields, so they
 * are built once and reused by every later call.
 */
using System;
using EvnoTec.ZaldeLix.Windows;
using EvnoTec.ZaldeLix.Runtime;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WinFormDebugHelper.WinFormDebugHelper
{
    public class WinFormDebugHelper
    {
        static PaletteSet m_Palette;
        static DebugPanel m_Panel;
        static Container m_Container;
        [CommandMethod("ZW_ET", "NetDebug", CommandFlags.Session)]
        public void NetDebug()
        {
            this.DebugHelper();
        }
        [CommandMethod("ZW_ET", "WinformDebugHelper", CommandFlags.Session)]
        public void DebugHelper()
        {
            // Probe lookup: if the native call throws, resource lookups are switched off so every
            // later LoadRes returns its default.
            try
            {
                FromZRX.LoadRes(AppRes.IDS_OK, "OK");
            }
            catch (System.Exception e)
            {
                ProjectData.SetProjectError(e);
                FromZRX.m_DetectRes = false;
                ProjectData.ClearProjectError();
            }
            // The palette is built only on the first call; later calls just flip its visibility.
            if (m_Palette == null)
            {
                m_Panel = new DebugPanel();
                m_Container = new Container();
                // The WPF panel goes into the container's ElementHost, because the palette
                // receives the container.
                m_Container.EHost.Child = m_Panel;
                m_Palette = new PaletteSet(FromZRX.LoadRes(AppRes.IDS_DbgHlp_WinFormDebugHelper, "Form Debug Helper"));
                m_Palette.Add(FromZRX.LoadRes(AppRes.IDS_DbgHlp_WinFormDebugHelper, "Form Debug Helper"), m_Container);
                m_Palette.Style = m_Palette.Style | PaletteSetStyles.ShowPropertiesMenu;
                m_Palette.DockEnabled = DockSides.Left | DockSides.Top;
                m_Palette.Visible = true;
            }
            else
            {
                m_Palette.Visible = !m_Palette.Visible;
            }
        }
    }
}
