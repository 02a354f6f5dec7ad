/*
 * Parses the query string of an OAuth2 redirect URI into the authorization code, error code, error
 * description and state. Keys that are not recognised are skipped, and when a key appears more
 * than once, the last value wins.
 */
using System;

namespace TelneTo
{
    public class AuthResult
    {
        public AuthResult(Uri resultUri)
        {
            string uri = resultUri.Query.TrimStart('?');
            string[] properties = uri.Split('&');

            foreach (var item in properties)
            {
                // Only the text between the first and second '=' is kept as the value, so a value
                // that itself contains '=' ends up shortened.
                string[] dict = item.Split('=');

                // For example, "?code=abc&state=xyz" sets AuthorizeCode to "abc" and State to
                // "xyz", and leaves both error properties null.
                switch (dict[0])
                {
                    case "code":           //授权码
                        AuthorizeCode = dict[1];
                        break;
                    case "error":           //错误码
                        ErrorCode = dict[1];
                        break;
                    // Only the description is unescaped; the code, error and state values are kept
                    // exactly as they appear in the URI.
                    case "error_description":  //错误信息
                        // 检索指定的统一资源定位符 (URL) 字符串并将其返回到未转义的形式
                        ErrorDescription = Uri.UnescapeDataString(dict[1]);
                        break;
                    case "state":           //状态值
                        State = dict[1];
                        break;
                    default:
                        break;
                }
            }
        }

        public string AuthorizeCode { get; private set; }

        public string ErrorCode { get; private set; }

        public string ErrorDescription { get; private set; }

        public string State { get; private set; }
    }
}
