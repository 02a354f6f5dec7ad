/*
 * Wraps native hatch objects and models one hatch boundary loop. Hatch exposes a typed native
 * pointer and forwards RemoveAssociatedObjectIds to native code, passing the returned status to
 * Interop.Check. HatchLoop stores a loop type and, depending on bit 1 of that type, either a list
 * of 2d curves or a bulge-vertex polyline. The public constructor creates the matching empty
 * container, while the internal constructors fill one from native arrays.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
    [Wrapper("ZcDbHatch")]
    public class Hatch : Entity
    {
        internal unsafe ZcDbHatch* GetUnmanagedObject()
        {
            checked
            {
                if (null == (DisposableWrapper)this)
                {
                    return null;
                }
                return (ZcDbHatch*)(UnmanagedObject).ToPointer();
            }
        }
        internal Hatch(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : base(unmanagedObjPtr, autoDelete)
        {
        }
        public unsafe void RemoveAssociatedObjectIds()
        {
            Interop.Check((int)Module1.pre(GetUnmanagedObject()));
        }
    }
    public sealed partial class HatchLoop
    {
        private EvnoTec.ZaldeLix.Geometry.Curve2dCollection m_curves;
        private HatchLoopTypes m_loopType;
        /// <summary>
        /// Maps the native entity id of a 2d curve to a hatch edge type. A line, a circular arc, an
        /// elliptical arc and a NURBS curve each get an edge kind; any other curve type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private unsafe ZcDbHatch.HatchEdgeType MapCurveTypeToEdgeType(ZcGeCurve2d* curve)
        {
            ZcGe.EntityId entityId = Module1.ptk((ZcGeEntity2d*)curve);
            if (entityId == ZcGe.EntityId.Line2d)
            {
                return ZcDbHatch.HatchEdgeType.Line;
            }
            if (entityId == ZcGe.EntityId.Circular2dArc)
            {
                return ZcDbHatch.HatchEdgeType.CircArc;
            }
            if (entityId == ZcGe.EntityId.EllipticalArc2d)
            {
                return ZcDbHatch.HatchEdgeType.EllipseArc;
            }
            if (entityId != ZcGe.EntityId.NurbCurve2d)
            {
                throw new ArgumentOutOfRangeException();
            }
            return ZcDbHatch.HatchEdgeType.Spline;
        }

        /// <summary>
        /// Bit 1 (value 2) of the loop type decides the storage. Loop type 3 gives (3 &gt;&gt; 1)
        /// &amp; 1 = 1 and a polyline, while loop type 1 gives 0 and a curve list. Only the chosen
        /// container is created, so the other property returns null.
        /// </summary>
        public HatchLoop(HatchLoopTypes loopType)
        {
            m_loopType = loopType;
            if (((int)loopType >> 1 & 1) != 0)
            {
                m_polyline = new BulgeVertexCollection();
            }
            else
            {
                m_curves = new EvnoTec.ZaldeLix.Geometry.Curve2dCollection();
            }
        }
        /// <summary>
        /// Fills only the curve list from the native edge array; the loop type is stored exactly as
        /// given.
        /// </summary>
        internal unsafe HatchLoop(int loopType, km* edgePtrs)
        {
            m_loopType = (HatchLoopTypes)loopType;
            m_curves = new EvnoTec.ZaldeLix.Geometry.Curve2dCollection(edgePtrs);
        }
        internal unsafe HatchLoop(int loopType, bs* verts, el* bulges)
        {
            m_polyline = new BulgeVertexCollection(verts, bulges);
            m_loopType = (HatchLoopTypes)loopType;
        }
        public EvnoTec.ZaldeLix.Geometry.Curve2dCollection Curves
        {
            get
            {
                return m_curves;
            }
        }
        /// <summary>
        /// Uses the same bit test as the public constructor, so it matches which container that
        /// constructor created.
        /// </summary>
        public bool IsPolyline
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((int)m_loopType >> 1 & 1) != 0;
            }
        }
        public HatchLoopTypes LoopType
        {
            get
            {
                return m_loopType;
            }
        }
        public BulgeVertexCollection Polyline
        {
            get
            {
                return m_polyline;
            }
        }
    }
}
