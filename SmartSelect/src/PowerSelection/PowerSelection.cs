/*
 * Opens a dockable palette for the SmartSel command and keeps its board in step with the drawing
 * session. The first run builds the palette, board and container once into static fields and
 * subscribes to document, layout and system-variable events. Later runs only reshow a hidden
 * palette and re-initialize the board. The instance flag m_PaletteOn links the close handler to
 * the became-current handler, so a palette hidden when the last document closes reappears when a
 * document becomes current. The backup package classes hold a Layouts hashtable and eight indexed
 * list/table pairs that CopyList saves into or restores from.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Windows;
using SmartSelect;

namespace PowerSelection
{
    public class PowerSelection
    {
        /// <summary>
        /// Static, so the palette and its board are shared by all instances and survive between
        /// command runs; null means SmartSel has not built them yet.
        /// </summary>
        private static PaletteSet m_Palette;
        private static SplitterBoard m_MainBoard;
        private static MainBoard m_Container;
        /// <summary>
        /// Set when there is no active document to subscribe to; cleared once a document becomes
        /// current while the palette is visible.
        /// </summary>
        private bool m_AddEventFlag;
        /// <summary>
        /// Set when zcadDocument_Close hides the palette because no document remains, so
        /// zcadDocument_BecameCurrent knows to show it again.
        /// </summary>
        private bool m_PaletteOn;

        public PowerSelection()
        {
            this.m_AddEventFlag = false;
            this.m_PaletteOn = false;
        }

        [CommandMethod("ZW_ET", "SmartSel", (CommandFlags)0x200000)]
        public void SmartSel()
        {
            // A failure here only clears FromZRX.m_DetectRes; the command still goes on to open
            // the palette.
            try
            {
                FromZRX.LoadRes(142, "OK");
            }
            catch (System.Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                FromZRX.m_DetectRes = false;
                ProjectData.ClearProjectError();
            }
            if (m_Palette == null)
            {
                m_MainBoard = new SplitterBoard();
                m_Palette = new PaletteSet(FromZRX.LoadRes(172, "Smart Select"));
                m_Container = new MainBoard();
                // The board is hosted inside the container's WPFHost and given a back-reference to
                // that container.
                m_Container.WPFHost.Child = m_MainBoard;
                m_MainBoard.m_Container = m_Container;
                m_Palette.Add(FromZRX.LoadRes(172, "Smart Select"), m_Container);
                m_Palette.Style |= PaletteSetStyles.ShowPropertiesMenu;
                m_Palette.DockEnabled = DockSides.Left | DockSides.Right;
                m_Palette.Visible = true;
                Document document = Application.DocumentManager.MdiActiveDocument;
                if (!(document == null))
                {
                    document.ImpliedSelectionChanged -= (new System.EventHandler(ImpliedSelectionChanged));
                    document.ImpliedSelectionChanged += (new System.EventHandler(ImpliedSelectionChanged));
                }
                else
                {
                    // With no active document there is nothing to attach the selection handler to,
                    // so the subscription is recorded as pending.
                    this.m_AddEventFlag = true;
                }
                // These four subscriptions are made only on the first build; the reshow branch
                // below relies on them staying in place.
                Application.DocumentManager.DocumentBecameCurrent += (new DocumentCollectionEventHandler(this.zcadDocument_BecameCurrent));
                LayoutManager.Current.LayoutSwitched += (new LayoutEventHandler(this.zcadDocument_LayoutSwitched));
                Application.SystemVariableChanged += (new SystemVariableChangedEventHandler(this.ZCADApp_SysVarChanged));
                Application.DocumentManager.DocumentDestroyed += (new DocumentDestroyedEventHandler(this.zcadDocument_Close));
            }
            else if (!m_Palette.Visible)
            {
                // The palette exists but is hidden: the board is re-initialized before showing,
                // and the selection handler is reattached because ImpliedSelectionChanged detaches
                // itself while the palette is hidden.
                m_MainBoard.Initialize(true);
                m_Palette.Visible = true;
                Document document2 = Application.DocumentManager.MdiActiveDocument;
                if (!(document2 == null))
                {
                    document2.ImpliedSelectionChanged -= (new System.EventHandler(ImpliedSelectionChanged));
                    document2.ImpliedSelectionChanged += (new System.EventHandler(ImpliedSelectionChanged));
                }
                else
                {
                    this.m_AddEventFlag = true;
                }
            }
        }

        public void zcadDocument_Close(object sender, DocumentDestroyedEventArgs e)
        {
            // The backup for the closed file is dropped first, whether or not the palette is
            // visible.
            m_MainBoard.RemoveBackup(e.FileName, "");
            if (m_Palette.Visible)
            {
                Document document = Application.DocumentManager.MdiActiveDocument;
                // Only when no document remains active is the palette hidden; m_PaletteOn
                // remembers that it had been open.
                if (document == null)
                {
                    this.m_PaletteOn = true;
                    m_Palette.Visible = false;
                    this.m_AddEventFlag = true;
                }
            }
        }

        public void ImpliedSelectionChanged(object sender, EventArgs e)
        {
            if (m_Palette.Visible)
            {
                // While the palette is shown, the board is refreshed from the new selection unless
                // its click_state is set.
                if (!m_MainBoard.click_state)
                {
                    m_MainBoard.CurrentSS_VBA();
                }
            }
            else
            {
                // Once the palette is hidden, the handler detaches itself on the next selection
                // change, which is why every reopening path subscribes again.
                Application.DocumentManager.MdiActiveDocument.ImpliedSelectionChanged -= ImpliedSelectionChanged;
            }
        }

        private void zcadDocument_BecameCurrent(object sender, DocumentCollectionEventArgs e)
        {
            Document document = Application.DocumentManager.MdiActiveDocument;
            if (m_Palette.Visible)
            {
                // The handler is removed before it is added so it is attached at most once to the
                // document that became current.
                document.ImpliedSelectionChanged -= (ImpliedSelectionChanged);
                document.ImpliedSelectionChanged += (ImpliedSelectionChanged);
                // The document now has the handler, so any pending flag left by SmartSel or
                // zcadDocument_Close is cleared.
                this.m_AddEventFlag = false;
                m_MainBoard.Initialize(true);
            }
            else if (this.m_PaletteOn)
            {
                // The palette was hidden by zcadDocument_Close: it is reshown on the new document,
                // and the flag is cleared so later switches leave a user-hidden palette hidden.
                m_MainBoard.Initialize(true);
                m_Palette.Visible = true;
                document.ImpliedSelectionChanged -= ImpliedSelectionChanged;
                document.ImpliedSelectionChanged += ImpliedSelectionChanged;
                this.m_PaletteOn = false;
            }
        }

        private void zcadDocument_LayoutSwitched(object sender, LayoutEventArgs e)
        {
            // A layout switch re-initializes the board only while the palette is showing.
            if (m_Palette.Visible)
            {
                m_MainBoard.Initialize(true);
            }
        }

        private void ZCADApp_SysVarChanged(object sender, SystemVariableChangedEventArgs e)
        {
            // The name is upper-cased before comparing, so any casing of CVPORT triggers
            // re-initialization while the palette is visible.
            if (((Operators.CompareString(e.Name.ToUpper(), "CVPORT", false) == 0) && m_Palette.Visible))
            {
                m_MainBoard.Initialize(true);
            }
        }

    }

    /// <summary>
    /// Holds one Layouts hashtable, created empty so callers can add entries without a null check.
    /// </summary>
    class FileBackupPackage
    {
        public Hashtable Layouts;
        public FileBackupPackage()
        {
            this.Layouts = new Hashtable();
        }
    }

    class LayoutBackupPackage
    {
        /// <summary>
        /// Highest valid slot index; the arrays are sized m_ListUbound + 1, so 7 gives eight slots,
        /// 0 to 7.
        /// </summary>
        private int m_ListUbound = 7;
        public ObservableCollection<ObjectDatas>[] arrObjList;
        public Hashtable[] arrTable;
        public LayoutBackupPackage()
        {
            // Every slot gets its own empty collection and table, so CopyList and AddBackupItem
            // never meet a null slot.
            this.arrObjList = new ObservableCollection<ObjectDatas>[this.m_ListUbound + 1];
            this.arrTable = new Hashtable[this.m_ListUbound + 1];
            int num = 0;
            int num2 = this.m_ListUbound;
            for (int i = num; i <= num2; i++)
            {
                this.arrObjList[i] = new ObservableCollection<ObjectDatas>();
                this.arrTable[i] = new Hashtable();
            }
        }

        /// <summary>
        /// When isBackUp is true, lst and ht are copied into slot idx; when it is false, slot idx
        /// is copied back into lst and ht. Either way the target is cleared first, so it ends up
        /// mirroring the source. An idx outside 0 to 7 does nothing.
        /// </summary>
        public void CopyList(ref ObservableCollection<ObjectDatas> lst, ref Hashtable ht, int idx, bool isBackUp)
        {
            if ((idx <= this.m_ListUbound) & (idx >= 0))
            {
                int index;
                if (isBackUp)
                {
                    this.arrObjList[idx].Clear();
                    this.arrTable[idx].Clear();
                    int num = lst.Count - 1;
                    for (index = 0; index <= num; index++)
                    {
                        this.arrObjList[idx].Add(lst[index]);
                    }
                    foreach (DictionaryEntry de in ht)
                    {
                        // The target table was just cleared and ht's keys are already unique, so
                        // Hashtable.Add meets no duplicate key here.
                        this.arrTable[idx].Add(de.Key, de.Value);
                    }

                }
                else
                {
                    lst.Clear();
                    ht.Clear();

                    foreach (ObjectDatas data in this.arrObjList[idx])
                    {
                        lst.Add(data);
                    }

                    foreach (DictionaryEntry de in arrTable[idx])
                    {
                        ht.Add(de.Key, de.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Adds val to the slot's list first and then to its table under key; a key already present
        /// in that slot makes Hashtable.Add throw.
        /// </summary>
        public void AddBackupItem(string key, ref ObjectDatas val, int idx)
        {
            if ((idx <= this.m_ListUbound) & (idx >= 0))
            {
                this.arrObjList[idx].Add(val);
                this.arrTable[idx].Add(key, val);
            }
        }
    }
}
