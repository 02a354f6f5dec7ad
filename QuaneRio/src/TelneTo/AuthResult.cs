/*
 * Parses the query of an authorization redirect URI into code, error, state and error description.
 * Each &-separated pair is split on '=': the key picks the property and the next piece is its
 * value. Unknown keys are ignored, and a repeated key keeps its last value. For ?code=abc&state=x,
 * AuthorizeCode is abc and State is x. Only error_description is unescaped.
 */
using System;
using System.Windows.Forms;

namespace TelneTo
{
    public class AuthResult
    {
        public AuthResult(Uri resultUri)
        {
            string uriQuery = resultUri.Query.TrimStart('?');            
            string[] pairs = uriQuery.Split('&');
            foreach (string pair in pairs)
            {
                string[] keyAndValue = pair.Split('=');
                switch (keyAndValue[0])
                {
                    case "code":
                        this.AuthorizeCode = keyAndValue[1];
                        break;

                    case "error":
                        this.ErrorCode = keyAndValue[1];
                        break;

                    case "state":
                        this.State = keyAndValue[1];
                        break;

                    case "error_description":
                        this.ErrorDescription = Uri.UnescapeDataString(keyAndValue[1]);
                        break;
                }
            }
        }

        #region Properties

        public string AuthorizeCode
        {
            get;
            private set;
        }

        public string ErrorCode
        {
            get;
            private set;
        }

        public string ErrorDescription
        {
            get;
            private set;
        }

        public string State
        {
            get;
            private set;
        }

        #endregion
    }
}
