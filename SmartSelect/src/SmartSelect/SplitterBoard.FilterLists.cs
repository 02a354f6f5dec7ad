using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using EvnoTec.ZaldeLix.ApplicationServices;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.EditorInput;
using Application = EvnoTec.ZaldeLix.ApplicationServices.Application;
namespace SmartSelect
{
    /// <summary>
    /// Filling the eight filter lists from the drawing, and the selection they make through a
    /// selection filter. Drawing objects are read late-bound by their properties (ObjectName,
    /// Layer, Linetype, color, Lineweight, Name, Path).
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

        /// <summary>Group code of each list's values in the selection filter, in arrObjList order.</summary>
        private static readonly short[] s_FilterCode = { 100, 8, 6, 2, 2, 2, 62, 370 };

        /// <summary>
        /// Selects the drawing objects the list selections describe. The chosen values of each list
        /// make one OR group of the selection filter (Select_Filter), text values escaped; the host
        /// takes the objects that pass every group, that is whose value is chosen in every list where
        /// something is chosen. Nothing chosen selects nothing.
        /// </summary>
        public void Select_Items()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
                return;
            ListBox[] boxes = ListBoxes();
            List<TypedValue> filter = new List<TypedValue>();
            for (int i = 0; i <= m_ListUbound; i++)
            {
                object[] values = null;
                foreach (var item in arrObjList[i])
                    item.IsSelected = false;
                foreach (ObjectDatas item in boxes[i].SelectedItems)
                {
                    item.IsSelected = true;
                    values = (object[])Utils.CopyArray(values, new object[values == null ? 1 : values.Length + 1]);
                    values[values.Length - 1] = FilterValue(i, DataKey(i, item));
                }
                if (Not_Null_Module.Not_Null(ref values) == 0)
                    continue;
                // Block and external references share a class name, so a value may come twice.
                object list_items = values;
                list_items = Others_Module.deldup(ref list_items);
                list_items = Others_Module.sort_arr(ref list_items);
                short code = s_FilterCode[i];
                short[] sub_FilterType = null;
                object[] sub_FilterData = null;
                Select_Filter_Module.Select_Filter(ref list_items, ref code, ref sub_FilterType, ref sub_FilterData);
                for (int k = 0; k < sub_FilterType.Length; k++)
                    filter.Add(new TypedValue(sub_FilterType[k], sub_FilterData[k]));
            }
            SelectionSet found = null;
            Editor aced = doc.Editor;
            using (doc.LockDocument())
            {
                if (filter.Count != 0)
                {
                    PromptSelectionResult res = aced.SelectAll(new SelectionFilter(filter.ToArray()));
                    if (res.Status == PromptStatus.OK)
                        found = res.Value;
                }
                aced.SetImpliedSelection(found);
                aced.UpdateScreen();
            }
            if (found == null)
                TextBlock1.Text = FromZRX.LoadRes(154u, "Object selected: 0 found");
            else
                TextBlock1.Text = FromZRX.LoadRes(155u, "Object selected: ") + " " + Conversions.ToString(found.Count) + " " + FromZRX.LoadRes(156u, " found");
        }

        /// <summary>
        /// The filter value of a shown list value: the class name of a type, the color index, the
        /// line weight in hundredths of a millimetre (as EntityKeys read them); other names as shown.
        /// Text is escaped for the filter's wildcards.
        /// </summary>
        private object FilterValue(int idx, string key)
        {
            object value;
            if (!m_FilterValue[idx].TryGetValue(key, out value))
                value = key;
            string text = value as string;
            return text == null ? value : transSpecialString(text);
        }

        /// <summary>The value read from the drawing for each shown type, color and line weight.</summary>
        private Dictionary<string, object>[] m_FilterValue = Enumerable.Range(0, 8).Select(n => new Dictionary<string, object>()).ToArray();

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
            string color = EntProp(ent, "color");
            keys[6] = ColorName(color);
            string lw = EntProp(ent, "Lineweight");
            string image = "";
            keys[7] = lw == "" ? "" : getLWFromEnt2Disp(lw, ref image);
            if (keys[7] != "")
            {
                m_LwImage[keys[7]] = image;
                m_FilterValue[7][keys[7]] = Conversions.ToInteger(lw);
            }
            if (type != "")
                m_FilterValue[0][type] = objName;
            if (color != "")
                m_FilterValue[6][keys[6]] = Conversions.ToShort(color);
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
