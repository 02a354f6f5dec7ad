using System;


namespace DaldaVo
{
	/// <summary>
	/// The product's application keys, handed to a device driver when it asks the user to authorize
	/// </summary>
	[Serializable]
	public class ApplicationAuthID
	{
		public ApplicationAuthID(string publicToken, string privateToken)
		{
			PublicToken = publicToken;
			PrivateToken = privateToken;
		}

		/// <summary>
		/// Public application key
		/// </summary>
		public string PublicToken { get; private set; }

		/// <summary>
		/// Private application key
		/// </summary>
		public string PrivateToken { get; private set; }
	}
}
