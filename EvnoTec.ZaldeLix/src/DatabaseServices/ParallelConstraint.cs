using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native parallel constraint
  /// </summary>
  [Wrapper("AcParallelConstraint")]
  public class ParallelConstraint : GeometricalConstraint
  {
    protected internal ParallelConstraint(IntPtr unmanagedPointer,
      bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    // Only the vertical constraint derives without a pointer: it is created here, owned by the wrapper.
    protected unsafe ParallelConstraint() : base(new IntPtr(Module1.ZcVerticalConstraintCreate()), true) { }

    /// <summary>
    /// Unchecked cast of the wrapped handle; derived horizontal and vertical wrappers hide this
    /// method with their own typed version.
    /// </summary>
    internal unsafe ZcParallelConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcParallelConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }
    
  }
}
