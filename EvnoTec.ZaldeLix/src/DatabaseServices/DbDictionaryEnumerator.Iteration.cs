namespace EvnoTec.ZaldeLix.DatabaseServices
{
	// The position and entry of DbDictionaryEnumerator (DbDictionaryEnumerator.cs) over the native
	// iterator, which starts on the first entry; erased entries are passed over when the
	// enumerator skips them.
	public partial class DbDictionaryEnumerator
	{
		public virtual unsafe bool MoveNext()
		{
			if (m_bBeforeFirst)
			{
				m_bBeforeFirst = false;
			}
			else
			{
				Module1.DbDictionaryIteratorNext(GetUnmanagedObject(), m_bSkipDeleted);
			}
			return !Module1.DbDictionaryIteratorDone(GetUnmanagedObject());
		}

		public virtual unsafe string Key => new string(Module1.DbDictionaryIteratorName(GetUnmanagedObject()));

		public virtual unsafe ObjectId Value
		{
			get
			{
				ZcDbObjectId id = new ZcDbObjectId();
				Module1.DbDictionaryIteratorObjectId(GetUnmanagedObject(), &id);
				return new ObjectId(&id);
			}
		}
	}
}
