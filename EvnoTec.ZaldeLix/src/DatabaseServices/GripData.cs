/*
 * Base class for managed grip handlers over a native ZcDbGripData. Each virtual member has a
 * default: dimension data and menu items are null, the tooltip is empty, hot-grip and hover
 * handlers return Failure, draw callbacks return false and status changes are ignored.
 * IsOverridden uses reflection to tell whether a subclass replaced one of these methods.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.GraphicsInterface;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    //-----------------------------------------------------------------------------
    //----- GripData.cs : Declaration of the GripData
    //-----------------------------------------------------------------------------
    [Wrapper("ZcDbGripData")]
    public class GripData : DisposableWrapper
    {
        internal GripData(IntPtr unmanagedPointer, bool autoDelete)
            : base(unmanagedPointer, autoDelete)
        {
        }
        internal unsafe ZcDbGripData* GetUnmanagedObject()
        {
            if (this == null)
                return null;
            return (ZcDbGripData*)UnmanagedObject.ToPointer();
        }
        /// <summary>
        /// Compares the declaring type of the method found on the runtime type with GripData. For
        /// example, if a subclass overrides GetTooltip, GetMethod returns that override, whose
        /// DeclaringType is the subclass, so the result is true. For an unknown name, GetMethod
        /// returns null and reading DeclaringType throws NullReferenceException.
        /// </summary>
        internal bool IsOverridden(String name)
        {
            return GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).DeclaringType != typeof(GripData);
        }

        public enum Context
        {
            MultiHotGrip = 2,
            SharedGrip = 1
        };

        public enum DrawType
        {
            WarmGrip = 0,
            HoverGrip = 1,
            HotGrip = 2,
            DragImageGrip = 3
        };

        /// <summary>
        /// Names Zcad::ErrorStatus through the same Wrapper attribute used on the wrapper classes.
        /// Every member has an explicit number, so reordering the members does not change their
        /// values.
        /// </summary>
        [Wrapper("Zcad::ErrorStatus")]
        public enum ReturnValue
        {
            Ok = 0,
            Failure = 150,
            NoRedrawGrip = 151,
            GripHotToWarm = 152,
            GetNewGripPoints = 153
        };

        public enum Status
        {
            GripStart = 0,
            GripEnd = 1,
            GripAbort = 2,
            Stretch = 3,
            Move = 4,
            Rotate = 5,
            Scale = 6,
            Mirror = 7,
            DimFocusChanged = 8,
            PopUpMenu = 9
        };

        /// <summary>
        /// Both dimension-data defaults return null rather than an empty collection.
        /// </summary>
        public virtual DynamicDimensionDataCollection GetHotGripDimensionData(ObjectId id, double dimScale)
        {
            return null;
        }

        public virtual DynamicDimensionDataCollection GetHoverDimensionData(ObjectId id, double dimScale)
        {
            return null;
        }

        public virtual String GetTooltip()
        {
            return "";
        }

        public virtual void OnGripStatusChanged(ObjectId entityId, Status newStatus)
        {
        }

        public virtual ReturnValue OnHotGrip(ObjectId entityId, Context contextFlags)
        {
            return ReturnValue.Failure;
        }

        public virtual ReturnValue OnHover(ObjectId entityId, Context contextFlags)
        {
            return ReturnValue.Failure;
        }

        public virtual IEnumerable<IMenuItem> OnRightClick(GripDataCollection hotGrips, ObjectIdCollection entities)
        {
            return null;
        }

        public virtual bool ViewportDraw(ViewportDraw worldDraw, ObjectId entityId, DrawType t, Point3d? imageGripPoint, int gripSizeInPixels)
        {
            return false;
        }

        public virtual bool WorldDraw(WorldDraw worldDraw, ObjectId entityId, DrawType t, Point3d? imageGripPoint, double dGripSize)
        {
            return false;
        }
    };
}
