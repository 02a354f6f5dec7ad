using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.EditorInput;
using Application = EvnoTec.ZaldeLix.ApplicationServices.Application;
namespace SmartSelect
{
    /// <summary>
    /// Filling the eight filter lists from the drawing, and the selection they make. Drawing
    /// objects are read late-bound by their properties (ObjectName, Layer, Linetype, color,
    /// Lineweight, Name, Path).
    /// </summary>
    public partial class SplitterBoard
    {
        /// <summary>
        /// The ListBox showing arrObjList[i] (see the order note in the constructor).
        /// </summary>
        private ListBox[] ListBoxes()
        {
            return new ListBox[] { ListBox1, ListBox3, ListBox4, ListBox6, ListBox7, ListBox8, ListBox2, ListBox5 };
        }

        /// <summary>
        /// Rebuilds the lists for the current drawing and layout; with useBackup the cached lists
        /// are taken when there are any. The pickfirst set is then shown in the lists.
        /// </summary>
        public void Initialize(bool useBackup)
        {
            InitResource();
            if (SpecialString.Count == 0)
                InitSpecialString();
            string[] members = { "TypeValue", "LayerValue", "LineTypeValue", "BlockNameValue", "ImageNameValue", "XrefNameValue", "ColorValue", "LineWeightValue" };
            ListBox[] boxes = ListBoxes();
            for (int i = 0; i <= m_ListUbound; i++)
            {
                boxes[i].DisplayMemberPath = members[i];
                boxes[i].ItemsSource = arrObjList[i];
            }
            if (Application.DocumentManager.MdiActiveDocument == null)
            {
                makeEmpty();
                return;
            }
            if (useBackup && FindBackup())
                return;
            makeEmpty();
            PromptSelectionResult res = Application.DocumentManager.MdiActiveDocument.Editor.SelectAll();
            if (res.Status == PromptStatus.OK)
            {
                for (int n = 0; n < res.Value.Count; n++)
                {
                    string[] keys = EntityKeys(res.Value[n]);
                    for (int i = 0; i <= m_ListUbound; i++)
                    {
                        if (keys[i] != "")
                        {
                            ObjectDatas data = NewData(i, keys[i]);
                            add2HashTable(ref arrTable[i], keys[i], ref data);
                        }
                    }
                }
                res.Value.Dispose();
            }
            for (int i = 0; i <= m_ListUbound; i++)
            {
                // Line types, colors and line weights put the special names first.
                if (i == 2 | i == 6 | i == 7)
                    DelDupAndSortForColLtLw(ref arrTable[i], ref arrObjList[i]);
                else
                    DelDupAndSort(ref arrTable[i], ref arrObjList[i]);
            }
            CreateBackup();
            CurrentSS_VBA();
        }

        /// <summary>
        /// Shows the pickfirst set: its count, and each of its values selected in the lists; a
        /// value not listed yet is added.
        /// </summary>
        public void CurrentSS_VBA()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;
            PromptSelectionResult res = doc.Editor.SelectImplied();
            if (res.Status != PromptStatus.OK)
            {
                TextBlock1.Text = FromZRX.LoadRes(154u, "Object selected: 0 found");
                clearAllSelectedInListBox();
                return;
            }
            SelectionSet ss = res.Value;
            clearAllSelectedInListBox();
            ListBox[] boxes = ListBoxes();
            for (int n = 0; n < ss.Count; n++)
            {
                string[] keys = EntityKeys(ss[n]);
                for (int i = 0; i <= m_ListUbound; i++)
                {
                    if (keys[i] == "")
                        continue;
                    if (!arrTable[i].Contains(keys[i]))
                        Append2List(keys[i], NewData(i, keys[i]), i);
                    ObjectDatas data = (ObjectDatas)arrTable[i][keys[i]];
                    if (!data.IsSelected)
                    {
                        data.IsSelected = true;
                        boxes[i].SelectedItems.Add(data);
                    }
                }
            }
            TextBlock1.Text = FromZRX.LoadRes(155u, "Object selected: ") + " " + Conversions.ToString(ss.Count) + " " + FromZRX.LoadRes(156u, " found");
            ss.Dispose();
        }

        /// <summary>
        /// Selects the drawing objects the list selections describe: an object is taken when one
        /// of its values is selected and, in every list where something is selected, its value is.
        /// </summary>
        public void Select_Items()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;
            ListBox[] boxes = ListBoxes();
            List<HashSet<string>> chosen = new List<HashSet<string>>();
            for (int i = 0; i <= m_ListUbound; i++)
            {
                HashSet<string> set = new HashSet<string>();
                foreach (var item in arrObjList[i])
                    item.IsSelected = false;
                foreach (ObjectDatas item in boxes[i].SelectedItems)
                {
                    item.IsSelected = true;
                    set.Add(DataKey(i, item));
                }
                chosen.Add(set);
            }
            List<object> found = new List<object>();
            Editor aced = doc.Editor;
            using (doc.LockDocument())
            {
                PromptSelectionResult res = aced.SelectAll();
                if (res.Status == PromptStatus.OK)
                {
                    for (int n = 0; n < res.Value.Count; n++)
                    {
                        string[] keys = EntityKeys(res.Value[n]);
                        bool any = false;
                        bool all = true;
                        for (int i = 0; i <= m_ListUbound; i++)
                        {
                            if (keys[i] == "" | chosen[i].Count == 0)
                                continue;
                            if (chosen[i].Contains(keys[i]))
                                any = true;
                            else
                                all = false;
                        }
                        if (any & all)
                            found.Add(res.Value[n]);
                    }
                    res.Value.Dispose();
                }
                aced.SetImpliedSelection(found.Count == 0 ? null : new SelectionSet(found));
                aced.UpdateScreen();
            }
            if (found.Count == 0)
                TextBlock1.Text = FromZRX.LoadRes(154u, "Object selected: 0 found");
            else
                TextBlock1.Text = FromZRX.LoadRes(155u, "Object selected: ") + " " + Conversions.ToString(found.Count) + " " + FromZRX.LoadRes(156u, " found");
        }

        private static string DataKey(int idx, ObjectDatas data)
        {
            switch (idx)
            {
                case 0: return data.TypeValue;
                case 1: return data.LayerValue;
                case 2: return data.LineTypeValue;
                case 3: return data.BlockNameValue;
                case 4: return data.ImageNameValue;
                case 5: return data.XrefNameValue;
                case 6: return data.ColorValue;
                default: return data.LineWeightValue;
            }
        }

        private ObjectDatas NewData(int idx, string key)
        {
            ObjectDatas data = new ObjectDatas();
            switch (idx)
            {
                case 0: data.TypeValue = key; break;
                case 1: data.LayerValue = key; break;
                case 2: data.LineTypeValue = key; break;
                case 3: data.BlockNameValue = key; break;
                case 4: data.ImageNameValue = key; break;
                case 5: data.XrefNameValue = key; break;
                case 6: data.ColorValue = key; break;
                default:
                    data.LineWeightValue = key;
                    data.LineWeightImage = m_LwImage[key];
                    break;
            }
            return data;
        }

        /// <summary>Width of the line weight picture for each shown line weight.</summary>
        private Dictionary<string, string> m_LwImage = new Dictionary<string, string>();

        /// <summary>
        /// The object's value for each list, in arrObjList order; "" where it has none.
        /// </summary>
        private string[] EntityKeys(object ent)
        {
            string[] keys = new string[m_ListUbound + 1];
            string objName = EntProp(ent, "ObjectName");
            string name = EntProp(ent, "Name");
            string type = objName;
            keys[3] = "";
            keys[4] = "";
            keys[5] = "";
            if (objName == "AcDbBlockReference")
            {
                if (EntProp(ent, "Path") != "")
                {
                    type = FromZRX.LoadRes(177u, "External Reference");
                    keys[5] = name;
                }
                else
                {
                    type = FromZRX.LoadRes(178u, "Block Reference");
                    keys[3] = name;
                }
            }
            else if (objName == "AcDbMInsertBlock")
            {
                type = FromZRX.LoadRes(179u, "MInsert Block");
                keys[3] = name;
            }
            else
            {
                if (objName == "AcDbRasterImage")
                    keys[4] = name;
                objtype_change_Module.objtype_change(ref type);
            }
            keys[0] = type;
            keys[1] = EntProp(ent, "Layer");
            keys[2] = EntProp(ent, "Linetype");
            keys[6] = ColorName(EntProp(ent, "color"));
            string lw = EntProp(ent, "Lineweight");
            string image = "";
            keys[7] = lw == "" ? "" : getLWFromEnt2Disp(lw, ref image);
            if (keys[7] != "")
                m_LwImage[keys[7]] = image;
            return keys;
        }

        /// <summary>Color index as shown: 256 ByLayer, 0 ByBlock, 1-7 by name, others by number.</summary>
        private string ColorName(string index)
        {
            switch (index)
            {
                case "256": return "ByLayer";
                case "0": return "ByBlock";
                case "1": return FromZRX.LoadRes(221u, "Red");
                case "2": return FromZRX.LoadRes(222u, "Yellow");
                case "3": return FromZRX.LoadRes(223u, "Green");
                case "4": return FromZRX.LoadRes(224u, "Cyan");
                case "5": return FromZRX.LoadRes(225u, "Blue");
                case "6": return FromZRX.LoadRes(226u, "Magenta");
                case "7": return FromZRX.LoadRes(220u, "White");
                default: return index;
            }
        }

        /// <summary>A property of a drawing object as text; "" when the object has none.</summary>
        private static string EntProp(object ent, string name)
        {
            try
            {
                return Conversions.ToString(NewLateBinding.LateGet(ent, null, name, new object[0], null, null, null)) ?? "";
            }
            catch (MissingMemberException)
            {
                return "";
            }
        }
    }
}
