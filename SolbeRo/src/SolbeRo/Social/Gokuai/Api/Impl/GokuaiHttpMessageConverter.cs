/*
 * JSON message converter that also accepts text/html with a UTF-8 charset, so responses labeled as
 * HTML are still deserialized as JSON through the supplied mapper.
 */
using Spring.Http;
using Spring.Http.Converters.Json;
using Spring.Json;
using Spring.Social.OAuth2;
using Spring.Rest.Client.Support;
using Ralbezo.DeviceUtility;

namespace SolbeRo.Social.Gokuai.Api.Impl
{
    internal class GokuaiHttpMessageConverter : SpringJsonHttpMessageConverter	//支持特殊MIMETYPE的JSON转换类
    {
        public GokuaiHttpMessageConverter(JsonMapper mapper)
            : base(mapper)
        {

            base.SupportedMediaTypes.Add(new MediaType("text", "html", "utf-8"));//添加支持的MIMETYPE

        }
    }
}
