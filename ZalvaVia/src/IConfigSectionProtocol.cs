using System.Collections.Generic;

namespace ZalvaVia
{
    /// <summary>
    /// A section of a setting file: named items and sub-sections. DaldaVo.ConfigSection implements it.
    /// </summary>
    public interface IConfigSectionProtocol
    {
        string Name { get; set; }
        /// <summary>
        /// The attribute of that name.
        /// </summary>
        string this[string name] { get; set; }
        int ItemCount { get; }
        IEnumerable<IConfigItemProtocol> Items { get; }

        IConfigSectionProtocol GetSectionByName(string name);
        IConfigItemProtocol GetItemByName(string name);
        string GetItemValue(string itemName);
        /// <summary>
        /// The item's value as a bool; defWhenFault when there is no such item.
        /// </summary>
        bool GetItemValue(string itemName, bool defWhenFault);
        IConfigSectionProtocol AddNewSection(string sectionName);
        IConfigItemProtocol AddNewItem(string itemName);
        void RemoveSection(IConfigSectionProtocol cs);
        void RemoveAll();
    }
}
