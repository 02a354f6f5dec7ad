/*
 * Declares two enums, each tagged with a Wrapper attribute that names a native type, listing how
 * color and transparency values are resolved.
 */
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Runtime;

#pragma warning disable 1591

namespace EvnoTec.ZaldeLix.Colors
{
  [Wrapper("ZcCmEntityColor::ColorMethod")]
  public enum ColorMethod
  {
    /// <summary>
    /// Later members count up from here, so ByBlock is 0xc1 and None is 0xc8.
    /// </summary>
    ByLayer = 0xc0,
    ByBlock,
    ByColor,
    ByAci,
    ByPen,
    Foreground,
    LayerOff,
    LayerFrozen,
    None
  }

  [Wrapper("OdCmTransparency::transparencyMethod")]
  public enum TransparencyMethod
  {
    ByLayer = 0,
    ByBlock = 1,
    ByAlpha = 2,
    ErrorValue = 3
  }
}
