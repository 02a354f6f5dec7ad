/*
 * Exposes a native multiline-text editor and its sub-objects to managed code as thin wrappers,
 * each storing a native pointer that its GetUnmanagedObject reinterprets as the matching native
 * type before instance calls. A TextEditor is opened on an MText through CreateTextEditor. Its
 * Wipeout and Columns properties build fresh non-owning wrappers over objects the native editor
 * returns, while the Columns indexer hands out owning TextEditorColumn wrappers. Getters return
 * native results directly, and most setters and commands hand the native status to Interop.Check.
 * TextEditorLocation, TextEditorParagraph and TextEditorColumn call native delete functions when
 * released, while the other wrappers leave DeleteUnmanagedObject empty; TextEditorParagraphTab and
 * TextEditorStack are plain managed holders with range-checked setters.
 */
using System;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using Zcad = global::ZcadTextEditor; // the native text editor functions (the native engine's)
    [Wrapper("ZcDbTextEditor")]
    unsafe public partial class TextEditor : DisposableWrapper, ITextEditorSelectable
    {
        /// <summary>
        /// 清除选择
        /// </summary>
        public void ClearSelection()
        {
            // The native status is passed to Interop.Check rather than returned, the same shape
            // SelectAll and MakeSelection use.
            Interop.Check(Zcad.zcdbTextEditorClearSelection(GetUnmanagedObject()));
        }

        /// <summary>
        /// 根据实体开始编辑
        /// </summary>
        /// <param name="mtext">文字实体</param>
        static public TextEditor CreateTextEditor(MText mtext)
        {
            // Asks the native side to open an editor on the given MText; the raw pointer is boxed
            // into an IntPtr so the DisposableWrapper base can store it.
            IntPtr ptr = new IntPtr((void*) Zcad.zcdbCreateTextEditor(mtext.GetUnmanagedObject()));
            // autoDelete is true, but DeleteUnmanagedObject in this class is empty, so releasing
            // the returned wrapper makes no native delete call from here.
            return new TextEditor(ptr, true);
        }

        /// <summary>
        /// 编辑器状态
        /// </summary>
        public enum ExitStatus
        {
            /// <summary>
            /// Members take the implicit values 0 and 1 in declaration order.
            /// </summary>
            ExitQuit,
            ExitSave
        }

        /// <summary>
        /// 搜索参数
        /// </summary>
        public enum TextFindFlags
        {
            /// <summary>
            /// Each member is a distinct bit so values can be combined with bitwise OR, e.g.
            /// MatchCase | WholeWord gives 0x3 and MatchCase | UseWildcards gives 0x11.
            /// </summary>
            MatchCase = 0x1,
            WholeWord = 0x2,
            HalfFullForm = 0x4,
            IgnoreAccent = 0x8, // 忽略文字中的口音标符
            UseWildcards = 0x10
        }

        /// <summary>
        /// 物理选择的起始位置和结束位置
        /// </summary>
        /// <param name="start">起始位置</param>
        /// <param name="end">结束位置</param>
        public void MakeSelection(TextEditorLocation start, TextEditorLocation end)
        {
            // Both locations are read for their native pointers and passed in start, end order;
            // the TextEditorLocation wrappers keep ownership of those native objects after the
            // call.
            Interop.Check(Zcad.zcdbTextEditorMakeSelection(GetUnmanagedObject(), start.GetUnmanagedObject(), end.GetUnmanagedObject()));
        }

        /// <summary>
        /// 屏幕更新
        /// </summary>
        public void Redraw()
        {
            // Called without Interop.Check, so any native result is discarded here.
            Zcad.zcdbTextEditorRedraw(GetUnmanagedObject());
        }

        /// <summary>
        /// 选择所有文字
        /// </summary>
        public void SelectAll()
        {
            Interop.Check(Zcad.zcdbTextEditorSelectAll(GetUnmanagedObject()));
        }

        /// <summary>
        /// 获取或设置层叠文字的对齐方式
        /// </summary>
        public TextEditorSelectionbase.FlowAlign DefaultStackAlignment
        {
            get
            {
                // The native value is converted to the managed FlowAlign by a plain numeric cast,
                // so both enums must keep matching numeric values.
                return (TextEditorSelectionbase.FlowAlign) Zcad.zcdbTextEditorDefaultStackAlignment(GetUnmanagedObject());
            }
            set
            {
                // The setter casts back to the native FlowAlign the same way before the status
                // goes to Interop.Check.
                Interop.Check(Zcad.zcdbTextEditorSetDefaultStackAlignment(GetUnmanagedObject(),(ZcDbTextEditorSelectionBase.FlowAlign) value));
            }
        }

        /// <summary>
        /// 获取或设置层叠值
        /// </summary>
        public double DefaultStackScale
        {
            // Read and written straight through to the native editor; unlike
            // TextEditorStack.Scale, no range check is made on the managed side.
            get { return Zcad.zcdbTextEditorDefaultStackScale(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetDefaultStackScale(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 获取编辑器中堆叠文字的数量
        /// </summary>
        public int StackCount
        {
            get { return Zcad.zcdbTextEditorStackCount(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 是否是垂直TTF字体 (双向字体)
        /// </summary>
        public bool VerticalTTF
        {
            // VerticalTTF and VerticalSHX are read-only queries of the native editor with no
            // managed caching.
            get { return Zcad.zcdbTextEditorIsVerticalTTF(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 是否是垂直SHX字体  (双向字体)
        /// </summary>
        public bool VerticalSHX
        {
            get { return Zcad.zcdbTextEditorIsVerticalSHX(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 编辑器中文本上的字体数
        /// </summary>
        public int FontCount
        {
            get { return Zcad.zcdbTextEditorFontCount(GetUnmanagedObject()); }
        }

        /// <summary>
        /// Tab 是否用做分隔符
        /// </summary>
        public bool TabOnlyDelimiter
        {
            // The flag properties below share one shape: the getter returns the native bool and
            // the setter sends the new value and checks the returned status.
            get { return Zcad.zcdbTextEditorTabOnlyDelimiter(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetTabOnlyDelimiter(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 列表式编号是否为开
        /// </summary>
        public bool AutoListEnabled
        {
            get { return Zcad.zcdbTextEditorAutoListEnabled(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetAutoListEnabled(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 段落编号是否为开
        /// </summary>
        public bool NumberingEnabled
        {
            get { return Zcad.zcdbTextEditorNumberingEnabled(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetNumberingEnabled(GetUnmanagedObject(),value)); }
        }

        /// <summary>
        /// 获取或设置编移流编辑器中文本上的文本自动变成大写
        /// 文本会根据编辑体验不同而有所不同。（例如，使用大写的新行用户设置或编辑器会根据程序设置而自动变为大写。）
        /// </summary>
        public bool AutoCAPS
        {
            get { return Zcad.zcdbTextEditorAutoCAPS(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetAutoCAPS(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 文字高度
        /// 返回文字高度作为最大字符的高度，由字体溢出或下降产生
        /// </summary>
        public double ActualHeight
        {
            // Read-only value reported by the native editor; there is no setter, whereas
            // TextHeight and DefinedHeight can be written.
            get { return Zcad.zcdbTextEditorActualHeight(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 实际宽度，不包括用户鼠标空间
        /// </summary>
        public double ActualWidth
        {
            get { return Zcad.zcdbTextEditorActualWidth(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 获取或获取文字高度，此高度只应用于新创建的文字
        /// </summary>
        public double TextHeight
        {
            // TextHeight, DefinedHeight and DefinedWidth all send the value unchanged to the
            // native editor; no bounds are checked on the managed side.
            get { return Zcad.zcdbTextEditorTextHeight(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetTextHeight(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 定义矩形高度 仅仅编辑器中使用
        /// </summary>
        public double DefinedHeight
        {
            get { return Zcad.zcdbTextEditorDefinedHeight(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetDefinedHeight(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 定义矩形宽度 仅仅编辑器中使用
        /// </summary>
        public double DefinedWidth
        {
            get {return Zcad.zcdbTextEditorDefinedWidth(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetDefinedWidth(GetUnmanagedObject(),value));}
        }

        /// <summary>
        /// 文字对齐方式
        /// </summary>
        public AttachmentPoint Attachment
        {
            // AttachmentPoint is converted in both directions by numeric cast to and from the
            // native ZcDbMText.AttachmentPoint, so member values must line up.
            get { return (AttachmentPoint) Zcad.zcdbTextEditorGetAttachment(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetAttachment(GetUnmanagedObject(),(ZcDbMText.AttachmentPoint)value)); }
        }

        /// <summary>
        /// 获取编辑器中文字样式表上的条目数量
        /// </summary>
        public int StyleCount
        {
            // Number of entries in the editor's style table; IsAnnotativeStyle uses it as the
            // upper bound for the current style index.
            get { return Zcad.zcdbTextEditorStyleCount(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 获取光标所在处的文字样式x是否是注释性
        /// </summary>
        public bool IsAnnotativeStyle {
            get
            {
                // The current style index is fetched first and then compared against the live
                // style count in a second native call.
                int index = Zcad.zcdbTextEditorCurrentStyle(GetUnmanagedObject());
                // Only an index below the count reaches the annotative lookup; e.g. with 3 styles,
                // index 1 is looked up, while index 3 makes the getter return false.
                if (index < Zcad.zcdbTextEditorStyleCount(GetUnmanagedObject()))
                    return Zcad.zcdbTextEditorStyleAnnotative(GetUnmanagedObject(), index);
                return false;
            }
        }

        /// <summary>
        /// 获取当前编辑的 文字背景遮罩
        /// </summary>
        public TextEditorWipeout Wipeout
        {
            get
            {
                // A new wrapper is created on every read, so two reads yield two distinct managed
                // objects over whatever pointer the native editor returns.
                IntPtr ptr = new IntPtr((void*)Zcad.zcdbTextEditorWipeout(GetUnmanagedObject()));
                // autoDelete is false: this wrapper does not own the native wipeout, and
                // TextEditorWipeout.DeleteUnmanagedObject is empty as well.
                return new TextEditorWipeout(ptr,false);
            }
        }

        /// <summary>
        /// 获取当前编辑文字的分栏设置
        /// </summary>
        public TextEditorColumns Columns
        {
            get
            {
                // Same pattern as Wipeout: a fresh wrapper on each read over the pointer the
                // editor returns.
                IntPtr ptr = new IntPtr((void*)Zcad.zcdbTextEditorColumns(GetUnmanagedObject()));
                // Non-owning; releasing it leaves the editor's column settings in place on the
                // native side.
                return new TextEditorColumns(ptr, false);
            }
        }

        /// <summary>
        /// Empty override: releasing a TextEditor wrapper calls no native delete function, even
        /// when it was created with autoDelete true.
        /// </summary>
        protected override void DeleteUnmanagedObject()
        {
            //do nothing
        }

        /// <summary>
        /// Protected, so apart from derived classes the shown way to get an instance is
        /// CreateTextEditor.
        /// </summary>
        protected TextEditor(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Hides the base accessor with a typed one that reinterprets the stored UnmanagedObject
        /// handle as a ZcDbTextEditor pointer for the native calls of this class.
        /// </summary>
        internal new ZcDbTextEditor* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            // The handle is read fresh on each call, so the pointer is never cached in this class.
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditor*) ptr.ToPointer();
        }
    }

    /// <summary>
    /// Wraps a native editor location consumed by TextEditor.MakeSelection and
    /// TextEditorCursor.Location; unlike the editor wrapper it owns its native object.
    /// </summary>
    [Wrapper("ZcDbTextEditorLocation")]
    unsafe public class TextEditorLocation : DisposableWrapper
    {
        protected override void DeleteUnmanagedObject()
        {
            // Releasing this wrapper calls the native location delete function on the stored
            // pointer.
            Zcad.zcdbTextEditorDeleteLoaction(GetUnmanagedObject());
        }

        internal new ZcDbTextEditorLocation* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditorLocation*)ptr.ToPointer();
        }

        /// <summary>
        /// Internal constructor, so instances are created only by code inside this assembly, which
        /// also chooses the autoDelete flag.
        /// </summary>
        internal TextEditorLocation(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

    /// <summary>
    /// 段落式排版
    /// </summary>
    unsafe public partial class TextEditorParagraph : DisposableWrapper, ITextEditorSelectable
    {
        /// <summary>
        /// 段落编号继续编号
        /// </summary>
        public void ContinueNumbering()
        {
            // ContinueNumbering and RestartNumbering are parameterless commands whose native
            // status goes to Interop.Check.
            Interop.Check(Zcad.zcdbTextEditorParaContinueNumbering(GetUnmanagedObject()));
        }

        /// <summary>
        /// 段落编号重新开始编号
        /// </summary>
        public void RestartNumbering()
        {
            Interop.Check(Zcad.zcdbTextEditorParaRestartNumbering(GetUnmanagedObject()));
        }

        /// <summary>
        /// 获取最大间距值（多倍） 需要有选择集才有用
        /// </summary>
        public double MaxSpacingValue
        {
            // The spacing and factor getters that follow are read-only, return the native value
            // directly and do not pass through Interop.Check.
            get { return Zcad.zcdbTextEditorParaMaxSpacingValue(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 获取最小间距值（多倍） 需要有选择集才有用
        /// </summary>
        public double MinSpacingValue
        {
            get { return Zcad.zcdbTextEditorParaMinSpacingValue(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 获取最大间距（多倍行距） 需要有选择集才有用
        /// </summary>
        public double MaxLineSpacingFactor
        {
            get { return Zcad.zcdbTextEditorParaMaxLineSpacingFactor(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 获取最小间距（多倍行距） 需要有选择集才有用
        /// </summary>
        public double MinLineSpacingFactor
        {
            get {return Zcad.zcdbTextEditorParaMinLineSpacingFactor(GetUnmanagedObject());}
        }

        /// <summary>
        /// 获取自定义缩进数量 需要有选择集才有用
        /// </summary>
        public int TabsCount
        {
            get { return Zcad.zcdbTextEditorParaTabsCount(GetUnmanagedObject()); }
        }

        /// <summary>
        /// 段落类型
        /// </summary>
        public NumberingType ParaNumberingType
        {
            // NumberingType is cast by number to the native ZcDbTextEditorParagraph.NumberingType
            // and back, so the declaration order below fixes the values sent.
            get { return (NumberingType) Zcad.zcdbTextEditorGetParaNumberingType(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetParaNumberingType(GetUnmanagedObject(),(ZcDbTextEditorParagraph.NumberingType) value)); }
        }

        /// <summary>
        /// 获取或设置段落段后距
        /// </summary>
        public double SpaceAfter
        {
            // Spacing and indent setters send the value unchanged to the native paragraph and
            // check only the returned status.
            get { return Zcad.zcdbTextEditorSpaceAfter(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetSpaceAfter(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 获取或设置段落段前距
        /// </summary>
        public double SpaceBefore
        {
            get { return Zcad.zcdbTextEditorSpaceBefore(GetUnmanagedObject()); }
            set { Interop.Check(Zcad.zcdbTextEditorSetSpaceBefore(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 获取或设置段落行间距
        /// </summary>
        public double LineSpaceFactor
        {
            get { return Zcad.zcdbTextEditorLineSpaceFactor(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetLineSpaceFactor(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 获取或设置段落行间距样式
        /// </summary>
        public LineSpacingStyle LineSpaceStyle
        {
            // LineSpacingStyle is converted by numeric cast in both directions, like
            // NumberingType.
            get { return (LineSpacingStyle) Zcad.zcdbTextEditorLineSpaceStyle(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetLineSpaceStyle(GetUnmanagedObject(), (ZcDbTextEditorParagraph.LineSpacingStyle) value)); }
        }

        /// <summary>
        /// 获取或设置段落右缩进
        /// </summary>
        public double RightIndent
        {
            get { return Zcad.zcdbTextEditorRightIndent(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetRightIndent(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 获取或设置段落左缩进
        /// </summary>
        public double LeftIndent
        {
            get { return Zcad.zcdbTextEditorLeftIndent(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetLeftIndent(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 获取或设置段落首行缩进
        /// </summary>
        public double FirstIndent
        {
            get { return Zcad.zcdbTextEditorFirstIndent(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetFirstIndent(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 段落对齐方式
        /// </summary>
        public AlignmentType Alignment
        {
            get { return (AlignmentType) Zcad.zcdbTextEditorGetAlignment(GetUnmanagedObject());}
            // This setter is not passed to Interop.Check, unlike the other setters of this class,
            // so its native result is not examined here.
            set { Zcad.zcdbTextEditorSetAlignment(GetUnmanagedObject(), (ZcDbTextEditorParagraph.AlignmentType) value); }
        }

        /// <summary>
        /// 编号类型 控制临近段落的编号外观
        /// </summary>
        public enum NumberingType
        {
            /// <summary>
            /// Off is 0 and LetterUpperWide is 7; inserting a member would shift every later value
            /// passed to the native side.
            /// </summary>
            Off,            // 关
            Bullet,         // 项目符号
            Number,         // 数字
            LetterLower,    // 小写字母
            LetterUpper,    // 大写字母
            NumerWide,      // 全角数字
            LetterLowerWide,// 全角小写字母
            LetterUpperWide // 全角大写字母
        }

        /// <summary>
        /// 垂直行间距
        /// </summary>
        public enum LineSpacingStyle
        {
            /// <summary>
            /// Values 0 to 3 in declaration order, cast to the native line spacing style by number.
            /// </summary>
            LineSpacingDefault,
            LineSpacingExactly, // 指定一个行距确切的值
            LineSpacingAtLeast, // 指定至少，行距与系统行距一样小或者更小, 大于的，按照正常游街走
            LineSpacingMultiple // 指定了与单行行距成倍数的行距走
        }

        /// <summary>
        /// 控制文字水平对齐方式
        /// </summary>
        public enum AlignmentType
        {
            /// <summary>
            /// Values 0 to 5 in declaration order, cast to the native alignment type by number in
            /// Alignment.
            /// </summary>
            AlignmentDefault,   // 默认
            AlignmentLeft,      // 左对齐
            AlignmentCenter,    // 中对齐
            AlignmentRight,     // 右对齐
            AlignmentJustify,   // 两端对齐
            AlignmentDistribute // 分散对齐
        }

        protected override void DeleteUnmanagedObject()
        {
            // Releasing a paragraph wrapper calls the native paragraph delete, so unlike the
            // editor wrapper it owns its native object.
            Zcad.zcdbTextEditorParaDelete(GetUnmanagedObject());
        }

        internal new ZcDbTextEditorParagraph* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditorParagraph*)ptr.ToPointer();
        }

        /// <summary>
        /// Internal constructor; ownership follows the autoDelete flag passed by the creating code.
        /// </summary>
        internal TextEditorParagraph(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

    /// <summary>
    /// 控制排版的时候，此值控制自定义制表位的属性
    /// </summary>
    public class TextEditorParagraphTab
    {
        /// <summary>
        /// Kept within 0 to 2000 inclusive by the Offset setter; Init starts it at 0.
        /// </summary>
        private double m_offset;
        /// <summary>
        /// Not set by Init, so it keeps the default char '\0' until assigned.
        /// </summary>
        private char m_decimalChar;
        /// <summary>
        /// Starts as LeftTab through Init.
        /// </summary>
        private ParagraphTabType m_type;

        /// <summary>
        /// A new tab starts with Offset 0, Type LeftTab and DecimalChar '\0'.
        /// </summary>
        public TextEditorParagraphTab()
        {
            Init();
        }

        // 自定义制表位类型
        public enum ParagraphTabType
        {
            /// <summary>
            /// Values 0 to 3 in declaration order.
            /// </summary>
            LeftTab,
            CenterTab,
            RightTab,
            DecimalTab
        }

        public ParagraphTabType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public double Offset
        {
            get { return m_offset; }
            set
            {
                // Both bounds are inclusive: 0 and 2000 are accepted, while -0.5 or 2000.1 throw
                // InvalidOperationException and leave the previous offset in place.
                if (value < 0 || value > 2000)
                    throw new InvalidOperationException();
                m_offset = value;
            }
        }

        public char DecimalChar
        {
            get { return m_decimalChar;}
            set { m_decimalChar = value;}
        }

        /// <summary>
        /// Writes fields directly, so the Offset range check is not involved.
        /// </summary>
        void Init()
        {
            m_offset = 0;
            m_type = ParagraphTabType.LeftTab;
        }
    }

    /// <summary>
    /// 通过在即将要修改的区域放置不透明或者不透明遮罩实现。这里遮罩效果跟原本编辑器应用的不同，因为可以边边角角的
    /// </summary>
    [Wrapper("ZcDbTextEditorWipeout")]
    unsafe public class TextEditorWipeout : DisposableWrapper
    {
        /// <summary>
        /// wipeout颜色
        /// </summary>
        public Color BackgroundFillColor
        {
            get
            {
                // Allocates native storage for a color object through the native allocator; the
                // same size is given to the native delete on the failure path.
                ZcCmColor* pColor = (ZcCmColor*) Zcad.@new(0x40); // new ZcCmColor
                // bDone becomes true only after the native fill call has returned, telling the
                // finally block whether the buffer still needs freeing.
                bool bDone = false;
                ZcCmColor* ptr;
                try
                {
                    // When allocation returned null the native call is skipped and ptr stays null.
                    if (pColor != null)
                        ptr = Zcad.zcdbTextEditorWipeoutBackgroundFillColor(GetUnmanagedObject(), pColor);
                    else
                        ptr = null;
                    bDone = true;
                }
                finally
                {
                    // Runs only when an exception left bDone false, so on the normal path the
                    // buffer is not freed here.
                    if (!bDone)
                    {
                        Zcad.delete(pColor,0x40);
                    }
                }
                // On success the returned pointer is wrapped with autoDelete true, handing
                // ownership to the Color wrapper; after a failed allocation the Color wraps a zero
                // pointer.
                IntPtr c = new IntPtr((void*) ptr);
                return new Color(c, true);
            }
        }

        /// <summary>
        /// 文字高度的多倍
        /// </summary>
        public double BackgroundScaleFactor
        {
            // MinBackgroundScaleFactor and MaxBackgroundScaleFactor report the native limits, but
            // this setter does not compare the value against them.
            get { return Zcad.zcdbTextEditorBackgroundScaleFactor(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetBackgroundScaleFactor(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 是否使用文字背景遮罩颜色
        /// </summary>
        public bool UseBackgroundColor
        {
            get { return Zcad.zcdbTextEditorUseBackgroundColor(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetUseBackgroundColor(GetUnmanagedObject(), value));}
        }

        /// <summary>
        /// 是否文字打开遮罩
        /// </summary>
        public bool BackgroundFillEnabled
        {
            get { return Zcad.zcdbTextEditorBackgroundFillEnabled(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorSetBackgroundFillEnabled(GetUnmanagedObject(),value));}
        }

        /// <summary>
        /// 获取文本遮罩最大值
        /// </summary>
        public static double MaxBackgroundScaleFactor
        {
            // Static: queried from the native side without any wipeout instance.
            get { return Zcad.zcdbTextEditorMaxBackgroundScaleFactor();}
        }

        /// <summary>
        /// 获取文本遮罩最小值
        /// </summary>
        public static double MinBackgroundScaleFactor
        {
            get { return Zcad.zcdbTextEditorMinBackgroundScaleFactor();}
        }

        /// <summary>
        /// Empty override, matching the non-owning wrappers created by TextEditor.Wipeout.
        /// </summary>
        protected override void DeleteUnmanagedObject()
        {
            //do nothing
        }

        internal new ZcDbTextEditorWipeout* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditorWipeout*)ptr.ToPointer();
        }

        internal TextEditorWipeout(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

    /// <summary>
    /// 文字编辑器的光标
    /// 每个编辑器光标代表一个插入点
    /// </summary>
    [Wrapper("ZcDbTextEditorCursor")]
    unsafe public class TextEditorCursor : TextEditorSelectionbase
    {
        /// <summary>
        /// Editor this cursor belongs to; set by the three-argument constructor and left null by
        /// the two-argument one.
        /// </summary>
        internal TextEditor m_pEditor;

        /// <summary>
        /// 光标位置 选择设置
        /// </summary>
        public TextEditorLocation Location
        {
            // Setter only, so the location can be assigned but not read back through this wrapper.
            set
            {
                // Runs the CheckConditions hook before touching native state; in this class the
                // hook is empty.
                CheckConditions();
                // A null value throws NullReferenceException when its pointer is read; the
                // location wrapper keeps ownership of its native object.
                Interop.Check(Zcad.zcdbTextEditorCursorSetLocation(GetUnmanagedObject(), value.GetUnmanagedObject()));
            }
        }

        protected override void DeleteUnmanagedObject()
        {
            //do nothing
        }

        internal new ZcDbTextEditorCursor* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditorCursor*)ptr.ToPointer();
        }

        internal TextEditorCursor(IntPtr unmanagedPointer, bool autoDelete, TextEditor pEditor) : base(unmanagedPointer, autoDelete)
        {
            // The flag is cleared only after the editor reference is stored; if anything before
            // that throws, the finally block disposes the half-built wrapper so its handle is
            // released.
            bool bNeedDispose = true;
            try{
                m_pEditor = pEditor;
                bNeedDispose = false;
            }
            finally
            {
                if (bNeedDispose)
                    Dispose(true);
            }
        }

        /// <summary>
        /// Leaves m_pEditor null.
        /// </summary>
        internal TextEditorCursor(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        /// <summary>
        /// Empty override, so Location and the other callers run no precondition in this class.
        /// </summary>
        internal override void CheckConditions()
        {
        }
    }

    /// <summary>
    /// 文字编辑器物理选择 物理是起始位置和结束位置表示
    /// </summary>
    [Wrapper("ZcDbTextEditorSelection")]
    unsafe public class TextEditorSelection : TextEditorSelectionbase
    {
        /// <summary>
        /// Editor this selection belongs to; only the three-argument constructor sets it.
        /// </summary>
        internal TextEditor m_pEditor;

        /// <summary>
        /// 判断指定的language/codepage组合是否被现有编辑器的内容支持
        /// </summary>
        public bool CanSupportLanguage(int charset)
        {
            // The int is cast to the native Charset enum without a range check, so any integer
            // reaches the native call.
            CheckConditions();
            return Zcad.zcdbTextEditorCanSupportLanguage(GetUnmanagedObject(),(Charset)charset);
        }

        /// <summary>
        /// 改变选择中小写字母的大小写
        /// </summary>
        public bool ChangeToLowercase()
        {
            CheckConditions();
            // Returns the native bool directly instead of passing a status to Interop.Check, as
            // ChangeToUppercase does.
            return Zcad.zcdbTextEditorChangeToLowercase(GetUnmanagedObject());
        }

        /// <summary>
        /// 选择中字母大写
        /// </summary>
        public bool ChangeToUppercase()
        {
            CheckConditions();
            return Zcad.zcdbTextEditorChangeToUppercase(GetUnmanagedObject());
        }

        /// <summary>
        /// 组合段落
        /// </summary>
        public void CombineParagraphs()
        {
            // The void commands below share one shape: run CheckConditions, call the native
            // function, hand the status to Interop.Check.
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorCombineParagraphs(GetUnmanagedObject()));
        }

        /// <summary>
        /// 转换为纯文本，删除所有字符、段落的格式
        /// </summary>
        public void ConvertToPlainText()
        {
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorConvertToPlainText(GetUnmanagedObject()));
        }

        /// <summary>
        /// 移除所有格式，恢复默认状态
        /// </summary>
        public void RemoveAllFormatting()
        {
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorRemoveAllFormatting(GetUnmanagedObject()));
        }

        /// <summary>
        /// 移除指定选择集字符、字段、层叠文字格式
        /// </summary>
        public void RemoveCharacterFormatting()
        {
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorRemoveCharacterFormatting(GetUnmanagedObject()));
        }

        /// <summary>
        /// 移除段落字段 删除字段中的段落格式
        /// </summary>
        public void RemoveParagraphFormatting()
        {
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorRemoveParagraphFormatting(GetUnmanagedObject()));
        }

        /// <summary>
        /// 生成堆叠文本
        /// </summary>
        public void Stack()
        {
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorStack(GetUnmanagedObject()));
        }

        /// <summary>
        /// 取消文本的堆叠
        /// </summary>
        public void UnStack()
        {
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorUnStack(GetUnmanagedObject()));
        }

        /// <summary>
        /// 更新字段中的文字  包括MLeader实体中的字段
        /// </summary>
        public void UpdateField()
        {
            CheckConditions();
            Interop.Check(Zcad.zcdbTextEditorUpdateField(GetUnmanagedObject()));
        }

        /// <summary>
        /// 字段对象
        /// </summary>
        public Field FieldObject
        {
            get
            {
                // The native field pointer is wrapped with autoDelete false, so the field stays
                // owned by the native side.
                IntPtr ptr = new IntPtr((void*) Zcad.zcdbTextEditorGetFieldObject(GetUnmanagedObject()));
                // The explicit cast throws InvalidCastException if the object RXObject.Create
                // returns is not a Field.
                return (Field) RXObject.Create(ptr, false);
            }
        }

        /// <summary>
        /// 一个字段是否被选择
        /// </summary>
        public bool SingleFieldSelected
        {
            // SingleFieldSelected, SingleStackSelected and CanChangeCase skip CheckConditions,
            // unlike CanStack and CanUnStack.
            get {return Zcad.zcdbTextEditorSingleFieldSelected(GetUnmanagedObject());}
        }

        /// <summary>
        /// 一个堆叠是否文字被选择
        /// </summary>
        public bool SingleStackSelected
        {
            get { return Zcad.zcdbTextEditorSingleStackSelected(GetUnmanagedObject());}
        }

        /// <summary>
        /// 选择中是否存在字母可以修改大小
        /// </summary>
        public bool CanChangeCase
        {
            get { return Zcad.zcdbTextEditorCanChangeCase(GetUnmanagedObject());}
        }

        /// <summary>
        /// 选择集可否进行堆叠
        /// </summary>
        public bool CanStack
        {
            get
            {
                CheckConditions();
                return Zcad.zcdbTextEditorCanStack(GetUnmanagedObject());
            }
        }

        /// <summary>
        /// 选择集可否进行取消堆叠
        /// </summary>
        public bool CanUnStack
        {
            get
            {
                CheckConditions();
                return Zcad.zcdbTextEditorCanUnStack(GetUnmanagedObject());
            }
        }

        protected override void DeleteUnmanagedObject()
        {
            //do nothing
        }

        internal new ZcDbTextEditorSelection* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditorSelection*)ptr.ToPointer();
        }

        internal TextEditorSelection(IntPtr unmanagedPointer, bool autoDelete, TextEditor pEditor) : base(unmanagedPointer, autoDelete)
        {
            // Same guarded assignment as the cursor constructor: a failure before the flag clears
            // disposes the wrapper.
            bool bNeedDispose = true;
            try{
                m_pEditor = pEditor;
                bNeedDispose = false;
            }
            finally
            {
                if (bNeedDispose)
                    Dispose(true);
            }
        }

        /// <summary>
        /// Leaves m_pEditor null.
        /// </summary>
        internal TextEditorSelection(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }

        internal override void CheckConditions()
        {
        }
    }

    /// <summary>
    /// 文字堆叠的值
    /// </summary>
    public class TextEditorStack
    {
        /// <summary>
        /// 布局控制
        /// </summary>
        public enum StackType
        {
            /// <summary>
            /// Values 0 to 3 in declaration order; Init selects HorizontalStack.
            /// </summary>
            HorizontalStack,    // 水平显示
            DiagonalStack,      // 对角线显示
            ToleranceStack,     // 堆叠
            DecimalStack        // 小数点对齐
        }

        /// <summary>
        /// After Init the stack is HorizontalStack with scale 1.0 and FlowCenter; Top and Bottom
        /// stay null and DecimalChar '\0'.
        /// </summary>
        private StackType     m_type;
        private double        m_scaleFactor;
        private string        m_top;
        private string        m_bottom;
        private char          m_decimalChar;// 配合类型时DecimalStack添加小数点，如果堆叠文字没有小数点则不会有小数点
        private TextEditorSelectionbase.FlowAlign m_flow_align;

        public TextEditorStack()
        {
            Init();
        }

        /// <summary>
        /// Bounds for Scale, read from the native side on every access.
        /// </summary>
        static public double MinStackScale
        {
            get { return Zcad.zcdbTextEditorMinStackScale();}
        }

        static public double MaxStackScale
        {
            get { return Zcad.zcdbTextEditorMaxStackScale();}
        }

        public StackType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public string Top
        {
            get { return m_top; }
            set { m_top = value; }
        }

        public string Bottom
        {
            get { return m_bottom; }
            set { m_bottom = value; }
        }

        public double Scale
        {
            get { return m_scaleFactor; }
            set 
            {
                // Both native bounds are fetched again on every set and are inclusive; a value
                // equal to MinStackScale or MaxStackScale is stored, anything outside throws
                // InvalidOperationException and keeps the old scale.
                if (value < Zcad.zcdbTextEditorMinStackScale() || value > Zcad.zcdbTextEditorMaxStackScale())
                    throw new InvalidOperationException();
                m_scaleFactor = value; 
            }
        }

        public char DecimalChar
        {
            get { return m_decimalChar; }
            set { m_decimalChar = value; }
        }

        public TextEditorSelectionbase.FlowAlign FlowAlign
        {
            get { return m_flow_align; }
            set { m_flow_align = value; }
        }

        internal void Init()
        {
            m_type       = StackType.HorizontalStack;
            // The float literal 1.0f widens to exactly 1.0; it is written to the field directly,
            // so it bypasses the native bounds check in Scale.
            m_scaleFactor = 1.0f;
            m_flow_align = TextEditorSelectionbase.FlowAlign.FlowCenter;
        }
    }

    /// <summary>
    /// 控制编辑器中排列方式
    /// </summary>
    [Wrapper("ZcDbTextEditorColumns")]
    unsafe public class TextEditorColumns : DisposableWrapper
    {
        /// <summary>
        /// 指示是否使用用户自己的层流
        /// </summary>
        public bool IsFlowReversed
        {
            // IsFlowReversed and the size properties pass values straight to the native columns
            // object and check only the returned status.
            get { return Zcad.zcdbTextEditorColumnsIsFlowReversed(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorColumnsSetIsFlowReversed(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 整体宽度
        /// </summary>
        public double TotalWidth
        {
            get { return Zcad.zcdbTextEditorColumsTotalWidth(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorColumnsSetTotalWidth(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 栏间距
        /// </summary>
        public double Gutter
        {
            get { return Zcad.zcdbTextEditorColumnsGutter(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorColumnsSetGutter(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        public double Width
        {
            get { return Zcad.zcdbTextEditorColumsWidth(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorColumnsSetWidth(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 是否启用自动高度
        /// </summary>
        public bool AutoHeight
        {
            get { return Zcad.zcdbTextEditorColumnsAutoHeight(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorColumnsSetAutoHeight(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 设置分栏时的布局方式
        /// </summary>
        public ColumnType Type
        {
            get { return (ColumnType) Zcad.zcdbTextEditorColumsType(GetUnmanagedObject());}
            // ColumnType is cast by number to and from the native ZcDbMText.ColumnType.
            set { Interop.Check(Zcad.zcdbTextEditorColumnsSetType(GetUnmanagedObject(), (ZcDbMText.ColumnType) value)); }
        }

        /// <summary>
        /// 栏对象
        /// </summary>
        /// <param name="index">序号</param>
        public TextEditorColumn this[int index]
        {
            get
            {
                // Indices below zero or above MaxCount return null without a native call; the
                // bound is the static MaxCount, not the current Count.
                if (index < 0 || index > Zcad.zcdbTextEditorColumnsMaxCount())
                    return null;
                IntPtr ptr = new IntPtr((void*)Zcad.zcdbTextEditorColumnsAt(GetUnmanagedObject(), index));
                // Unlike the Columns wrapper, each returned column owns its native object and
                // deletes it when released; every index access builds a new one.
                return new TextEditorColumn(ptr,true);
            }
        }

        /// <summary>
        /// 数量
        /// </summary>
        virtual public int Count
        {
            get { return Zcad.zcdbTextEditorColumnscount(GetUnmanagedObject());}
            // The new count goes to the native object with only its status checked; nothing here
            // compares it with MaxCount.
            set { Interop.Check(Zcad.zcdbTextEditorColumnsSetCount(GetUnmanagedObject(), value)); }
        }

        /// <summary>
        /// 最大数量
        /// </summary>
        public int MaxCount
        {
            // Instance property over a static native call, so all Columns objects report the same
            // maximum.
            get { return Zcad.zcdbTextEditorColumnsMaxCount();}
        }

        /// <summary>
        /// Empty override, matching the non-owning wrappers created by TextEditor.Columns.
        /// </summary>
        protected override void DeleteUnmanagedObject()
        {
            //do nothing
        }

        internal new ZcDbTextEditorColumns* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditorColumns*)ptr.ToPointer();
        }

        internal TextEditorColumns(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }

    /// <summary>
    /// 栏对象
    /// </summary>
    [Wrapper("ZcDbTextEditorColumn")]
    unsafe public partial class TextEditorColumn : DisposableWrapper,ITextEditorSelectable
    {
        /// <summary>
        /// 高度
        /// </summary>
        public double Height
        {
            get { return Zcad.zcdbTextEditorColumnHeight(GetUnmanagedObject());}
            set { Interop.Check(Zcad.zcdbTextEditorColumnSetHeight(GetUnmanagedObject(), value)); }
        }

        protected override void DeleteUnmanagedObject()
        {
            // Owning wrapper: releasing it calls the native column delete on the stored pointer,
            // matching the autoDelete true used by the Columns indexer.
            Zcad.zcdbTextEditorColumnDelete(GetUnmanagedObject());
        }

        internal new ZcDbTextEditorColumn* GetUnmanagedObject()
        {
            if (null == this)
                return null;
            IntPtr ptr = UnmanagedObject;
            return (ZcDbTextEditorColumn*)ptr.ToPointer();
        }

        internal TextEditorColumn(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
        {
        }
    }
}
