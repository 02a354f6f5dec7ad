namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public partial class DBText
	{
		/// <summary>
		/// Both modes travel as their integer values, and the getters cast the native value back
		/// without a range check.
		/// </summary>
		public unsafe TextVerticalMode VerticalMode
		{
			get => (TextVerticalMode)Module1.DBTextVerticalMode(GetUnmanagedObject());
			// A failing native status from the setter becomes an exception through Check.
			set => Runtime.Interop.Check((int)Module1.DBTextSetVerticalMode(GetUnmanagedObject(), (int)value));
		}

		public unsafe TextHorizontalMode HorizontalMode
		{
			get => (TextHorizontalMode)Module1.DBTextHorizontalMode(GetUnmanagedObject());
			set => Runtime.Interop.Check((int)Module1.DBTextSetHorizontalMode(GetUnmanagedObject(), (int)value));
		}
	}
}
