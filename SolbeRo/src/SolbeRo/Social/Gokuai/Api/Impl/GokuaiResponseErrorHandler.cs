/*
 * Turns failed Gokuai HTTP responses into exceptions. HandleError first decodes the response body
 * with its declared charset, or UTF-8 without a byte-order mark when none is given, and tries to
 * parse it as JSON; a JSON object becomes a GokuaiApiException carrying its error_code and
 * error_msg. When the body is missing, unparsable or not an object, the default handler runs and
 * anything it throws is wrapped in an AggregateException. The class also keeps the token-refresh
 * handler it is constructed with and a table of numeric error codes mapped to descriptions.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Spring.Http;
using Spring.Http.Converters.Json;
using Spring.Json;
using Spring.Social.OAuth2;
using Spring.Rest.Client.Support;
using Ralbezo.DeviceUtility;

namespace SolbeRo.Social.Gokuai.Api.Impl
{
    class GokuaiResponseErrorHandler : DefaultResponseErrorHandler//處理異常類
       
    {private Dictionary<int,string> errorDesc = new Dictionary<int, string>();

     /// <summary>
     /// Fills errorDesc with API error codes and their descriptions; because Dictionary.Add rejects
     /// duplicate keys, a second call would throw ArgumentException.
     /// </summary>
     private void AddErrorDesc()
     {
         errorDesc.Add(304, "没有数据返回");

         errorDesc.Add(400, "请求数据不合法");
         errorDesc.Add(40001, "请求地址错误");
         errorDesc.Add(40002, "请求方法错误");
         errorDesc.Add(40003, "请求参数错误");
         errorDesc.Add(40004, "上传文件最大只支持20M");
         errorDesc.Add(40006, "上传文件大小不正确");
         errorDesc.Add(40010, "请不要在名称中使用 / \\ : * ? \" < > |");
         errorDesc.Add(40011, "名称过长");
         errorDesc.Add(40012, "路径过长");


         errorDesc.Add(40023, "该共享文件夹已锁定，您不能删除或退出");

         errorDesc.Add(40044, "共享对象不能为空");
         errorDesc.Add(40046, "您没有权限再次共享该文件夹");

         errorDesc.Add(401, "没有进行身份验证");
         errorDesc.Add(40101, "token无效");
         errorDesc.Add(40102, "token已经过期");
         errorDesc.Add(40103, "Oauth client不存在");
         errorDesc.Add(40104, "签名值不合法");
         errorDesc.Add(40105, "该设备已限制使用");
         errorDesc.Add(40107, "Oauth secret不存在");
         errorDesc.Add(40108, "请求服务器不在授权范围内");
         errorDesc.Add(40109, "该应用未开启");
         errorDesc.Add(40110, "已超出应用每小时请求次数限制");
         errorDesc.Add(40111, "已超出应用单用户每小时请求次数限制");


         errorDesc.Add(403, "没有权限访问对应的资源");
         errorDesc.Add(40301, "请求的方法不支持");
         errorDesc.Add(40303, "邮箱或密码不正确，请重试");
         errorDesc.Add(40310, "没有操作权限");
         errorDesc.Add(40311, "没有权限访问该空间");
         errorDesc.Add(40314, "文件已被锁定，不能删除");
         errorDesc.Add(40316, "您的邮箱帐号还未验证，不能使用共享功能");
         errorDesc.Add(40317, "您没有权限删除或退出该局域网文件夹");
         errorDesc.Add(40318, "您无法删除、重命名或移动应用文件夹\"()\"");
         errorDesc.Add(40320, "用户空间正在被操作中, 请稍候再试");
         errorDesc.Add(40321, "你的存储空间不足");
         errorDesc.Add(40322, "没有权限操作该文件");
         errorDesc.Add(40323, "没有权限接收该文件夹");
         errorDesc.Add(403100, "团队管理员已限制您使用共享功能");
         errorDesc.Add(403101, "团队管理员已限制您共享文件夹/文件给非团队成员");
         errorDesc.Add(403102, "团队管理员已限制您二次共享文件夹");
         errorDesc.Add(403106, "该成员不是当前团队的成员，您没有权限查看");

         errorDesc.Add(404, "请求的资源不存在");
         errorDesc.Add(40401, "用户空间不存在或已删除");
         errorDesc.Add(40402, "文件不存在或已删除");
         errorDesc.Add(40403, "文件已丢失，无法恢复");


         errorDesc.Add(500, "服务器内部错误");
         errorDesc.Add(502, "接口API关闭或正在升级");
         errorDesc.Add(503, "服务端资源不可用");
         errorDesc.Add(50301, "无法获取到上传服务器");
     }



        // For easy access to the Encoding for HTTP communications
        private static readonly Encoding DEFAULT_CHARSET = new UTF8Encoding(false);

        public GokuaiResponseErrorHandler(IRefreshTokenHandler handler)
        {
            this.TokenExpiredHandle = handler;
        }
        public IRefreshTokenHandler TokenExpiredHandle { get; set; }

        public override void HandleError(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
        {
            // In the case of an error, Gokuai may have returned a JSON error object
            // Try to see if one was returned and use it


            JsonObject data = ExtractErrorDetailsFromResponse(response) as JsonObject;//data使用獲取到的錯誤信息
            // A JSON array or scalar makes the as-cast yield null, so only an object reaches the
            // GokuaiApiException path.
            if (data != null)
            {
                throw new GokuaiApiException(data.GetValue<int>("error_code"), data.GetValue<string>("error_msg"));//返回了錯誤信息則拋出異常
            }
            try
            {
                base.HandleError(requestUri, requestMethod, response);//未解析到錯誤信息，交由默認處理
            }
            catch (Exception ex)
            {
                // Wrapping keeps the base handler's exception as InnerException, so callers
                // catching AggregateException still find the underlying HTTP error inside it.
                throw new AggregateException("Error consuming Gokuai REST API.", ex);
            }

        }

        /// <summary>
        /// Returns the parsed body or null; null means there is no structured error and lets
        /// HandleError fall back to the default handling.
        /// </summary>
        private JsonValue ExtractErrorDetailsFromResponse(HttpResponseMessage<byte[]> response)
        {
            if (response.Body == null)
            {
                return null;//response沒有返回值則認為是沒返回錯誤代碼
            }

            MediaType contentType = response.Headers.ContentType;
            // Example: Content-Type text/html with no charset is decoded as UTF-8, the same
            // encoding the message converter registers for that media type.
            Encoding charset = (contentType != null && contentType.CharSet != null ? contentType.CharSet : DEFAULT_CHARSET);
            string responseBody = charset.GetString(response.Body, 0, response.Body.Length);

            JsonValue errors;
            if(!JsonValue.TryParse(responseBody,out errors))
            {return null;}
            return errors;//當Response返回內容解析成功則返回錯誤結果
        }
    }
}
