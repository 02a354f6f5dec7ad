/*
 * Carries an API failure as a SocialException. The first constructor stores the service's numeric
 * code in ErrorCode, which DownloadFile tests to decide whether to absorb an error.
 */
using System;
using System.Runtime.Serialization;
using Spring.Social;

namespace SolbeRo.Social.Gokuai.Api.Impl
{
    public class GokuaiApiException : SocialException
    {
        public int ErrorCode { get; set; }

        public GokuaiApiException(int errorcode, string message)
            : base(message)
        {
            ErrorCode = errorcode;
        }
        public GokuaiApiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        protected GokuaiApiException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
