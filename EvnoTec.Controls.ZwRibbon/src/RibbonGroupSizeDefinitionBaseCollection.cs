/*
 * Stores ribbon group size definitions in a WPF freezable collection that can be cloned and
 * frozen.
 */
using System.Windows;
using System.Windows.Controls;

namespace EvnoTec.Controls.ZwRibbon
{
    public class RibbonGroupSizeDefinitionBaseCollection : FreezableCollection<RibbonGroupSizeDefinitionBase>
    {
        /// <summary>
        /// Returns an empty instance of this subclass so that cloning produces this collection type
        /// rather than the base type.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new RibbonGroupSizeDefinitionBaseCollection();
        }
    }  
}
