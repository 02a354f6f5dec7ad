/*
 * Wraps a native ZcDbTextEditorSelectionBase and forwards formatting queries and edits on the
 * current text selection to NativeMethods. Each instance member first calls CheckConditions and
 * then passes GetUnmanagedObject() to a native function. Setters and insert methods send the
 * returned status through Interop.Check, while getters return the native value directly. Boolean
 * styles are set by reading the current state and calling a native toggle only when it differs.
 * The static Min/Max properties read limits without needing an instance.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// This class provides a way to set the format of the selected text in an
    /// EvnoTec.ZaldeLix.DatabaseServices.DBText or EvnoTec.ZaldeLix.DatabaseServices.MText object.
    /// </summary>
    [Wrapper("ZcDbTextEditorSelectionBase")]
    public class TextEditorSelectionbase : DisposableWrapper
    {
        /// <summary>
        /// InsertImportedText casts these values numerically to
        /// ZcDbTextEditorSelectionBase.InsertTextType, so each member's number must match the
        /// native enum.
        /// </summary>
        public enum InsertTextType
        {
            /// <summary>
            /// A string of text in the current codepage with unicode extensions and format strings.
            /// </summary>
            UnicodeMTextFormat = 0,
            /// <summary>
            /// Multibyte text that can be mixed with unicode extensions.
            /// </summary>
            MTextFormat = 1,
            /// <summary>
            /// Null terminate RTF string
            /// </summary>
            RichTextFormat = 2,
            /// <summary>
            /// Unicode text with format strings.
            /// </summary>
            UnicodeDTextFormat = 3,
            /// <summary>
            /// Multibyte text with format strings.
            /// </summary>
            DTextFormat = 4,
            /// <summary>
            /// Unicode text wih no format strings.
            /// </summary>
            UnicodeTextFormat = 5,
            /// <summary>
            /// Standard multibyte text with no format strings.
            /// </summary>
            MultibyteTextFormat = 6,
        }
        /// <summary>
        /// FlowAlignment casts these values numerically to and from
        /// ZcDbTextEditorSelectionBase.FlowAlign, so the numbers here must match the native ones.
        /// </summary>
        public enum FlowAlign
        {
            /// <summary>
            /// Text next to manually entered option is aligned at their baseline.
            /// </summary>
            FlowBase = 0,
            /// <summary>
            /// Text next to manually entered option is aligned at their center.
            /// </summary>
            FlowCenter = 1,
            /// <summary>
            /// Text next to manually entered option is aligned at top.
            /// </summary>
            FlowTop = 2,
        }
        /// <summary>
        /// The char is marshalled as a two-byte unsigned value, one UTF-16 code unit.
        /// </summary>
        public unsafe void InputSpecialChar([MarshalAs(UnmanagedType.U2)] char ch)
        {
            CheckConditions();
            // The native status is cast to int for Interop.Check; the insert methods below follow
            // this same order of CheckConditions, then native call, then status check.
            Interop.Check((int)NativeMethods.TextEditorSelectionInputSpecialChar(GetUnmanagedObject(), ch));
        }
        public unsafe void InsertColumnBreak()
        {
            CheckConditions();
            Interop.Check((int)NativeMethods.TextEditorSelectionInsertColumnBreak(GetUnmanagedObject()));
        }
        /// <summary>
        /// Native code receives only the type and a pointer, with no length, so nothing but type
        /// and the bytes themselves describe the data.
        /// </summary>
        public unsafe void InsertImportedText(TextEditorSelectionbase.InsertTextType type, byte[] data)
        {
            CheckConditions();
            void* pData;
            // fixed pins the array so the garbage collector cannot move it while native code reads
            // it, and the pointer is valid only inside this block. For a null or zero-length array
            // the pointer is null.
            fixed (byte* pTemp = data)
            {
                pData = (void*)pTemp;
                Interop.Check((int)NativeMethods.TextEditorSelectionInsertImportedText(GetUnmanagedObject(), (ZcDbTextEditorSelectionBase.InsertTextType)type, pData));
            }
        }
        public unsafe void InsertSymbol([MarshalAs(UnmanagedType.U2)] char ch, int langId)
        {
            CheckConditions();
            // langId is cast straight to Charset with no range check; Language uses the same
            // conversion.
            Interop.Check((int)NativeMethods.TextEditorSelectionInsertSymbol(GetUnmanagedObject(), ch, (Charset)langId));
        }
        /// <summary>
        /// These statics query native limits on every read and need neither an instance nor
        /// CheckConditions. None of the setters here compare values against them.
        /// </summary>
        public static double MaxWidthScale
        {
            get { return NativeMethods.TextEditorSelectionMaxWidthScale(); }
        }
        public static double MinWidthScale
        {
            get { return NativeMethods.TextEditorSelectionMinWidthScale(); }
        }
        public static double MaxTrackingFactor
        {
            get { return NativeMethods.TextEditorSelectionMaxTrackingFactor(); }
        }
        public static double MinTrackingFactor
        {
            get { return NativeMethods.TextEditorSelectionMinTrackingFactor(); }
        }
        public static double MaxObliqueAngle
        {
            get { return NativeMethods.TextEditorSelectionMaxObliqueAngle(); }
        }
        public static double MinObliqueAngle
        {
            get { return NativeMethods.TextEditorSelectionMinObliqueAngle(); }
        }
        public unsafe TextEditorSelectionbase.FlowAlign FlowAlignment
        {
            get
            {
                CheckConditions();
                // The native enum is cast back to FlowAlign by number; only the setter checks a
                // native status.
                return (TextEditorSelectionbase.FlowAlign)NativeMethods.TextEditorSelectionFlowAlign(GetUnmanagedObject());
            }
            set
            {
                CheckConditions();
                Interop.Check((int)NativeMethods.TextEditorSelectionSetFlowAlign(GetUnmanagedObject(), (ZcDbTextEditorSelectionBase.FlowAlign)value));
            }
        }
        public unsafe double WidthScale
        {
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionWidthScale(GetUnmanagedObject());
            }
            set
            {
                CheckConditions();
                Interop.Check((int)NativeMethods.TextEditorSelectionSetWidthScale(GetUnmanagedObject(), value));
            }
        }
        public unsafe double TrackingFactor
        {
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionTrackingFactor(GetUnmanagedObject());
            }
            set
            {
                CheckConditions();
                Interop.Check((int)NativeMethods.TextEditorSelectionSetTrackingFactor(GetUnmanagedObject(), value));
            }
        }
        public unsafe double ObliqueAngle
        {
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionObliqueAngle(GetUnmanagedObject());
            }
            set
            {
                CheckConditions();
                Interop.Check((int)NativeMethods.TextEditorSelectionSetObliqueAngle(GetUnmanagedObject(), value));
            }
        }
        /// <summary>
        /// Native code offers only a toggle, so the setter reads the current state and toggles only
        /// when it differs. If strikethrough is on, setting true makes no change call and setting
        /// false makes one toggle call. Overline, Underline, Italic and Bold follow the same
        /// pattern.
        /// </summary>
        public unsafe bool Strikethrough
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionIsStrikethrough(GetUnmanagedObject());
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                CheckConditions();
                // The comparison is what keeps the setter idempotent; toggling unconditionally
                // would flip a state that already matches.
                if (value != NativeMethods.TextEditorSelectionIsStrikethrough(GetUnmanagedObject()))
                {
                    Interop.Check((int)NativeMethods.TextEditorSelectionToggleStrikethrough(GetUnmanagedObject()));
                }
            }
        }
        public unsafe bool Overline
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionIsOverline(GetUnmanagedObject());
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                CheckConditions();
                if (value != NativeMethods.TextEditorSelectionIsOverline(GetUnmanagedObject()))
                {
                    Interop.Check((int)NativeMethods.TextEditorSelectionToggleOverline(GetUnmanagedObject()));
                }
            }
        }
        public unsafe bool Underline
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionIsUnderline(GetUnmanagedObject());
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                CheckConditions();
                if (value != NativeMethods.TextEditorSelectionIsUnderline(GetUnmanagedObject()))
                {
                    Interop.Check((int)NativeMethods.TextEditorSelectionToggleUnderline(GetUnmanagedObject()));
                }
            }
        }
        public EvnoTec.ZaldeLix.Colors.Color Color
        {
            get
            {
                unsafe
                {
                    CheckConditions();
                    bool bRelease = false;

                    // Allocates a 64-byte native block for the native call to fill; cleanup passes
                    // the same size to OperatorDelete.
                    ZcCmColor* pColor = (ZcCmColor*)NativeMethods.OperatorNew(64);
                    try
                    {
                        // If the allocation returned null, the native call is skipped and the
                        // Color wraps a null pointer.
                        ZcCmColor* pRetValue = pColor != null ? NativeMethods.TextEditorSelectionColor(GetUnmanagedObject(), pColor) : null;
                        // Because this is set only after the native call returns, the finally
                        // block frees the block only when TextEditorSelectionColor threw.
                        // Otherwise the block is not freed here, and the new Color wraps pRetValue
                        // with autoDelete true.
                        bRelease = true;
                        return new EvnoTec.ZaldeLix.Colors.Color(new IntPtr(pRetValue), true);
                    }
                    finally
                    {
                        if (!bRelease)
                            NativeMethods.OperatorDelete(pColor, 64);
                    }
                }
            }
            set
            {
                unsafe
                {
                    CheckConditions();
                    // The new color goes to native code as value's own native pointer, and the
                    // result status is checked.
                    Interop.Check((int)NativeMethods.TextEditorSelectionSetColor(GetUnmanagedObject(), value.GetUnmanagedObject()));
                }
            }
        }
        public unsafe double Height
        {
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionHeight(GetUnmanagedObject());
            }
            set
            {
                CheckConditions();
                Interop.Check((int)NativeMethods.TextEditorSelectionSetHeight(GetUnmanagedObject(), value));
            }
        }
        public unsafe bool Italic
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionIsItalic(GetUnmanagedObject());
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                CheckConditions();
                if (value != NativeMethods.TextEditorSelectionIsItalic(GetUnmanagedObject()))
                {
                    Interop.Check((int)NativeMethods.TextEditorSelectionToggleItalic(GetUnmanagedObject()));
                }
            }
        }
        public unsafe bool Bold
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                CheckConditions();
                return NativeMethods.TextEditorSelectionIsBold(GetUnmanagedObject());
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                CheckConditions();
                if (value != NativeMethods.TextEditorSelectionIsBold(GetUnmanagedObject()))
                {
                    Interop.Check((int)NativeMethods.TextEditorSelectionToggleBold(GetUnmanagedObject()));
                }
            }
        }
        /// <summary>
        /// The native Charset is exposed as an int: the getter casts it to int and the setter casts
        /// the int to Charset.
        /// </summary>
        public unsafe int Language
        {
            get
            {
                CheckConditions();
                return (int)NativeMethods.TextEditorSelectionLanguage(GetUnmanagedObject());
            }
            set
            {
                CheckConditions();
                Interop.Check((int)NativeMethods.TextEditorSelectionSetLanguage(GetUnmanagedObject(), (Charset)value));
            }
        }
        /// <summary>
        /// With this empty override, the class deletes no native object through this hook.
        /// </summary>
        protected override void DeleteUnmanagedObject()
        {
        }
        /// <summary>
        /// Reinterprets the base handle as a ZcDbTextEditorSelectionBase pointer for the
        /// NativeMethods calls.
        /// </summary>
        internal unsafe ZcDbTextEditorSelectionBase* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            else
                return (ZcDbTextEditorSelectionBase*)this.UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// Being internal, only code in this assembly can create these wrappers; the pointer and
        /// autoDelete go to DisposableWrapper unchanged.
        /// </summary>
        internal TextEditorSelectionbase(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        /// <summary>
        /// Empty here, so every call proceeds; a subclass override runs before each instance
        /// member's native call and can stop it by throwing.
        /// </summary>
        internal virtual void CheckConditions()
        {
        }
    }
}
