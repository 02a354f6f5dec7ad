using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices;

public partial class LoftOptions
{
	/// <summary>
	/// New native loft options with their defaults, owned by the wrapper.
	/// </summary>
	public unsafe LoftOptions() : this((nint)Module1.LoftOptionsNew(), true)
	{
	}

	/// <summary>
	/// A native copy of the other options, owned by the wrapper.
	/// </summary>
	public unsafe LoftOptions(LoftOptions other) : this((nint)Module1.LoftOptionsNewCopy(other.GetUnmanagedObject()), true)
	{
	}

	/// <summary>
	/// Each getter reads the native options every time, and none caches a value. The enum is the
	/// native number cast, with no check that it is defined.
	/// </summary>
	public unsafe LoftOptionsNormalOption NormalOption
	{
		get { return (LoftOptionsNormalOption)Module1.LoftOptionsNormalOption(GetUnmanagedObject()); }
	}

	public unsafe bool AlignDirection
	{
		// The bool getters are marked to marshal their result as one byte.
		[return: MarshalAs(UnmanagedType.U1)]
		get { return Module1.LoftOptionsAlignDirection(GetUnmanagedObject()); }
	}

	public unsafe bool ArcLengthParam
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return Module1.LoftOptionsArcLengthParam(GetUnmanagedObject()); }
	}

	public unsafe bool Closed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return Module1.LoftOptionsClosed(GetUnmanagedObject()); }
	}

	public unsafe bool NoTwist
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return Module1.LoftOptionsNoTwist(GetUnmanagedObject()); }
	}

	public unsafe bool Ruled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return Module1.LoftOptionsRuled(GetUnmanagedObject()); }
	}

	public unsafe bool Simplify
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return Module1.LoftOptionsSimplify(GetUnmanagedObject()); }
	}

	public unsafe bool VirtualGuide
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get { return Module1.LoftOptionsVirtualGuide(GetUnmanagedObject()); }
	}

	/// <summary>
	/// The draft values and magnitudes are the native doubles, returned without any unit
	/// conversion.
	/// </summary>
	public unsafe double DraftEnd
	{
		get { return Module1.LoftOptionsDraftEnd(GetUnmanagedObject()); }
	}

	public unsafe double DraftStart
	{
		get { return Module1.LoftOptionsDraftStart(GetUnmanagedObject()); }
	}

	public unsafe double DraftStartMag
	{
		get { return Module1.LoftOptionsDraftStartMag(GetUnmanagedObject()); }
	}

	public unsafe double DraftEndMag
	{
		get { return Module1.LoftOptionsDraftEndMag(GetUnmanagedObject()); }
	}
}
