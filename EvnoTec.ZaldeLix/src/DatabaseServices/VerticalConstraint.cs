/*
 * Wraps a native vertical constraint, either bound to an existing native pointer or newly created.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Geometry;


namespace EvnoTec.ZaldeLix.DatabaseServices
{
  /// <summary>
  /// Managed wrapper for the native vertical constraint
  /// </summary>
  [Wrapper("AcVerticalConstraint")]
  public class VerticalConstraint : ParallelConstraint
  {
    //constructors
    protected internal VerticalConstraint(IntPtr unmanagedPointer,
      bool autoDelete) : base(unmanagedPointer, autoDelete) { }

    /// <summary>
    /// This implicitly runs the parameterless ParallelConstraint constructor, which creates a new
    /// native vertical constraint and passes true for autoDelete.
    /// </summary>
    public VerticalConstraint()
    {
    }
    internal unsafe ZcVerticalConstraint* GetUnmanagedObject()
    {
      var ptr = (ZcVerticalConstraint*)UnmanagedObject.ToPointer();
      return ptr;
    }


  }
}
