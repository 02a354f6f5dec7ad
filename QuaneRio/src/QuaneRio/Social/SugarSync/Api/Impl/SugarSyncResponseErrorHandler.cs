/*
 * Turns failed SugarSync HTTP responses into exceptions. A body that parses as a JSON object
 * becomes a SugarSyncApiException with its error_code and error_msg. Any other body goes to the
 * Spring.NET default handling, and whatever that throws is wrapped in an AggregateException. The
 * body is decoded with the charset named in Content-Type, or UTF-8, and is used only when it is
 * valid JSON. A table from numeric error codes to messages is also kept, filled by AddErrorDesc.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Spring.Rest.Client.Support;
using Spring.Http;
using Spring.Json;
using Ralbezo.DeviceUtility;

namespace QuaneRio.Social.SugarSync.Api.Impl
{
    class SugarSyncResponseErrorHandler : DefaultResponseErrorHandler
    {
        /// <summary>
        /// UTF-8 without a byte-order mark, used when the response names no charset.
        /// </summary>
        private static readonly Encoding DEFAULT_CHARSET = new UTF8Encoding(false);

        public SugarSyncResponseErrorHandler(IRefreshTokenHandler handler)
        {
            TokenExpiredHandle = handler;
        }

        public IRefreshTokenHandler TokenExpiredHandle { get; set; }

        public override void HandleError(Uri requestUri, HttpMethod requestMethod, HttpResponseMessage<byte[]> response)
        {
            // A JSON object body is taken as the SugarSync error payload; a JSON array or scalar
            // fails the cast and falls through to the default handling.
            JsonObject error = ExtractErrorDetailsFromResponse(response) as JsonObject;
            if (null != error)
                throw new SugarSyncApiException(error.GetValue<int>("error_code"), error.GetValue<string>("error_msg"));

            try
            {
                base.HandleError(requestUri, requestMethod, response);
            }
            catch (Exception exc)
            {
                // Callers see an AggregateException whose InnerException is what the default
                // handler threw.
                throw new AggregateException("Error consuming SugarSync REST API.", exc);
            }
        }

        /// <summary>
        /// Each sub-code begins with its HTTP status code, so 40102 belongs under 401 and 403100
        /// under 403.
        /// </summary>
        Dictionary<int, string> errorDesc = new Dictionary<int, string>();

        /// <summary>
        /// Dictionary.Add rejects repeated keys, so a second call on the same instance throws
        /// ArgumentException at the first key, 304.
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

        private JsonValue ExtractErrorDetailsFromResponse(HttpResponseMessage<byte[]> response)
        {
            if (response.Body == null)
            {
                // With no body there are no details, and HandleError falls back to the default
                // handling.
                return null;
            }

            MediaType contentType = response.Headers.ContentType;
            // The Content-Type header decides the decoding only when it carries a charset;
            // otherwise the body is read as UTF-8.
            Encoding charset = contentType != null && contentType.CharSet != null ? contentType.CharSet : DEFAULT_CHARSET;
            String body = charset.GetString(response.Body, 0, response.Body.Length);
            JsonValue value;
            // A body that is not JSON, such as an HTML error page, gives null instead of throwing.
            if (!JsonValue.TryParse(body, out value))
                return null;

            return value;
        }

    }
}
