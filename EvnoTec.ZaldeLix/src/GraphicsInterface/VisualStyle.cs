/*
 * Wraps a native graphics visual style and reads or writes its properties through native helpers.
 * GetPropertyType maps a property to its variant type without using the instance. GetTrait and the
 * Type getter treat the held pointer as a database visual style, swallow any exception and fall
 * back to null or Basic, while the Type setter uses the graphics pointer and lets errors
 * propagate.
 */
namespace EvnoTec.ZaldeLix.GraphicsInterface
{
  using System;
  using System.Runtime;
  using EvnoTec.ZaldeLix.DatabaseServices;
  using EvnoTec.ZaldeLix.Runtime;

  /// <summary>Wrapper class for ZcGiVisualStyle</summary>
  [Wrapper("ZcGiVisualStyle")]
  public class VisualStyle : RXObject
  {
    protected internal VisualStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static VisualStyle Create(IntPtr unmanagedPointer, bool bAutoDelete) => new VisualStyle(unmanagedPointer, bAutoDelete);

    internal unsafe ZcGiVisualStyle* GetUnmanagedObject() => this == null ? null : (ZcGiVisualStyle*) this.UnmanagedObject.ToPointer();

    public VariantType GetPropertyType(VisualStyleProperty prop) => (VariantType) Module1.tna((ZcGiVisualStyleProperties.Property) prop);

    public unsafe object GetTrait(VisualStyleProperty prop)
    {
      ZcDbVisualStyle* pVS;
      try
      {
        pVS = (ZcDbVisualStyle*) this.UnmanagedObject.ToPointer();
        if (pVS != null)
          return Util.valueToObject(Module1.oyh(pVS, (ZcGiVisualStyleProperties.Property) prop, 0L));
      }
      catch (System.Exception)
      {
      }
      return null;
    }

    public unsafe VisualStyleType Type
    {
      get
      {
        ZcDbVisualStyle* pVS;
        try
        {
          pVS = (ZcDbVisualStyle*) this.UnmanagedObject.ToPointer();
          if (pVS != null)
            return (VisualStyleType) Module1.oyc(pVS);
        }
        catch (System.Exception)
        {
        }
        // Reached for a null pointer or for any failed read, so a Basic result does not show
        // whether the read succeeded.
        return VisualStyleType.Basic;
      }
      set => Module1.tnb(this.GetUnmanagedObject(), (ZcGiVisualStyle.Type) value);
    }
  }
}
