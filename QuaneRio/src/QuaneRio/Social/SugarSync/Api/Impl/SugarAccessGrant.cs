/*
 * Wraps an XML authorization response: keeps the raw element, reads its user child, and turns its
 * accessToken and expiration children into an OAuth2 AccessGrant whose lifetime is counted in
 * seconds from now.
 */
using System;
using System.Xml.Linq;
using Spring.Social.OAuth2;

namespace QuaneRio.Social.SugarSync.Api.Impl {
    public class SugarAccessGrant
    {
        public AccessGrant Grant { get; private set; }
        public String User{get; private set;}
        public XElement Element{get; private set;}

        private AccessGrant XMLToGrant(XElement element, String refreshToken)
        {
            try
            {
                
                if (null == element)
                    return null;

                var ele = element;

                if (ele.Element("expiration") == null || ele.Element("accessToken") == null)
                    return null;

                // Lifetime is expiration minus local now, truncated to whole seconds: an
                // expiration 3600.7 s ahead gives 3600, and a past one gives a negative count.
                var diff = DateTime.Parse(ele.Element("expiration").Value) - DateTime.Now;

                return new AccessGrant(ele.Element("accessToken").Value, null, refreshToken, 
                    (int) diff.TotalSeconds);
            }
            catch(Exception)
            {
                // Any parse failure gives a null Grant instead of an exception.
                return null;
            }
        }
        public SugarAccessGrant(XElement element, String refreshToken)
        {
            Grant = XMLToGrant(element,refreshToken);
            Element = element;
            // A null element or a missing user child throws here, after Grant has already been
            // set.
            User = Element.Element("user").Value;
        }

    }
}
