using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace ZwRibbonControls
{
    /// <summary>
    /// List of recent or open documents (ZwFileInfo items) of the application menu.
    /// </summary>
    public class ZwListBox4MenuRecent : ListBox
    {
        private int m_nOrder;
        private int m_nIcon = -1;

        /// <summary>
        /// 0 keeps the list order; 1 sorts by last access, newest first; 2 by size; 3 by type.
        /// </summary>
        public int OrderIndex
        {
            get { return m_nOrder; }
            set
            {
                m_nOrder = value;
                Items.SortDescriptions.Clear();
                if (value == 1)
                    Items.SortDescriptions.Add(new SortDescription("Information.LastAccessTime", ListSortDirection.Descending));
                else if (value == 2)
                    Items.SortDescriptions.Add(new SortDescription("Information.Length", ListSortDirection.Ascending));
                else if (value == 3)
                    Items.SortDescriptions.Add(new SortDescription("Information.Extension", ListSortDirection.Ascending));
            }
        }

        /// <summary>
        /// 0 small icons, 1 large icons, 2 small previews, 3 large previews, each beside the name.
        /// </summary>
        public int IconIndex
        {
            get { return m_nIcon; }
            set
            {
                if (m_nIcon == value)
                    return;
                m_nIcon = value;
                string[] sources = { "SmallIcon", "LargeIcon", "PreImage", "PreImage" };
                double[] sizes = { 16, 32, 64, 128 };
                int i = value < 0 || value > 3 ? 0 : value;

                FrameworkElementFactory image = new FrameworkElementFactory(typeof(Image));
                image.SetBinding(Image.SourceProperty, new Binding(sources[i]));
                image.SetValue(Image.WidthProperty, sizes[i]);
                image.SetValue(Image.HeightProperty, sizes[i]);
                FrameworkElementFactory text = new FrameworkElementFactory(typeof(TextBlock));
                text.SetBinding(TextBlock.TextProperty, new Binding("Name"));
                text.SetValue(TextBlock.VerticalAlignmentProperty, VerticalAlignment.Center);
                FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
                panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
                panel.AppendChild(image);
                panel.AppendChild(text);
                ItemTemplate = new DataTemplate { VisualTree = panel };
            }
        }

        /// <summary>
        /// True when the selected item is the one under the mouse.
        /// </summary>
        public bool IsItemSelected
        {
            get
            {
                ListBoxItem item = SelectedItem == null ? null : ItemContainerGenerator.ContainerFromItem(SelectedItem) as ListBoxItem;
                return item != null && item.IsMouseOver;
            }
        }
    }
}
