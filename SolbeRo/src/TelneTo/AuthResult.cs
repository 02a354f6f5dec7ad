/*
 * Parses an OAuth redirect URI's query string into the authorization code, error code, error
 * description and state.
 */
using System;
using System.Windows.Forms;
namespace TelneTo//授权结果类
{
    public class AuthResult
    {
        #region properties
        public string AuthorizeCode { get; private set; }
        public string ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; }
        public string State { get; private set; }
        #endregion

        public AuthResult(Uri resultUri)
        {
            string data = resultUri.Query.TrimStart(new char[] { '?' });
            string[] paras = data.Split(new char[] { '&' });
            foreach (string para in paras)
            {
                // Each pair is split on every '=', so only text up to a second '=' is kept, and a
                // recognized key with no '=' throws IndexOutOfRangeException; unknown keys are
                // ignored and repeated keys overwrite earlier ones.
                string[] p = para.Split(new char[] { '=' });
                switch (p[0])
                {
                    case "code":
                        this.AuthorizeCode = p[1];
                        break;
                    case "error":
                        this.ErrorCode = p[1];
                        break;
                    case "error_description":
                        // Only the description is unescaped; for example
                        // error_description=bad%20code becomes "bad code", while code and state
                        // keep their raw encoding.
                        this.ErrorDescription = Uri.UnescapeDataString(p[1]);
                        break;
                    case "state":
                        this.State = p[1];
                        break;
                }
            }
        }
    }
}
