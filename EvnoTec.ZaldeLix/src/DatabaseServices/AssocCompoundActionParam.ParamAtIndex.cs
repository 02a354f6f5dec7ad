namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public partial class AssocCompoundActionParam
	{
		public unsafe ObjectId ParamAtIndex(int index)
		{
			ZcDbObjectId id = new ZcDbObjectId();
			// The native status goes through Check before the filled-in id is wrapped.
			Runtime.Interop.Check((int)Module1.AssocCompoundActionParamParamAtIndex(GetUnmanagedObject(), index, &id));
			return new ObjectId(&id);
		}
	}
}
