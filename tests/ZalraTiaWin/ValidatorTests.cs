using System.Collections.Generic;
using Xunit;
using ZalraTia;
using ZalraTiaWin;

namespace Tests.ZalraTiaWinLib
{
    public class ValidatorTests
    {
        /// <summary>
        /// The root is DirInfo; dir is a Folder under it that the tests add into.
        /// </summary>
        static Document NewDoc(IValidatorFactory vf, out Element dir)
        {
            var doc = new Document(vf);
            doc.AddElement("DirInfo", null, null, null, null);
            dir = doc.AddElement("Folder", null, "Menus", null, doc.Root);
            return doc;
        }

        static Dictionary<string, string> Att(string name, string value)
        {
            return new Dictionary<string, string> { { name, value } };
        }

        [Fact]
        public void XmlRulesRefuseBadClassesNamesValuesAndAttributes()
        {
            Element dir;
            Document doc = NewDoc(new ValidatorFactory(), out dir);
            // Refused in turn: a class starting with xml, a class with a space, two colons, a
            // quote in a name, a less-than or bare ampersand in a value, an ID attribute, and a
            // forward slash in Path.
            Assert.Throws<ValidateFailException>(() => doc.AddElement("xmlItem", null, null, null, dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("two words", null, null, null, dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("a:b:c", null, null, null, dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", null, "a\"b", null, dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", null, null, "a<b", dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", null, null, "a & b", dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", null, null, Att("ID", "1"), null, dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", null, null, Att("Path", "a/b"), null, dir));
            Element ok = doc.AddElement("File", null, "x.mnu", Att("Path", "a\\b"), "a &amp; b > c", dir);
            Assert.Equal("a &amp; b > c", ok.Value);
            // The count of 1 shows the refused adds left nothing behind.
            Assert.Equal(1, dir.GetSubElementCount());
        }

        [Fact]
        public void XmlRulesKeepTheTreeShape()
        {
            Element dir;
            Document doc = NewDoc(new ValidatorFactory(), out dir);
            Element file = doc.AddElement("File", null, "x.mnu", "x", dir);
            // A name already used under the same parent is refused, and so is renaming to a
            // sibling's name.
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", null, "x.mnu", "y", dir));
            doc.AddElement("File", null, "y.mnu", "y", dir);
            Assert.Throws<ValidateFailException>(() => file.Name = "y.mnu");
            // A File takes no children, and a Folder that has children takes no value.
            Assert.Throws<ValidateFailException>(() => doc.AddElement("Part", null, null, null, file));
            Assert.Throws<ValidateFailException>(() => dir.Value = "text");
            // A second root is refused, as are the id "07" and an id already in use, while "70" is
            // kept.
            Assert.Throws<ValidateFailException>(() => doc.AddElement("Other", null, null, null, null));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", "07", null, null, dir));
            Assert.Throws<ValidateFailException>(() => doc.AddElement("File", file.Id, null, null, dir));
            Assert.Equal("70", doc.AddElement("File", "70", null, null, dir).Id);
        }

        [Fact]
        public void RegistryAndMnuValidatorsEscapeWhatXmlRefuses()
        {
            Element dir;
            Document reg = NewDoc(new SystemRegistryValidatorFactory(), out dir);
            // The registry validator replaces /, < and > with its own tokens instead of refusing
            // them; an empty attribute is kept.
            Element item = reg.AddElement("RegItem", null, "a/b", Att("ValueType", ""), "<x>", dir);
            Assert.Equal("a" + SystemRegistryElementValidator.sLeftSlash + "b", item.Name);
            Assert.Equal(SystemRegistryElementValidator.sLt + "x" + SystemRegistryElementValidator.sGt, item.Value);
            Assert.Equal("", item.Attributs["ValueType"]);

            Document mnu = NewDoc(new MNUValidatorFactory(), out dir);
            // The MNU validator escapes <, > and & as entities, and the next line shows it accepts
            // a repeated name under one parent.
            Element sub = mnu.AddElement("SubNode", null, "ID_A", Att("Info", "&File"), "^C<x>", dir);
            mnu.AddElement("SubNode", null, "ID_A", null, dir);
            Assert.Equal("^C&lt;x&gt;", sub.Value);
            Assert.Equal("&amp;File", sub.Attributs["Info"]);
        }
    }
}
