/*
 * Curve subclass that adds derived geometry to a native line. Length, Delta and Angle are computed
 * on each read from the inherited StartPoint and EndPoint, so they always follow the current
 * endpoints and store nothing. The TypeDescriptionProvider registration and the Category
 * attributes group these values under "Geometry" for component-model property inspection.
 */
using System;
using System.ComponentModel;
using EvnoTec.ZaldeLix.ComponentModel;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[Wrapper("ZcDbLine")]
[TypeDescriptionProvider(typeof(TypeDescriptionProvider<Line>))]
public partial class Line : Curve
{
    protected internal Line(IntPtr unmanagedObjPtr, bool autoDelete)
        : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe ZcDbLine* GetUnmanagedObject()
    {
        if (null == this)
        {
            return null;
        }
        return (ZcDbLine*)UnmanagedObject.ToPointer();
    }

    public double Length
    {
        [Category("Geometry")]
        get => StartPoint.DistanceTo(EndPoint);
    }

    /// <summary>
    /// EndPoint minus StartPoint, so its direction runs from start to end; for example, start
    /// (1,2,0) and end (4,6,0) give (3,4,0).
    /// </summary>
    public Vector3d Delta
    {
        [Category("Geometry")]
        get => EndPoint - StartPoint;
    }

    /// <summary>
    /// Uses only the X and Y of Delta and drops Z, so a line from (0,0,0) to (1,1,5) reports the
    /// same angle as its XY projection (1,1).
    /// </summary>
    public double Angle
    {
        [Category("Geometry")]
        get => new Vector2d(Delta.m_x, Delta.m_y).Angle;
    }
}
