using System.Collections.Generic;
using Xunit;
using ZalraTia;

namespace Tests.ZalraTiaLib
{
    public class DocumentTests
    {
        /// <summary>Validators that take every field as it is.</summary>
        class PassAll : IValidatorFactory, IElementValidator, IDocumentValidator
        {
            public IElementValidator CreateElementValidator(Element elm, Document doc) { return this; }
            public IDocumentValidator CreateDocumentValidator(Document doc) { return this; }
            public string VerifyClass(string cls) { return cls; }
            public string VerifyNameModify(string name) { return name; }
            public string VerifyValueModify(string value) { return value; }
            public string VerifyNamespace(string ns) { return ns; }
            public string VerifyNamespaceSymble(string symble) { return symble; }
            public string VerifyNamespaceReference(string nsr) { return nsr; }
            public string VerifyAddAttribut(string att, string value) { return value; }
            public Element VerifyAddElement(Element parent, Element newElm) { return newElm; }
            public Element VerifyParentModify(Element parent) { return parent; }
            public string VerifyId(string id) { return id; }
            public Element VerifyRootElement(Element newElm) { return newElm; }
        }

        // Profiles\Default\{Config\Template = "C:\tpl", MenuFile = "zaldelix.mnu"}
        static Document Build(string template)
        {
            var doc = new Document(new PassAll());
            // A null parent makes the element the document root.
            Element root = doc.AddElement("RegRoot", null, "Profiles", null, null);
            Element def = doc.AddElement("RegEntry", null, "Default", null, root);
            Element cfg = doc.AddElement("RegEntry", null, "Config", null, def);
            // This overload takes an attribute dictionary before the value; the shorter one takes
            // only name, value and parent.
            doc.AddElement("RegItem", null, "Template", new Dictionary<string, string> { { "ValueType", "String" } }, template, cfg);
            doc.AddElement("RegItem", null, "MenuFile", "zaldelix.mnu", def);
            return doc;
        }

        [Fact]
        public void ElementsAreFoundByPathNameAndIdAndRemovedWithTheirSubtree()
        {
            Document doc = Build(@"C:\tpl");
            // A path is the element names from the root down, joined by backslashes.
            Element tpl = doc.SearchByPath(new XMLPath(@"Profiles\Default\Config\Template"));
            Assert.Equal(@"C:\tpl", tpl.Value);
            Assert.Equal(@"Profiles\Default\Config\Template", tpl.Path.ToString());
            Assert.Null(doc.SearchByPath(new XMLPath(@"Profiles\Other\Config\Template")));
            Assert.Same(tpl, doc.GetElementByName("Template", true, "RegItem"));
            Assert.Null(doc.GetElementByName("Template", false, null));
            Assert.Same(tpl, doc.GetElementById(tpl.Id));

            Element cfg = tpl.Parent;
            // Removing Config takes Template with it, id included, and leaves Default with only
            // MenuFile.
            doc.RemoveElement(cfg);
            Assert.False(doc.HasId(tpl.Id));
            Assert.Null(doc.SearchByPath(new XMLPath(@"Profiles\Default\Config")));
            Assert.Equal(1, doc.SearchByPath(new XMLPath(@"Profiles\Default")).GetSubElementCount());
        }

        [Fact]
        public void IdsAreUniqueAndAnElementWithoutNameHasNoPath()
        {
            Document doc = Build("x");
            // Generated ids are distinct but not reserved; HasId stays false until an element
            // takes one.
            string a = doc.GenerateReasonableId(), b = doc.GenerateReasonableId();
            Assert.NotEqual(a, b);
            Assert.False(doc.HasId(a));
            // An element with a null name still gets an id, but it has no Path.
            Element unnamed = doc.AddElement("File", null, null, "f.txt", doc.Root);
            Assert.True(doc.HasId(unnamed.Id));
            Assert.Null(unnamed.Path);
        }

        [Fact]
        public void DocumentsCompareByContentNotIds()
        {
            Document a = Build(@"C:\tpl"), b = Build(@"C:\tpl");
            // Spending an extra id on b changes no content, so the two still compare equal.
            b.GenerateReasonableId();
            Document c = Build(@"C:\elsewhere");
            Assert.True(a.ContentEqualTo(b, false));
            Assert.False(a.ContentEqualTo(c, false));
            // SubElements is keyed by element id.
            b.Root.SubElements[b.GetElementByName("Default", true, null).Id].RemoveAllSubElement();
            Assert.False(a.ContentEqualTo(b, false));
        }

        [Fact]
        public void XmlPathSetAtChangesItselfSetAtConstACopy()
        {
            var path = new XMLPath(@"Profiles\Default\Menus");
            // SetAtConst returns a changed copy and leaves the path alone; SetAt changes the path
            // itself and returns it. Index 1 is the second segment.
            XMLPath copy = path.SetAtConst(1, "Mine");
            Assert.Equal(@"Profiles\Default\Menus", path.ToString());
            Assert.Equal(@"Profiles\Mine\Menus", copy.ToString());
            Assert.True(path.SetAt(1, "Mine").IsEqualTo(copy));
            // Profiles\Mine\Menus loses its first and last segments, leaving Mine.
            Assert.Equal(@"Mine", copy.RemoveFirst().RemoveLast().ToString());
        }

        [Fact]
        public void SearchElementsFindsByEachMethod()
        {
            Document doc = Build(@"C:\Tpl");
            // Fuzzy matches a substring and ignores case unless CaseSensitive is added, so "tpl"
            // hits C:\Tpl only without it. No match gives null, not an empty array.
            Element[] found = doc.SearchElements(Element.Fields.Value, null, "tpl", SearchPolicy.SearchMethod.Fuzzy, true, false);
            Assert.Equal("Template", Assert.Single(found).Name);
            Assert.Null(doc.SearchElements(Element.Fields.Value, null, "tpl", SearchPolicy.SearchMethod.Fuzzy | SearchPolicy.SearchMethod.CaseSensitive, true, false));
            Assert.Equal("MenuFile", Assert.Single(doc.SearchElements(Element.Fields.Name, null, "menufile", SearchPolicy.SearchMethod.IgnoreCase, true, false)).Name);
            Assert.Null(doc.SearchElements(Element.Fields.Name, null, "menufile", SearchPolicy.SearchMethod.CaseSensitive, true, false));
            // Fields combine as flags; the pattern matches the two RegItem tags.
            Assert.Equal(2, doc.SearchElements(Element.Fields.AttributeValue | Element.Fields.Tag, null, "^Reg(Item|String)$", SearchPolicy.SearchMethod.Reguler, true, false).Length);
        }

        [Fact]
        public void SearchElementsLooksInContainersOnlyWhenNotLeafOnlyAndStopsAtTheFirstHit()
        {
            Document doc = Build("x");
            // With leaf-only set, containers such as Config are skipped; the last flag set to true
            // stops at the first hit.
            Assert.Null(doc.SearchElements(Element.Fields.Name, null, "Config", SearchPolicy.SearchMethod.CaseSensitive, true, false));
            Assert.Single(doc.SearchElements(Element.Fields.Name, null, "Config", SearchPolicy.SearchMethod.CaseSensitive, false, false));
            // All five elements, root included, carry a tag starting with Reg.
            Assert.Equal(5, doc.SearchElements(Element.Fields.Tag, null, "Reg", SearchPolicy.SearchMethod.Fuzzy, false, false).Length);
            Assert.Single(doc.SearchElements(Element.Fields.Tag, null, "Reg", SearchPolicy.SearchMethod.Fuzzy, false, true));
            // A start path limits the search to that element and its subtree: Config and Template,
            // so two.
            Element[] under = doc.SearchElements(Element.Fields.Tag, new XMLPath(@"Profiles\Default\Config"), "Reg", SearchPolicy.SearchMethod.Fuzzy, false, false);
            Assert.Equal(2, under.Length);
        }
    }
}
