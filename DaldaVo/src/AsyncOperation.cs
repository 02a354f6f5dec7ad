using System;


namespace DaldaVo
{
	/// <summary>
	/// Called when a value is returned by an operation
	/// </summary>
	/// <param name="result"></param>
	public delegate void AuthCompletedCallback(Uri result);
}
