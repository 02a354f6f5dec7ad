using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    /// <summary>
    /// Managed wrapper for ZcGsView::RenderMode
    /// </summary>
    [Wrapper("ZcGsView::RenderMode")]
    public enum RenderMode : int {
        //! <summary>Optimized 2D</summary>
        Optimized2D = 0,
        //! <summary>Wireframe</summary>
        Wireframe = 2,
        //! <summary>Hidden line</summary>
        HiddenLine = 3,
        //! <summary>Flat shaded</summary>
        FlatShaded = 4,
        //! <summary>Gouraud shaded</summary>
        GouraudShaded = 5,
        //! <summary>Flat shaded with wireframe</summary>
        FlatShadedWithWireframe = 6,
        //! <summary>Gouraud shaded with wireframe</summary>
        GouraudShadedWithWireframe = 7,
    }

    /// <summary>
    /// Managed wrapper for ZcDb::RenderMode
    /// </summary>
    [Wrapper("ZcDb::RenderMode")]
    public enum ViewTableRecordRenderMode : int {
        //! <summary>Optimized 2D</summary>
        Optimized2D = 0,
        //! <summary>Wireframe</summary>
        Wireframe = 1,
        //! <summary>Hidden line</summary>
        HiddenLine = 2,
        //! <summary>Flat shaded</summary>
        FlatShaded = 3,
        //! <summary>Gouraud shaded</summary>
        GouraudShaded = 4,
        //! <summary>Flat shaded with wireframe</summary>
        FlatShadedWithWireframe = 5,
        //! <summary>Gouraud shaded with wireframe</summary>
        GouraudShadedWithWireframe = 6,
    }
}
