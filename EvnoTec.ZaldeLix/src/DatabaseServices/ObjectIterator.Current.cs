namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class ObjectIterator
	{
		/// <summary>
		/// The id of the object the native iterator sits on.
		/// </summary>
		public unsafe object Current
		{
			get
			{
				ZcDbObjectId id = new ZcDbObjectId();
				UnsafeNativeMethods.ZcDbObjectIterator.ObjectId(GetUnmanagedObject(), &id);
				return new ObjectId(&id);
			}
		}
	}
}
