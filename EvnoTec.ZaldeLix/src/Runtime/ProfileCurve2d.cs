/*
 * Disposable wrapper around a native profile curve. LineSeg produces a new native copy on every
 * read and hands it to a LineSegment2d that owns it.
 */
using System;
using EvnoTec.ZaldeLix.Geometry;

namespace EvnoTec.ZaldeLix.Runtime;

[Wrapper("ProfileCurve2d")]
public class ProfileCurve2d : DisposableWrapper
{
    protected internal ProfileCurve2d(IntPtr unmanagedPointer, bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe global::ProfileCurve2d* GetUnmanagedObject()
    {
        return (global::ProfileCurve2d*)UnmanagedObject.ToPointer();
    }

    public unsafe LineSegment2d LineSeg
    {
        get
        {
            // Stays null when there is no wrapped object or the allocation fails;
            // LineSegment2d.Create then receives a zero pointer.
            ZcGeLineSeg2d* ptr = null;
            global::ProfileCurve2d* unmanagedObject = GetUnmanagedObject();
            if (unmanagedObject != null)
            {
                // The same size value given to Module1.@new is passed back to Module1.delete when
                // the block has to be freed.
                ZcGeLineSeg2d* ptr2 = (ZcGeLineSeg2d*)Module1.@new(16uL);
                bool flag = false;
                try
                {
                    if (ptr2 != null)
                    {
                        // Fills the new block from the wrapped object, which is reinterpreted as a
                        // line segment. The flag is set only after this call returns.
                        Module1.qof(ptr2, (ZcGeLineSeg2d*)unmanagedObject);
                        flag = true;
                        ptr = ptr2;
                    }
                    else
                    {
                        flag = true;
                        ptr = null;
                    }
                }
                finally
                {
                    // The flag is still false only if Module1.qof threw, so the block is freed
                    // then and not leaked; on success, ownership moves to the returned object.
                    if (!flag)
                    {
                        Module1.delete(ptr2, 16uL);
                    }
                }
            }
            IntPtr unmanagedPointer = new IntPtr(ptr);
            // autoDelete true makes the returned LineSegment2d responsible for the newly allocated
            // native copy.
            return LineSegment2d.Create(unmanagedPointer, autoDelete: true);
        }
    }
}
