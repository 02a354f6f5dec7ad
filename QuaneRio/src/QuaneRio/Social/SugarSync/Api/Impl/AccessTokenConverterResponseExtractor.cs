/*
 * Response extractor for the token request. The base class converts the body to XML, and then an
 * accessToken element is appended whose text is the response's Location header followed by a
 * period.
 */
using System.Collections.Generic;
using Spring.Http.Converters;
using Spring.Rest.Client.Support;
using Spring.Http.Converters.Xml;
using System.Xml.Linq;
using Spring.Http.Client;
using Spring.Http.Converters.Json;

namespace QuaneRio.Social.SugarSync.Api.Impl
{
    class AccessTokenConverterResponseExtractor: MessageConverterResponseExtractor<XElement>
    {
        public AccessTokenConverterResponseExtractor(IList<IHttpMessageConverter> messageConverters)
            : base(messageConverters)
        {
           
        }
        public override XElement ExtractData(IClientHttpResponse response)
        {
            XElement xml = base.ExtractData(response);

            xml.Add(new XElement("accessToken", response.Headers.Location.ToString()+"."));
            return xml;
        }
    }
}
