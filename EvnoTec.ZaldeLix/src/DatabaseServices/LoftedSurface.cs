/*
 * Exposes a native lofted surface: its counts, profiles, per-end magnitudes and continuities, loft
 * options and surface kind. Getters return native values directly, and each setter hands the
 * native status to Interop.Check. Returned wrappers differ in ownership. Cross-section, guide and
 * path profiles are wrapped with autoDelete true, so the wrapper owns them. The path entity is
 * wrapped with autoDelete false, so its wrapper is not marked as owning it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;

namespace EvnoTec.ZaldeLix.DatabaseServices;

[TypeDescriptionProvider("EvnoTec.ZaldeLix.ComponentModel.TypeDescriptionProvider`1[[EvnoTec.ZaldeLix.DatabaseServices.LoftedSurface, EvtaRen]], EvtaRen")]
[Wrapper("ZcDbLoftedSurface")]
public class LoftedSurface : Surface
{
	/// <summary>
	/// The native surface-type integer is cast straight to this enum, so member order fixes the
	/// mapping: 0 is LoftSurface, 1 is BlendSurface and 2 is NetworkSurface.
	/// </summary>
	[Wrapper("ZcDbLoftedSurface::LoftSurfaceType")]
	public enum LoftSurfaceType
	{
		LoftSurface,
		BlendSurface,
		NetworkSurface
	}

	internal unsafe ZcDbLoftedSurface* GetUnmanagedObject()
	{
		if (null == this)
		{
			return null;
		}

		var nint = UnmanagedObject;
		return (ZcDbLoftedSurface*)(void*)nint;
	}

	protected internal LoftedSurface(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
		: base(unmanagedPointer, autoDelete)
	{
	}

	/// <summary>
	/// idx goes to native code as given. The returned profile is owned by the new wrapper.
	/// </summary>
	public unsafe LoftProfile GetCrossSectionProfile(int idx)
	{
		nint intPtr =
			(IntPtr)((ZcDbLoftedSurface*)GetUnmanagedObject())->getCrossSectionProfile(idx);
		return new LoftProfile(intPtr, autoDelete: true);
	}

	/// <summary>
	/// Works like GetCrossSectionProfile but for guide curves, whose count is NumberOfGuideCurves.
	/// </summary>
	public unsafe LoftProfile GetGuideProfile(int idx)
	{
		nint intPtr =
			(IntPtr)((ZcDbLoftedSurface*)GetUnmanagedObject())->getGuideProfile(idx);
		return new LoftProfile(intPtr, autoDelete: true);
	}

	public unsafe LoftOptions LoftOptions
	{
		[Category("Misc")]
		get
		{
			// The native getter fills a freshly created options object, so the caller gets a
			// separate object. Edits to it reach the surface only when it is assigned back through
			// the setter.
			LoftOptions loftOptions = new LoftOptions();
			ZcDbLoftOptions* ptr;
			IntPtr unmanagedObject = loftOptions.UnmanagedObject;
			ptr = (ZcDbLoftOptions*)(void*)unmanagedObject;
			((ZcDbLoftedSurface*)GetUnmanagedObject())->getLoftOptions(ptr);
			return loftOptions;
		}
		set
		{
			ZcDbLoftOptions* pLoftOptions;
			IntPtr unmanagedObject = value.UnmanagedObject;
			pLoftOptions = (ZcDbLoftOptions*)(void*)unmanagedObject;
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setLoftOptions(pLoftOptions));
		}
	}

	public unsafe int NumberOfCrossSections
	{
		[Category("Geometry")]
		get => ((ZcDbLoftedSurface*)GetUnmanagedObject())->numCrossSections();
	}

	public unsafe Entity PathEntity
	{
		[Category("Geometry")]
		get
		{
			nint intPtr =
				(IntPtr)((ZcDbLoftedSurface*)GetUnmanagedObject())->getPathEntity();
			// autoDelete false: the entity is not owned by this wrapper.
			return (Entity)RXObject.Create(intPtr, autoDelete: false);
		}
	}

	public unsafe double EndCrossSectionMagnitude
	{
		[Category("Geometry")]
		get
		{
			// crossSection true selects the cross-section end. The guide-curve variants pass false
			// to the same native call.
			return ((ZcDbLoftedSurface*)GetUnmanagedObject())->endMagnitude(crossSection: true);
		}
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setEndMagnitude(value,
				crossSection: true));
		}
	}

	public unsafe double EndGuideCurveMagnitude
	{
		[Category("Geometry")]
		get
		{
			return ((ZcDbLoftedSurface*)GetUnmanagedObject())->endMagnitude(crossSection: false);
		}
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setEndMagnitude(value,
				crossSection: false));
		}
	}

	public unsafe double StartCrossSectionMagnitude
	{
		[Category("Geometry")]
		get { return ((ZcDbLoftedSurface*)GetUnmanagedObject())->startMagnitude(crossSection: true); }
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setStartMagnitude(value,
				crossSection: true));
		}
	}

	public unsafe double StartGuideCurveMagnitude
	{
		[Category("Geometry")]
		get { return ((ZcDbLoftedSurface*)GetUnmanagedObject())->startMagnitude(crossSection: false); }
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setStartMagnitude(value,
				crossSection: false));
		}
	}

	/// <summary>
	/// The continuity properties follow the magnitude pattern, with the bool choosing between
	/// cross-section and guide-curve ends.
	/// </summary>
	public unsafe int EndCrossSectionContinuity
	{
		[Category("Geometry")]
		get
		{
			return ((ZcDbLoftedSurface*)GetUnmanagedObject())->endContinuity(crossSection: true);
		}
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setEndContinuity(value,
				crossSection: true));
		}
	}

	public unsafe int EndGuideCurveContinuity
	{
		[Category("Geometry")]
		get
		{
			return ((ZcDbLoftedSurface*)GetUnmanagedObject())->endContinuity(crossSection: false);
		}
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setEndContinuity(value,
				crossSection: false));
		}
	}

	public unsafe int StartCrossSectionContinuity
	{
		[Category("Geometry")]
		get { return ((ZcDbLoftedSurface*)GetUnmanagedObject())->startContinuity(crossSection: true); }
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setStartContinuity(value,
				crossSection: true));
		}
	}

	public unsafe int StartGuideCurveContinuity
	{
		[Category("Geometry")]
		get
		{
			return ((ZcDbLoftedSurface*)GetUnmanagedObject())->startContinuity(crossSection: false);
		}
		set
		{
			Interop.Check((int)((ZcDbLoftedSurface*)GetUnmanagedObject())->setStartContinuity(value,
				crossSection: false));
		}
	}

	public unsafe LoftProfile PathProfile
	{
		get
		{
			nint intPtr = (IntPtr)((ZcDbLoftedSurface*)GetUnmanagedObject())->getPathProfile();
			// Owned by the returned wrapper, like the profiles from GetCrossSectionProfile.
			return new LoftProfile(intPtr, autoDelete: true);
		}
	}

	public unsafe int NumberOfGuideCurves
	{
		[Category("Geometry")]
		get => ((ZcDbLoftedSurface*)GetUnmanagedObject())->numGuideCurves();
	}

	public unsafe LoftSurfaceType SurfaceType =>
		(LoftSurfaceType)((ZcDbLoftedSurface*)GetUnmanagedObject())->getLoftedSurfaceType();
}
