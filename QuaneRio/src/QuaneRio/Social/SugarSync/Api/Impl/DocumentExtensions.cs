/*
 * Converts XML between the LINQ to XML XDocument model and the DOM XmlDocument model in both
 * directions, streaming one side through a reader into the other.
 */
using System.Xml;
using System.Xml.Linq;

namespace QuaneRio.Social.SugarSync.Api.Impl {
    public static class DocumentExtensions {

        //ToXmlDocument

        public static XmlDocument ToXmlDocument(this XDocument xDocument)
        {
            var xmlDocument = new XmlDocument();
            using (var xmlReader = xDocument.CreateReader())
                xmlDocument.Load(xmlReader);
            return xmlDocument;
        }


        //ToXDocument

        public static XDocument ToXDocument(this XmlDocument xmlDocument)
        {
            using (var nodeReader = new XmlNodeReader(xmlDocument))
            {
                // Skips any declaration, comments and whitespace ahead of the first content node,
                // so XDocument.Load begins at the root element.
                nodeReader.MoveToContent();
                return XDocument.Load(nodeReader);
            }
        }

    }
}
