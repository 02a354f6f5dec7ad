#region Using Derivatives

using System;

using ZwBase;

#endregion

namespace ZalvaVia.RalbezoException
{
	/// <summary>
	///   Usually it's the type of the information handled has no corresponding formatter instance, so the informtion can not be shown to debug
	/// </summary>
	public class NoFormatterException : ZwException
	{
		#region Constructors/Destructors

		/// <summary>
		/// infoType must not be null, because FullName is read while building the message.
		/// </summary>
		public NoFormatterException(Type infoType)
			: base("", "", string.Format("No information formatter for type \"{0}\"", infoType.FullName))
		{
		}

		#endregion
	}
}
