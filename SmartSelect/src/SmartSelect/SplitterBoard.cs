/*
 * Backs a WPF panel of eight filter lists (object type, color, layer, line type, line weight,
 * block, image and xref name) that is used to pick drawing objects by shared properties. Each
 * category keeps an ObservableCollection for display and a Hashtable keyed by name to look items
 * up, paired by index in arrObjList and arrTable. Sorting helpers build the display order from the
 * tables, and a per-drawing, per-layout backup in m_BackupTable lets the lists be saved and
 * reloaded without rebuilding. Clicks, Escape and the toolbar buttons change the list-box
 * selections and the editor's implied selection, and the status line shows the count.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PowerSelection;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.EditorInput;
using Application = EvnoTec.ZaldeLix.ApplicationServices.Application;
namespace SmartSelect
{
    [DesignerGenerated()]
    public partial class SplitterBoard : UserControl
    {
        /// <summary>
        /// Owning panel; its Parent is cast to a Windows Forms Form to own the settings dialog, so
        /// it must be set before that button is used.
        /// </summary>
        public MainBoard m_Container;
        /// <summary>
        /// Characters that transSpecialString escapes; starts empty and is filled only by
        /// InitSpecialString.
        /// </summary>
        List<string> SpecialString;
        ObservableCollection<ObjectDatas> objTypeList;
        ObservableCollection<ObjectDatas> objLayerList;
        ObservableCollection<ObjectDatas> objLineTypeList;
        ObservableCollection<ObjectDatas> objBlockNameList;
        ObservableCollection<ObjectDatas> objImageNameList;
        ObservableCollection<ObjectDatas> objXrefNameList;
        ObservableCollection<ObjectDatas> objColorList;
        ObservableCollection<ObjectDatas> objLineWeightList;
        Hashtable TypeHashTable;
        Hashtable LayerHashTable;
        Hashtable LineTypeHashTable;
        Hashtable BlkNameHashTable;
        Hashtable ImgNameHashTable;
        Hashtable XrefNameHashTable;
        Hashtable ColorHashTable;
        Hashtable LineWeightHashTable;
        /// <summary>
        /// Last valid index of arrObjList and arrTable (8 slots, 0 to 7); loops run i from 0
        /// through this value inclusive.
        /// </summary>
        int m_ListUbound = 7;
        /// <summary>
        /// Slot order is 0 type, 1 layer, 2 line type, 3 block name, 4 image name, 5 xref, 6 color,
        /// 7 line weight, which is not the ListBox1 to ListBox8 numbering.
        /// </summary>
        public ObservableCollection<ObjectDatas>[] arrObjList = new ObservableCollection<ObjectDatas>[ 8];
        /// <summary>
        /// Same slot order as arrObjList; the table at index i indexes by name the items shown in
        /// the collection at index i.
        /// </summary>
        public Hashtable[] arrTable = new Hashtable[ 8];
        /// <summary>
        /// Maps drawing file name to FileBackupPackage, whose Layouts table maps layout name to
        /// LayoutBackupPackage.
        /// </summary>
        private Hashtable m_BackupTable = new Hashtable();
        /// <summary>
        /// Names sorted to the front of color, line type and line weight lists: ByLayer, ByBlock,
        /// then localized Default and seven color names.
        /// </summary>
        private List<string> m_arrSpecialName = new List<string>();
        /// <summary>
        /// This class sets it true only for the span of a selection change it starts and lowers it
        /// afterwards.
        /// </summary>
        public bool click_state;
        private UserForm1 User_Form1 = new UserForm1();
        public SplitterBoard()
        {
            this.KeyUp += SplitterBoard_KeyUp;
            SpecialString = new List<string>();
            objTypeList = new ObservableCollection<ObjectDatas>();
            objLayerList = new ObservableCollection<ObjectDatas>();
            objLineTypeList = new ObservableCollection<ObjectDatas>();
            objBlockNameList = new ObservableCollection<ObjectDatas>();
            objImageNameList = new ObservableCollection<ObjectDatas>();
            objXrefNameList = new ObservableCollection<ObjectDatas>();
            objColorList = new ObservableCollection<ObjectDatas>();
            objLineWeightList = new ObservableCollection<ObjectDatas>();
            TypeHashTable = new Hashtable();
            LayerHashTable = new Hashtable();
            LineTypeHashTable = new Hashtable();
            BlkNameHashTable = new Hashtable();
            ImgNameHashTable = new Hashtable();
            XrefNameHashTable = new Hashtable();
            ColorHashTable = new Hashtable();
            LineWeightHashTable = new Hashtable();
            
            // Must run before the ItemsSource lines below, because the list boxes and list views
            // only exist once the markup is loaded.
            InitializeComponent();
            // Each ListView shows the live SelectedItems of its paired ListBox, so it updates as
            // the user selects without extra code.
            typeListView.ItemsSource = ListBox1.SelectedItems;
            colorListView.ItemsSource = ListBox2.SelectedItems;
            layerListView.ItemsSource = ListBox3.SelectedItems;
            linetypeListView.ItemsSource = ListBox4.SelectedItems;
            lineweightListView.ItemsSource = ListBox5.SelectedItems;
            blockListView.ItemsSource = ListBox6.SelectedItems;
            imageListView.ItemsSource = ListBox7.SelectedItems;
            xrefListView.ItemsSource = ListBox8.SelectedItems;
            m_arrSpecialName.Add("ByLayer");
            m_arrSpecialName.Add("ByBlock");
            // Localized names come from FromZRX.LoadRes with a resource number and an English
            // text.
            m_arrSpecialName.Add(FromZRX.LoadRes(228u, "Default"));
            m_arrSpecialName.Add(FromZRX.LoadRes(221u, "Red"));
            m_arrSpecialName.Add(FromZRX.LoadRes(222u, "Yellow"));
            m_arrSpecialName.Add(FromZRX.LoadRes(223u, "Green"));
            m_arrSpecialName.Add(FromZRX.LoadRes(224u, "Cyan"));
            m_arrSpecialName.Add(FromZRX.LoadRes(225u, "Blue"));
            m_arrSpecialName.Add(FromZRX.LoadRes(226u, "Magenta"));
            m_arrSpecialName.Add(FromZRX.LoadRes(220u, "White"));
            // Fills the parallel arrays so index loops elsewhere can reach every category;
            // Initialize(true) is called only after both are wired.
            arrObjList[0] = objTypeList;
            arrObjList[1] = objLayerList;
            arrObjList[2] = objLineTypeList;
            arrObjList[3] = objBlockNameList;
            arrObjList[4] = objImageNameList;
            arrObjList[5] = objXrefNameList;
            arrObjList[6] = objColorList;
            arrObjList[7] = objLineWeightList;
            arrTable[0] = TypeHashTable;
            arrTable[1] = LayerHashTable;
            arrTable[2] = LineTypeHashTable;
            arrTable[3] = BlkNameHashTable;
            arrTable[4] = ImgNameHashTable;
            arrTable[5] = XrefNameHashTable;
            arrTable[6] = ColorHashTable;
            arrTable[7] = LineWeightHashTable;
            Initialize(true);
        }
        /// <summary>
        /// Empties every display collection and its lookup table together, keeping each pair
        /// consistent.
        /// </summary>
        public void makeEmpty()
        {
            foreach (var objList in arrObjList)
                objList.Clear();
            foreach (var tmpTable in arrTable)
                tmpTable.Clear();
        }
        /// <summary>
        /// First insert wins: a key already present is ignored, so duplicates keep the earliest
        /// ObjectDatas.
        /// </summary>
        private void add2HashTable(ref Hashtable ht, string key, ref ObjectDatas data)
        {
            if (!ht.Contains(key))
            {
                ht.Add(key, data);
            }
        }
        /// <summary>
        /// Appends the table's items to ret in ascending key order without clearing ret first; an
        /// empty table adds nothing and ht is left unchanged.
        /// </summary>
        private void DelDupAndSort(ref Hashtable ht, ref ObservableCollection<ObjectDatas> ret)
        {
            DictionaryEntry item;
            if (ht.Count != 0)
            {
                List<string> strList = new List<string>();
                foreach (DictionaryEntry tmpDictionaryEntry_loopVariable in ht)
                {
                    item = tmpDictionaryEntry_loopVariable;
                    strList.Add(Conversions.ToString(item.Key));
                }
                // List.Sort uses the default string comparer, so order follows the current culture
                // rather than raw character codes.
                strList.Sort();
                int i = 0;
                int n = strList.Count - 1;
                {
                    for (i = 0; i <= n; i++)
                        ret.Add((ObjectDatas)ht[strList[i]]);
                }
            }
        }
        /// <summary>
        /// Moves one named entry from ht to the end of ret and returns it, or returns null and
        /// changes nothing when the name is absent.
        /// </summary>
        private ObjectDatas Add2SpecialList(ref ObservableCollection<ObjectDatas> ret, ref Hashtable ht, string name)
        {
            ObjectDatas SpecialBlock = null;
            if (ht.Contains(name))
            {
                ret.Add((ObjectDatas)ht[name]);
                SpecialBlock = (ObjectDatas)ht[name];
                ht.Remove(name);
            }
            return SpecialBlock;
        }
        /// <summary>
        /// Builds a list with the special names first, in m_arrSpecialName order, then the
        /// remaining keys sorted; e.g. keys Red, ByLayer, Dash give ByLayer, Red, Dash.
        /// </summary>
        private void DelDupAndSortForColLtLw(ref Hashtable ht, ref ObservableCollection<ObjectDatas> ret)
        {
            Hashtable tmpSpecialList;
            List<string> strList;
            ObjectDatas SpecialBlock;
            DictionaryEntry item;
            if (ht.Count != 0)
            {
                tmpSpecialList = new Hashtable();
                foreach (string str in m_arrSpecialName)
                {
                    // Add2SpecialList removes each found special entry from ht so the sort below
                    // does not list it a second time.
                    SpecialBlock = Add2SpecialList(ref ret, ref ht, str);
                    if (SpecialBlock != null)
                        tmpSpecialList.Add(str, SpecialBlock);
                }
                strList = new List<string>();
                foreach (DictionaryEntry tmpDictionaryEntry_loopVariable in ht)
                {
                    item = tmpDictionaryEntry_loopVariable;
                    strList.Add(Conversions.ToString(item.Key));
                }
                if (strList.Count > 1)
                    strList.Sort();
                int n = strList.Count - 1;
                for (int i = 0; i <= n; i++)
                    ret.Add((ObjectDatas)ht[strList[i]]);
                // Puts the special entries back into ht, so the table ends with the same keys it
                // started with and later lookups still find them.
                IDictionaryEnumerator tmpDictionaryEntry_enumerator = tmpSpecialList.GetEnumerator();
                while (tmpDictionaryEntry_enumerator.MoveNext())
                {
                    DictionaryEntry tmpDictionaryEntry = tmpDictionaryEntry_enumerator.Current != null ? (DictionaryEntry)tmpDictionaryEntry_enumerator.Current : default(DictionaryEntry);
                    item = tmpDictionaryEntry;
                    ht.Add(RuntimeHelpers.GetObjectValue(item.Key), RuntimeHelpers.GetObjectValue(item.Value));
                }
            }
        }
        /// <summary>
        /// Builds the key for m_BackupTable: when DWGTITLED equals 0 only DWGNAME is used,
        /// otherwise DWGPREFIX plus DWGNAME gives the full path.
        /// </summary>
        private string GetFileName()
        {
            string str = "";
            // System variables are read inside a document lock; the using block releases it even
            // if a read throws.
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(0, Application.GetSystemVariable("DWGTITLED"), false)))
                {
                    str = Conversions.ToString(Application.GetSystemVariable("DWGNAME"));
                }
                else
                {
                    str = Conversions.ToString(Operators.AddObject(Application.GetSystemVariable("DWGPREFIX"), Application.GetSystemVariable("DWGNAME")));
                }
            }
            return str;
        }
        /// <summary>
        /// Second-level backup key: when CVPORT equals 1 the layout name comes from CTAB, and any
        /// other viewport number maps to the fixed name Model.
        /// </summary>
        private string GetCurLayout()
        {
            string str = "";
            using (Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(1, Application.GetSystemVariable("CVPORT"), false)))
                {
                    str = Conversions.ToString(Application.GetSystemVariable("CTAB"));
                }
                else
                {
                    str = "Model";
                }
            }
            return str;
        }
        /// <summary>
        /// Returns true only when both the file and the layout have a backup; in that case the
        /// eight lists are reloaded and the status line is synced with the editor.
        /// </summary>
        private bool FindBackup()
        {
            bool BackupIsFound = false;
            string fname = GetFileName();
            if (m_BackupTable.Contains(fname))
            {
                FileBackupPackage fbpkg = (FileBackupPackage)m_BackupTable[fname];
                string lname = GetCurLayout();
                if (fbpkg.Layouts.Contains(lname))
                {
                    LayoutBackupPackage lbpkg = (LayoutBackupPackage)fbpkg.Layouts[lname];
                    int i = 0;
                    int n = m_ListUbound;
                    {
                        // Each pair is handed to the layout package with its index and false;
                        // CreateBackup makes the same call with true.
                        for (i = 0; i <= n; i++)
                            lbpkg.CopyList(ref arrObjList[i], ref arrTable[i], i, false);
                    }
                    Editor aced = Application.DocumentManager.MdiActiveDocument.Editor;
                    using (Application.DocumentManager.MdiActiveDocument.LockDocument())
                    {
                        // Reads the editor's current implied selection so the status text matches
                        // what is actually selected after the reload.
                        PromptSelectionResult tmpSelectionResult = aced.SelectImplied();
                        if (tmpSelectionResult.Status == PromptStatus.OK)
                        {
                            SelectionSet tmpSelectionSetValue = tmpSelectionResult.Value;
                            TextBlock1.Text = FromZRX.LoadRes(155u, "Object selected: ") + " " + Conversions.ToString(tmpSelectionSetValue.Count) + " " + FromZRX.LoadRes(156u, " found");
                            // The set is disposed once its count has been read.
                            tmpSelectionSetValue.Dispose();
                        }
                        else
                        {
                            TextBlock1.Text = FromZRX.LoadRes(154u, "Object selected: 0 found");
                            // No implied selection, so list-box highlights are cleared to match
                            // the empty status.
                            clearAllSelectedInListBox();
                        }
                    }
                    BackupIsFound = true;
                }
            }
            return BackupIsFound;
        }
        /// <summary>
        /// An empty lname drops every layout backup of the file; otherwise only that layout is
        /// dropped. Unknown file or layout names are ignored.
        /// </summary>
        public void RemoveBackup(string fname, string lname = "")
        {
            if (m_BackupTable.Contains(fname))
            {
                if (Operators.CompareString(lname, "", false) == 0)
                {
                    m_BackupTable.Remove(fname);
                }
                else
                {
                    FileBackupPackage fbpkg = (FileBackupPackage)m_BackupTable[fname];
                    if (fbpkg.Layouts.Contains(lname))
                    {
                        fbpkg.Layouts.Remove(lname);
                    }
                }
            }
        }
        /// <summary>
        /// Reuses existing file and layout packages or creates them, then passes all eight
        /// list/table pairs with true; later CreateBackup calls for the same key refill the same
        /// package.
        /// </summary>
        public void CreateBackup()
        {
            FileBackupPackage fbpkg;
            string fname = GetFileName();
            LayoutBackupPackage lbpkg;
            string lname = GetCurLayout();
            if (m_BackupTable.Contains(fname))
            {
                fbpkg = (FileBackupPackage)m_BackupTable[fname];
                if (fbpkg.Layouts.Contains(lname))
                {
                    lbpkg = (LayoutBackupPackage)fbpkg.Layouts[lname];
                }
                else
                {
                    lbpkg = new LayoutBackupPackage();
                    fbpkg.Layouts.Add(lname, lbpkg);
                }
            }
            else
            {
                fbpkg = new FileBackupPackage();
                m_BackupTable.Add(fname, fbpkg);
                lbpkg = new LayoutBackupPackage();
                fbpkg.Layouts.Add(lname, lbpkg);
            }
            int i = 0;
            int n = m_ListUbound;
            {
                for (i = 0; i <= n; i++)
                    lbpkg.CopyList(ref arrObjList[i], ref arrTable[i], i, true);
            }
        }
        /// <summary>
        /// Mirrors one new item into the current file and layout backup; if no backup exists yet
        /// for either, nothing is stored.
        /// </summary>
        private void Append2Backup(string key, ObjectDatas val, int idx)
        {
            string fname = GetFileName();
            if (m_BackupTable.Contains(fname))
            {
                FileBackupPackage fbpkg = (FileBackupPackage)m_BackupTable[fname];
                string lname = GetCurLayout();
                if (fbpkg.Layouts.Contains(lname))
                {
                    LayoutBackupPackage lbpkg = (LayoutBackupPackage)fbpkg.Layouts[lname];
                    lbpkg.AddBackupItem(key, ref val, idx);
                }
            }
        }
        /// <summary>
        /// Adds without clearing, so each call appends another copy of the seven characters.
        /// </summary>
        private void InitSpecialString()
        {
            SpecialString.Add("#");
            SpecialString.Add("@");
            SpecialString.Add(".");
            SpecialString.Add("~");
            SpecialString.Add("[");
            SpecialString.Add("]");
            SpecialString.Add("-");
        }
        /// <summary>
        /// Returns lbItem with a backtick put before each character found in SpecialString, e.g.
        /// A-1 becomes A`-1; an item without any of them comes back as it was.
        /// </summary>
        private string transSpecialString(string lbItem)
        {
            bool SpecialStrIsFound = false;
            string tmpStr;
            string TempStr = "";
            tmpStr = "";
            foreach (string tmpVar in SpecialString)
            {
                // InStr returns 0 when the substring is absent, so any nonzero result means at
                // least one listed character occurs.
                if (Strings.InStr(lbItem, tmpVar, CompareMethod.Binary) != 0)
                {
                    SpecialStrIsFound = true;
                    break;
                }
                tmpStr = lbItem;
            }
            if (SpecialStrIsFound)
            {
                // Each character is tested against every entry and gets at most one backtick,
                // thanks to the break.
                foreach (var tmpChar in lbItem)
                {
                    string tmpChar2 = Conversions.ToString(tmpChar);
                    foreach (string tmpSpeStr in SpecialString)
                    {
                        if (Operators.CompareString(tmpChar2, tmpSpeStr, false) == 0)
                        {
                            tmpChar2 = "`" + tmpChar2;
                            break;
                        }
                    }
                    TempStr += tmpChar2;
                }
                tmpStr = TempStr;
            }
            return tmpStr;
        }
        /// <summary>
        /// Turns a line-weight code into display text and sets LineWeightImage; e.g. 25 gives 0.25
        /// plus the mm text and image value 1.5.
        /// </summary>
        private string getLWFromEnt2Disp(string temp_lineweight, ref string LineWeightImage)
        {
            string getLWFromEnt2DispRet;
            string mTempTest = temp_lineweight;
            // -1, -2 and -3 map to ByLayer, ByBlock and the localized Default, each with image
            // value 0.5.
            if (Operators.CompareString(mTempTest, "-1", false) == 0)
            {
                temp_lineweight = "ByLayer";
                LineWeightImage = "0.5";
            }
            else if (Operators.CompareString(mTempTest, "-2", false) == 0)
            {
                temp_lineweight = "ByBlock";
                LineWeightImage = "0.5";
            }
            else if (Operators.CompareString(mTempTest, "-3", false) == 0)
            {
                temp_lineweight = FromZRX.LoadRes(228u, "Default");
                LineWeightImage = "0.5";
            }
            else if (Operators.CompareString(mTempTest, "0", false) == 0)
            {
                // Zero gives 0.00 plus the mm text; the image is fixed at 0.5 rather than computed
                // as 0 from the formula below.
                temp_lineweight = (Conversions.ToDouble(temp_lineweight) * 0.01).ToString("F2") + FromZRX.LoadRes(227u, "mm");
                LineWeightImage = "0.5";
            }
            else
            {
                // The image value uses invariant culture so the decimal point is always a dot,
                // while the F2 display text follows the current culture.
                LineWeightImage = (Conversions.ToDouble(temp_lineweight) * 0.06).ToString(CultureInfo.InvariantCulture);
                temp_lineweight = (Conversions.ToDouble(temp_lineweight) * 0.01).ToString("F2") + FromZRX.LoadRes(227u, "mm");
            }
            getLWFromEnt2DispRet = temp_lineweight;
            return getLWFromEnt2DispRet;
        }
        /// <summary>
        /// Indices outside 0 to 7 are ignored. Hashtable.Add throws on an existing key, so the key
        /// must not already be in that table.
        /// </summary>
        private void Append2List(string key, ObjectDatas val, int idx)
        {
            if (idx > m_ListUbound | idx < 0)
                return;
            arrObjList[idx].Add(val);
            arrTable[idx].Add(key, val);
            // Keeps the backup in step with the live lists so a later FindBackup restores this
            // item too.
            Append2Backup(key, val, idx);
        }
        private void SplitterBoard_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape clears every filter and the editor's implied selection, the same as Clear
            // All.
            if (e.Key == Key.Escape)
            {
                clearAllSelected();
            }
        }
        /// <summary>
        /// Every list-box mouse-up handler below follows this pattern: raise click_state, run
        /// Select_Items, lower it.
        /// </summary>
        private void ListBox1_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        private void ListBox2_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        private void ListBox3_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        private void ListBox4_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        private void ListBox5_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        private void ListBox6_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        private void ListBox_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        private void ListBox8_MouseUp(object sender, MouseButtonEventArgs e)
        {
            click_state = true;
            Select_Items();
            click_state = false;
        }
        /// <summary>
        /// Selects every item in all eight list boxes; the bound list views fill with them.
        /// </summary>
        private void SelectAllInListBox()
        {
            ListBox1.SelectAll();
            ListBox2.SelectAll();
            ListBox3.SelectAll();
            ListBox4.SelectAll();
            ListBox5.SelectAll();
            ListBox6.SelectAll();
            ListBox7.SelectAll();
            ListBox8.SelectAll();
        }
        /// <summary>
        /// Selects everything in every list, then runs the selection once for the full set.
        /// </summary>
        private void select_all_Click(object sender, RoutedEventArgs e)
        {
            click_state = true;
            SelectAllInListBox();
            Select_Items();
            click_state = false;
        }
        /// <summary>
        /// Resets both the IsSelected flag on each ObjectDatas and each list box's SelectedItems,
        /// since these are kept separately.
        /// </summary>
        private void clearAllSelectedInListBox()
        {
            foreach (var objList in arrObjList)
            {
                foreach (var oTmp in objList)
                {
                    oTmp.IsSelected = false;
                }
            }
            ListBox1.SelectedItems.Clear();
            ListBox2.SelectedItems.Clear();
            ListBox3.SelectedItems.Clear();
            ListBox4.SelectedItems.Clear();
            ListBox5.SelectedItems.Clear();
            ListBox6.SelectedItems.Clear();
            ListBox7.SelectedItems.Clear();
            ListBox8.SelectedItems.Clear();
        }
        /// <summary>
        /// Clears list highlights, resets the status text and, when a document is active, passes a
        /// null set to SetImpliedSelection and redraws; with no active document only the panel is
        /// reset.
        /// </summary>
        private void clearAllSelected()
        {
            click_state = true;
            clearAllSelectedInListBox();
            TextBlock1.Text = FromZRX.LoadRes(154u, "Object selected: 0 found");
            Document curDoc = Application.DocumentManager.MdiActiveDocument;
            if (curDoc != null)
            {
                Editor aced = curDoc.Editor;
                SelectionSet tmpSet = null;
                aced.SetImpliedSelection(tmpSet);
                aced.UpdateScreen();
            }
            click_state = false;
        }
        private void Clear_All_Click(object sender, RoutedEventArgs e)
        {
            clearAllSelected();
        }
        /// <summary>
        /// Drops every layout backup of the current drawing so Initialize(true) rebuilds the lists
        /// instead of restoring saved ones.
        /// </summary>
        private void Refresh_Renamed_Click(object sender, RoutedEventArgs e)
        {
            RemoveBackup(GetFileName());
            Initialize(true);
        }
        /// <summary>
        /// Runs the selection with the list boxes' current choices, without setting click_state.
        /// </summary>
        private void selectsimilar_Click(object sender, RoutedEventArgs e)
        {
            Select_Items();
        }
        private void selectsimilarSE_Click(object sender, RoutedEventArgs e)
        {
            // Each click makes a new UserForm1, hosts it in a new SEContainer and shows it
            // modally; ShowDialog blocks until the dialog closes.
            User_Form1 = new UserForm1();
            var selectContainer = new SEContainer();
            User_Form1.m_Owner = selectContainer;
            selectContainer.EHost.Child = User_Form1;
            selectContainer.Owner = (System.Windows.Forms.Form)m_Container.Parent;
            selectContainer.Text = FromZRX.LoadRes(163u, "Select Similar Settings");
            selectContainer.ShowDialog();
        }
        /// <summary>
        /// Sets captions, column headers and tooltips from localized resources; all eight column
        /// headers share one resource with a colon added.
        /// </summary>
        private void InitResource()
        {
            TextBlockType.Text = FromZRX.LoadRes(146u, "Object Type");
            TextBlockColor.Text = FromZRX.LoadRes(147u, "Color");
            TextBlockLayer.Text = FromZRX.LoadRes(148u, "Layer");
            TextBlockLineType.Text = FromZRX.LoadRes(149u, "Line Type");
            TextBlockLineWeight.Text = FromZRX.LoadRes(150u, "Line Weight");
            TextBlockBlockName.Text = FromZRX.LoadRes(151u, "Block Name");
            TextBlockImageName.Text = FromZRX.LoadRes(152u, "Image Name");
            TextBlockXrefName.Text = FromZRX.LoadRes(153u, "Xref Name");
            TypeColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            ColorColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            LayerColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            LTColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            LWColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            BlkColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            ImgColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            XRefColumn.Header = FromZRX.LoadRes(242u, "Selected Item(s)") + ":";
            select_all.ToolTip = FromZRX.LoadRes(157u, "Select all filters");
            Clear_All.ToolTip = FromZRX.LoadRes(158u, "Clear all filters");
            Refresh_Renamed.ToolTip = FromZRX.LoadRes(159u, "Reload filters");
            selectsimilar.ToolTip = FromZRX.LoadRes(160u, "Selects similar object");
            selectsimilarSE.ToolTip = FromZRX.LoadRes(163u, "Select Similar settings");
        }
    }
}
