namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed partial class AssocArray
	{
		/// <summary>
		/// The associative array the entity holds, found through its array action body; null when
		/// it holds none.
		/// </summary>
		public static unsafe AssocArray GetAssociativeArray(ObjectId entity)
		{
			ZcDbObjectId id = new ZcDbObjectId { m_val = entity.m_id };
			ZcDbObjectId actionBody = new ZcDbObjectId();
			Module1.AssocArrayGetActionBody(&id, &actionBody);
			return actionBody.m_val == 0 ? null : new AssocArray(entity, new ObjectId(&actionBody));
		}
	}
}
