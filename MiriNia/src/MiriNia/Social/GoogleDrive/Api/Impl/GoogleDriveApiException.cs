/*
 * Carries a Google Drive API failure as an exception that holds a GoogleDriveApiError value
 * alongside the message. The value survives serialization: GetObjectData writes it under the
 * "Error" key and the protected constructor reads it back under the same key.
 */
using System;
using Spring.Social;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace MiriNia.Social.GoogleDrive.Api.Impl
{
    public class GoogleDriveApiException : SocialException
    {
        private GoogleDriveApiError error;

        public GoogleDriveApiError Error { get { return error; } }

        public GoogleDriveApiException(String message, GoogleDriveApiError error) : base(message) { this.error = error; }

        /// <summary>
        /// Failures that only wrap another exception have no specific error, so they are marked
        /// Unknown.
        /// </summary>
        public GoogleDriveApiException(String message, Exception innerException) : base(message, innerException) { error = GoogleDriveApiError.Unknown; }

        protected GoogleDriveApiException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info != null)
            {
                // The key must match the one written in GetObjectData, or deserializing throws
                // instead of restoring the error value.
                error = (GoogleDriveApiError)info.GetValue("Error", typeof(GoogleDriveApiError));
            }
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            if (info != null)
            {
                // Base data goes in first, and then the error is added under "Error" so that the
                // serialization constructor can read it back.
                info.AddValue("Error", error);
            }
        }
    }
}
