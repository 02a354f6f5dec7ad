/*
 * Describes a custom object snap mode: local and global mode strings, tooltip text, a glyph, and
 * an optional bitmap and display string. Each value is set once in a constructor and exposed
 * through a read-only property. The native pointer comes from the DisposableWrapper base.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System.Drawing;
    using EvnoTec.ZaldeLix.GraphicsInterface;
    using EvnoTec.ZaldeLix.Runtime;

    public class CustomObjectSnapMode : DisposableWrapper
    {
        private string m_localMode;
        private string m_globalMode;
        private Glyph m_glyph;
        private string m_tooltip;
        private Bitmap m_bitmap;
        private string m_displayString;

        public CustomObjectSnapMode(string localModeString, string globalModeString, string toolTipText, Glyph glyph, Bitmap bitmap, string displayString)
        {
            this.m_localMode = localModeString;
            this.m_globalMode = globalModeString;
            this.m_glyph = glyph;
            this.m_tooltip = toolTipText;
            this.m_bitmap = bitmap;
            this.m_displayString = displayString;
        }

        /// <summary>
        /// This shorter constructor leaves Bitmap and DisplayString null.
        /// </summary>
        public CustomObjectSnapMode(string localModeString, string globalModeString, string toolTipText, Glyph glyph)
        {
            this.m_localMode = localModeString;
            this.m_globalMode = globalModeString;
            this.m_glyph = glyph;
            this.m_tooltip = toolTipText;
        }

        public string DisplayString =>
            this.m_displayString;

        public Bitmap Bitmap =>
            this.m_bitmap;

        public string ToolTipText =>
            this.m_tooltip;

        public Glyph Glyph =>
            this.m_glyph;

        public string GlobalModeString =>
            this.m_globalMode;

        public string LocalModeString =>
            this.m_localMode;

        /// <summary>
        /// Reinterprets the base wrapper's unmanaged pointer as a native snap-mode pointer, with no
        /// null check.
        /// </summary>
        internal unsafe ZcMgOsnapMode* GetUnmanagedObject() => 
            ((ZcMgOsnapMode*) base.UnmanagedObject.ToPointer());
    }
}
