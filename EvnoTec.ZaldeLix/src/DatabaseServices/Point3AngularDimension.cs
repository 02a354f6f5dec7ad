/*
 * Managed wrapper for a native three-point angular dimension that takes its behavior from
 * Dimension and adds only a typed pointer accessor and a constructor that passes the pointer and
 * ownership flag to the base.
 */
using System;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	[Wrapper("ZcDb3PointAngularDimension")]
	[System.ComponentModel.TypeDescriptionProvider(typeof(EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider<Point3AngularDimension>))]
    public class Point3AngularDimension : Dimension
    {
        #region Wrapper framework code != referenced outside wrapper framework
        internal unsafe ZcDb3PointAngularDimension* GetUnmanagedObject()
        {
            if (null == this)
                return null;

            System.IntPtr ptr = this.UnmanagedObject;
            return (ZcDb3PointAngularDimension*)ptr.ToPointer();
        }

        protected internal Point3AngularDimension(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        { }
        #endregion
	}
}
