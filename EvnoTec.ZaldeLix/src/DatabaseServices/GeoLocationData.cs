/*
 * Wraps a native geographic location object as a DBObject. Each property resolves the native
 * pointer on every access and forwards one getter or setter call, so nothing is cached and a write
 * shows up in the next read only through the native object. Enum properties convert between
 * managed and native enumerations by numeric cast, so both must number their members alike, and no
 * call here checks a status code.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	using CoordinateType = TypeOfCoordinates; // the coordinate types are declared under this name
	[Wrapper("ZcDbGeoLocation")]
	public class GeoLocationData : DBObject
	{
		protected internal GeoLocationData(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
			: base(unmanagedObjPtr, autoDelete)
		{
		}

		internal unsafe ZcDbGeoLocation* GetUnmanagedObject()
		{
			if (null == this)
			{
				return null;
			}
			IntPtr unmanagedObject = UnmanagedObject;
			return (ZcDbGeoLocation*)(void*)unmanagedObject;
		}

		public unsafe CoordinateType CoordType
		{
			get
			{
				return (CoordinateType)NativeMethods.GetCoordType(GetUnmanagedObject());
			}
			set
			{
				ZcDbGeoLocation* unmanagedObject = GetUnmanagedObject();
				// A managed value with no native counterpart still passes through this cast
				// unchanged as a number.
				ZcDbGeoLocation.TypeOfCoordinates coordType = (ZcDbGeoLocation.TypeOfCoordinates)value;
				NativeMethods.SetCoordType(unmanagedObject, coordType);
			}
		}

		/// <summary>
		/// Read-only here; no setter exists, and the value comes straight from the native getter.
		/// </summary>
		public unsafe double NorthDirectionRad => NativeMethods.GetNorthDirection(GetUnmanagedObject());

		public unsafe UnitsValue HorizontalUnits
		{
			get
			{
				return (UnitsValue)NativeMethods.GetHorizontalUnits(GetUnmanagedObject());
			}
			set
			{
				ZcDbGeoLocation* unmanagedObject = GetUnmanagedObject();
				ZcDb.UnitsValue horizontalUnits = (ZcDb.UnitsValue)value;
				NativeMethods.SetHorizontalUnits(unmanagedObject, horizontalUnits);
			}
		}

		public unsafe double HorizentalUnitsScale
		{
			get
			{
				return NativeMethods.GetHorizontalUnitsScale(GetUnmanagedObject());
			}
			set
			{
				ZcDbGeoLocation* unmanagedObject = GetUnmanagedObject();
				// The scale is forwarded unchanged; zero or negative values are not rejected on
				// the managed side.
				double horizontalUnitsScale = value;
				NativeMethods.SetHorizontalUnitsScale(unmanagedObject, horizontalUnitsScale);
			}
		}

		public unsafe UnitsValue VerticalUnits
		{
			get
			{
				return (UnitsValue)NativeMethods.GetVerticalUnits(GetUnmanagedObject());
			}
			set
			{
				ZcDbGeoLocation* unmanagedObject = GetUnmanagedObject();
				ZcDb.UnitsValue verticalUnits = (ZcDb.UnitsValue)value;
				NativeMethods.SetVerticalUnits(unmanagedObject, verticalUnits);
			}
		}

		public unsafe double VerticalUnitsScale
		{
			get
			{
				return NativeMethods.GetVerticalUnitsScale(GetUnmanagedObject());
			}
			set
			{
				ZcDbGeoLocation* unmanagedObject = GetUnmanagedObject();
				double verticalUnitsScale = value;
				NativeMethods.SetVerticalUnitsScale(unmanagedObject, verticalUnitsScale);
			}
		}
	}
}
