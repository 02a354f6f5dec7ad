namespace EvnoTec.ZaldeLix.Publishing
{
    public delegate void InitPublishOptionsDialogEventHandler(object sender, PublishUIEventArgs e);
}
namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Each member has an explicit value, so reordering the declarations never changes a stored or
    /// exchanged number. Current is -1 and sits outside the 0 to 4 range of real formats.
    /// </summary>
    public enum AngularUnitFormat
    {
        Surveyor = 4,
        Radians = 3,
        Grads = 2,
        DegreesMinutesSeconds = 1,
        Degrees = 0,
        Current = -1,
    }

    /// <summary>
    /// Modal is 0, so HasFlag(CommandFlags.Modal) is always true. Test for modal commands by
    /// checking that Transparent is absent.
    /// </summary>
    [System.Flags]
    public enum CommandFlags
    {
        NoHistory = 8388608,
        Interruptible = 4194304,
        Session = 2097152,
        DocExclusiveLock = 1048576,
        DocReadLock = 524288,
        NoInternalLock = 131072,
        NoNewStack = 65536,
        Defun = 2048,
        InProgress = 1024,
        Undefined = 512,
        NoOem = 256,
        PlotOnly = 128,
        NoPaperSpace = 64,
        NoTileMode = 32,
        NoMultiple = 16,
        NoPerspective = 8,
        UsePickSet = 2,
        Modal = 0,
        Transparent = 1,
        Redraw = 4,
    }
 
    /// <summary>
    /// Cdecl lets native code call this delegate through a function pointer. The managed delegate
    /// must stay referenced for as long as native code holds that pointer, or the garbage collector
    /// may reclaim it.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(callingConvention: System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void CommandInvokeHandler();
    /// <summary>
    /// No member has the value 0, so default(DistanceUnitFormat) is an unnamed value. Initialize
    /// fields explicitly.
    /// </summary>
    public enum DistanceUnitFormat
    {
        Scientific = 1,
        Fractional = 5,
        Engineering = 3,
        Current = -1,
        Architectural = 4,
        Decimal = 2,
    }
    
    public interface ICommandLineCallable
    {
    
       System.Type ContextMenuExtensionType { get; }
       
       CommandFlags Flags { get; }
       
       string GlobalName { get; }
       
       string GroupName { get; }
       
       string HelpFileName { get; }
       
       string HelpTopic { get; }
       
       string LocalizedNameId { get; }   
    }
#if PUBLISHING_LISPDATATYPE // repeat of Runtime.LispDataType, built from EvnoTec.ZaldeLix/src/Runtime/LispDataType.cs
    public enum LispDataType
    {
        T_atom = 5021,
        Nil = 5019,
        DottedPair = 5018,
        ListEnd = 5017,
        ListBegin = 5016,
        Void = 5014,
        Int32 = 5010,
        Orientation = 5008,
        SelectionSet = 5007,
        Int16 = 5003,
        Double = 5001,
        None = 5000,
        Text = 5005,
        Angle = 5004,
        Point3d = 5009,
        ObjectId = 5006,
        Point2d = 5002,
    }
#endif
   
    /// <summary>
    /// Like CommandInvokeHandler, this must stay reachable while native code holds the pointer.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointer(callingConvention: System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate int LispInvokeHandler();
}
namespace EvnoTec.ZaldeLix.Windows
{
    public enum DefaultPane
    {
        LayoutMoreIcon = 23,
        LayoutIcon = 22,
        ModelIcon = 21,
        LayoutModelIcons = 20,
        DynamicUcs = 19,
        DynamicInput = 18,
        ViewportMaximizeNext = 17,
        ViewportMaximize = 16,
        ViewportMaximizePrevious = 15,
        Spacer = 14,
        ObjectSnap = 11,
        Model = 10,
        Paper = 9,
        PaperModel = 8,
        ObjectTrack = 6,
        Polar = 5,
        Ortho = 4,
        Snap = 2,
        CursorCoordinates = 1,
        ModeMacro = 0,
        /// <summary>
        /// All is 24, one past the highest single pane value (23), so it does not collide with any
        /// real pane.
        /// </summary>
        All = 24,
        Table = 13,
        LineWeight = 7,
        Grid = 3,
        Float = 12,
    }
    
    /// <summary>
    /// None is 0; the sides are single bits, so Left | Right is 20480.
    /// </summary>
    [System.Flags]
    public enum DockSides
    {
        None = 0,
        Top = 8192,
        Right = 16384,
        Left = 4096,
        Bottom = 32768,
    }
    
    public delegate void PaletteActivatedEventHandler(object sender, PaletteActivatedEventArgs e);
    public delegate void PaletteAddContextMenuEventHandler(object sender, PaletteAddContextMenuEventArgs e);
    public delegate void PalettePersistEventHandler(object sender, PalettePersistEventArgs e);
    public delegate void PaletteSetDestroyEventHandler(object sender, System.EventArgs e);
    public delegate void PaletteSetHelpEventHandler(object sender, PaletteSetHelpEventArgs e);
    public delegate void PaletteSetMoveEventHandler(object sender, PaletteSetMoveEventArgs e);
    public delegate void PaletteSetShowDockBarEventHandler(object sender, PaletteShowDockBarEventArgs e);
    public delegate void PaletteSetSizeEventHandler(object sender, PaletteSetSizeEventArgs e);
    public delegate void PaletteSetStateEventHandler(object sender, PaletteSetStateEventArgs e);
    
    [System.Flags]
    public enum PaletteSetStyles
    {
        UsePaletteNameAsTitleForSingle = 128,
        Snappable = 32,
        ShowTabForSingle = 64,
        ShowPropertiesMenu = 4,
        ShowAutoHideButton = 2,
        NameEditable = 16,
        ShowCloseButton = 8,
    }
    
    public enum PaletteSetTitleBarLocation
    {
        Right = 1,
        Left = 0,
    }
    
    public delegate void PaletteSetTitleBarLocationChangeEventHandler(object sender, System.EventArgs e);
    
    [System.Flags]
    public enum PaneStyles
    {
        PopUp = 32,
        PopOut = 2,
        NoBorders = 1,
        Command = 16,
        Normal = 8,
        Stretch = 4,
    }
    
    /// <summary>
    /// These values are not distinct bits. Floating (3) equals Docking | Show, and Hide is 0.
    /// Compare with equality rather than HasFlag or bitwise tests.
    /// </summary>
    [System.Flags]
    public enum StateEventIndex
    {
        Floating = 3,
        Docking = 2,
        ThemeChange = 4,
        Hide = 0,
        Show = 1,
    }
    
    public delegate void StatusBarMouseDownEventHandler(object sender, StatusBarMouseDownEventArgs e);
}
