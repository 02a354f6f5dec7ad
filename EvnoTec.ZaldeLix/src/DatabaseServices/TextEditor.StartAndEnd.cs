using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    // Start and end of the text of an editor, a paragraph and a column (ITextEditorSelectable,
    // TextEditor.cs): new native locations, owned by the wrappers returned.
    public partial class TextEditor
    {
        public unsafe TextEditorLocation StartOfText => new TextEditorLocation((IntPtr)Module1.zcdbTextEditorStartOfText(GetUnmanagedObject()), true);
        public unsafe TextEditorLocation EndOfText => new TextEditorLocation((IntPtr)Module1.zcdbTextEditorEndOfText(GetUnmanagedObject()), true);
    }

    public partial class TextEditorParagraph
    {
        public unsafe TextEditorLocation StartOfText => new TextEditorLocation((IntPtr)Module1.zcdbTextEditorParagraphStartOfText(GetUnmanagedObject()), true);
        public unsafe TextEditorLocation EndOfText => new TextEditorLocation((IntPtr)Module1.zcdbTextEditorParagraphEndOfText(GetUnmanagedObject()), true);
    }

    public partial class TextEditorColumn
    {
        public unsafe TextEditorLocation StartOfText => new TextEditorLocation((IntPtr)Module1.zcdbTextEditorColumnStartOfText(GetUnmanagedObject()), true);
        public unsafe TextEditorLocation EndOfText => new TextEditorLocation((IntPtr)Module1.zcdbTextEditorColumnEndOfText(GetUnmanagedObject()), true);
    }
}
