/*
 * Wraps a native kernel descriptor and exposes five public static UniqueString fields, each
 * holding one value shared by every instance. The pointer accessor is protected, so only derived
 * classes can reach it.
 */
using EvnoTec.ZaldeLix.Runtime;


namespace EvnoTec.ZaldeLix.GraphicsSystem
{
	[Wrapper("ZcGiKernelDescriptor")]
	public class KernelDescriptor : DisposableWrapper
	{
		public static UniqueString Drawing2D;

		public static UniqueString Drawing3D;

		public static UniqueString Drawing3D2;

		public static UniqueString Selection3D;

		public static UniqueString RapidRTRendering3D;

		protected unsafe ZcGiKernelDescriptor* GetUnmanagedObject()
		{
			return (ZcGiKernelDescriptor*)UnmanagedObject.ToPointer();
		}
	}
}
