using System.Windows;
using System.Windows.Media;

namespace ZwRibbonBase
{
    /// <summary>
    /// Shared state of the ribbon and customization panels.
    /// </summary>
    public class ZwWpfHelp
    {
        public static CWpfMessageCenter m_MsgCenter = new CWpfMessageCenter();
        public static ZwResourceCenter m_ResCenter = new ZwResourceCenter();
        /// <summary>
        /// Counter appended to the default name of each new command.
        /// </summary>
        public static int G_Num = 1;

        /// <summary>
        /// First visual descendant of type T, depth first; null when there is none.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child is T)
                {
                    return (T)child;
                }
                T found = FindVisualChild<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
