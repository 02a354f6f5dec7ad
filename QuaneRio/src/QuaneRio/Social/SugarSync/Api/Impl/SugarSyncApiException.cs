using QuaneRio.Social.SugarSync.Api;
using Spring.Social;
using System;
using System.Runtime.Serialization;

namespace QuaneRio.Social.SugarSync.Api.Impl
{
    /// <summary>
    /// Represents an error response returned by the SugarSync API.
    /// This exception is thrown by the various SugarSync templates when a call to the SugarSync API returns an error.
    /// This could happen if request parameters are missing or malformed or if an authorization error occurs due to an expired access token.
    /// </summary>
   
    public class SugarSyncApiException : SocialException
    {
       
        
        /// <summary>
        /// Set only by the code-and-message constructor; otherwise it stays zero.
        /// </summary>
        public int ErrorCode { get; set; }



        public SugarSyncApiException(int errorcode, String message)
            : base(message)
        {
            this.ErrorCode = errorcode;
        }

        /// <summary>
        /// Wraps a lower-level failure, leaving ErrorCode at zero.
        /// </summary>
        public SugarSyncApiException (String message, System.Exception innerException) : base (message, innerException)
	    {
        }

        /// <summary>
        /// Needed so the exception can be rebuilt after crossing a serialization boundary.
        /// </summary>
        protected SugarSyncApiException(SerializationInfo info, StreamingContext context)
                : base(info, context)
        {
        }

    }
}
