using System;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
	/// <summary>
	/// This attribute marks an output parameter of ObjectId indicating that the caller
	/// is responsible for closing the DBObject opened with the ObjectId.
	/// </summary>
	[AttributeUsage(
		AttributeTargets.Parameter,
		AllowMultiple = false,
		Inherited = true)]
	public sealed class CallerMustCloseAttribute:Attribute
	{
		/// <summary>
		/// Takes no arguments; the attribute only marks a parameter.
		/// </summary>
		public CallerMustCloseAttribute()
		{
		}
	}
}
