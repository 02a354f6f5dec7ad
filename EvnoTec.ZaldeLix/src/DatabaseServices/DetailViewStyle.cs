/*
 * Wraps a native detail view style object so managed code can apply database defaults to it. The
 * managed Database argument is turned into its native pointer before the native call.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native detail view style
  /// </summary>
  [Wrapper("AcDbDetailViewStyle")]
  [TypeDescriptionProvider(
    "Autodesk.AutoCAD.ComponentModel.TypeDescriptionProvider`1[[Autodesk.AutoCAD.DatabaseServices.DetailViewStyle, acdbmgd]], acdbmgd")]
  public class DetailViewStyle : DBObject
  {

    internal unsafe ZcDbDetailViewStyle* GetUnmanagedObject()
    {
      var ptr = (ZcDbDetailViewStyle*)UnmanagedObject.ToPointer();
      return ptr;
    }

    protected internal DetailViewStyle(IntPtr unmanagedObjPtr,
      bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

    /// <summary>
    /// Set the defaults for dbmod fields.
    /// </summary>
    public unsafe void SetDatabaseDefaults(Database dataBasePointer)
    {
      ZcDbDatabase* localdataBasePointer;

      // A null Database becomes a null native pointer instead of raising an error, so null reaches
      // the native call unchanged.
      if (null == dataBasePointer)
      {
        localdataBasePointer = null;
      }
      else
      {
        // A non-null Database supplies its own native pointer, typed by its GetUnmanagedObject.
        localdataBasePointer = dataBasePointer.GetUnmanagedObject();
      }
      
      var tmp3 = GetUnmanagedObject();
      // The style's own pointer and the database pointer go to the native call in that order.
      Interop.Dbg.DetailViewStyle_SetDatabaseDefaults(tmp3, localdataBasePointer);
    }
  }
}
