/*
 * Tests that read and write Document trees through paired serializers and deserializers for XML
 * files, a registry subtree under HKEY_CURRENT_USER, menu (.mnu) text files and plain text files.
 * Each test builds its input in a temporary folder or registry key. The constructor creates the
 * folder, and Dispose removes both the folder and the key after the test. Read fills a new
 * Document from a deserializer, and Write drains a Document into a serializer, each disposing its
 * reader or writer when done. Round trips are checked with ContentEqualTo, and the written text is
 * also checked directly where its exact form matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Xunit;
using ZalraTia;
using ZalraTiaWin;
using ZwBase;
using Encoding = System.Text.Encoding;

namespace Tests.ZalraTiaWinLib
{
    public class SerializerTests : IDisposable
    {
        /// <summary>
        /// Relative to HKEY_CURRENT_USER, for the Microsoft.Win32 calls; HkcuPath is the full form
        /// that the registry deserializer takes.
        /// </summary>
        const string RegPath = @"Software\ZaldeLixTests\Serializers";
        const string HkcuPath = @"HKEY_CURRENT_USER\" + RegPath;
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "ZalraTiaWinTests");

        public SerializerTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // With false, DeleteSubKeyTree does not throw when the key is absent, so tests that
            // never touch the registry can still be disposed.
            Registry.CurrentUser.DeleteSubKeyTree(RegPath, false);
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Without text, no file is written and only the path comes back, either for a writer to
        /// create or to name a file that does not exist.
        /// </summary>
        string TempFile(string name, string text = null)
        {
            string path = Path.Combine(m_dir, name);
            if (text != null)
                File.WriteAllText(path, text);
            return path;
        }

        static Document Read(IDeserializer deser, IValidatorFactory vf)
        {
            var doc = new Document(vf);
            // The explicit cast throws at run time unless the deserializer also implements
            // IDisposable, so every reader passed in must be disposable.
            using ((IDisposable)deser)
                doc.Deserialize(deser);
            return doc;
        }

        static void Write(Document doc, ISerializer ser)
        {
            using (ser)
                doc.Serialize(ser);
        }

        [Fact]
        public void XmlFileRoundTripKeepsTheTree()
        {
            // as ZwMigrateReporter writes its log
            var log = new Document(new ValidatorFactory());
            // A null parent makes the element the root; the later elements hang under log.Root or
            // under dir.
            log.AddElement("MigLog", log.GenerateReasonableId(), null, null, null);
            log.AddElement("Event", log.GenerateReasonableId(), null, "Profiles copied", log.Root);
            Element dir = log.AddElement("Folder", null, "Support Files", new Dictionary<string, string> { { "Method", "Copy" } }, null, log.Root);
            // The value already holds an escaped ampersand, so the round trip must bring it back
            // exactly as it is stored.
            log.AddElement("File", null, null, @"C:\a &amp; b.lin", dir);
            string path = TempFile("log.xml");
            Write(log, new XMLFileSerializer(Encoding.Unicode, path));

            string text = File.ReadAllText(path);
            // Written with Encoding.Unicode, the declaration names the encoding "unicode".
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"unicode\"?>", text);
            // The element's name becomes a name attribute ahead of the element's other attributes.
            Assert.Contains("<Folder name=\"Support Files\" Method=\"Copy\">", text);
            Document back = Read(new XMLFileDeserializer(path), new ValidatorFactory());
            Assert.True(back.ContentEqualTo(log, false));
            // Changing one value of the read-back copy makes the comparison fail, so
            // ContentEqualTo compares values and the copy does not share elements with log.
            back.Root.SubElements.Values.First().Value = "changed";
            Assert.False(back.ContentEqualTo(log, false));
        }

        [Fact]
        public void XmlHeadOverSeveralLinesKeepsItsAttributes()
        {
            // The start tag of Device spans three lines with tab indents, and all three attributes
            // must still be read.
            string path = TempFile("cfg.xml", "<Root>\r\n\t<Device name=\"Box\"\r\n\t\tGuid=\"a1\"\r\n\t\tHostname=\"h\">x</Device>\r\n</Root>\r\n");
            Element dev = Read(new XMLFileDeserializer(path), new ValidatorFactory()).Root.SubElements.Values.Single();
            Assert.Equal("Box", dev.Name);
            Assert.Equal("a1", dev.Attributs["Guid"]);
            Assert.Equal("h", dev.Attributs["Hostname"]);
        }

        [Fact]
        public void RegistryRoundTripThroughAnXmlFile()
        {
            // export as SilentOperation does, import by writing the document back to the registry
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegPath + @"\Profiles"))
            {
                // The empty name sets the key's default value.
                key.SetValue("", "Default");
                // A subkey with no values and no children must still survive the export and the
                // import.
                key.CreateSubKey("Empty").Close();
                using (RegistryKey cfg = key.CreateSubKey(@"Default\Config"))
                {
                    // Backslash, slash and angle brackets must survive the XML escaping and
                    // unescaping.
                    cfg.SetValue("Template", @"C:\tpl/x<y>");
                    // A DWord of -1 reads back as the int -1, and the QWord of -2L reads back as a
                    // long, so the value kinds must be kept.
                    cfg.SetValue("Count", -1, RegistryValueKind.DWord);
                    cfg.SetValue("Big", -2L, RegistryValueKind.QWord);
                    cfg.SetValue("Menus", new[] { "a.mnu", "b c.mnu" }, RegistryValueKind.MultiString);
                    cfg.SetValue("Bin", new byte[] { 0, 10, 255 }, RegistryValueKind.Binary);
                }
            }
            Document exported = Read(new SystemRegisterDeserializer(HkcuPath + @"\Profiles"), new SystemRegistryValidatorFactory());
            string path = TempFile("Registry.xml");
            Write(exported, new XMLFileSerializer(Encoding.Unicode, path));
            // Binary data is written as uppercase hex pairs separated by spaces, with ValueCount
            // holding the byte count: 0, 10 and 255 become "00 0A FF" with a count of 3.
            Assert.Contains("ValueType=\"Binary\" ValueCount=\"3\">00 0A FF<", File.ReadAllText(path));

            // The whole test tree is removed, so every key and value seen afterwards must come
            // from the import.
            Registry.CurrentUser.DeleteSubKeyTree(RegPath);
            Document imported = Read(new XMLFileDeserializer(path), new SystemRegistryValidatorFactory());
            Assert.True(imported.ContentEqualTo(exported, false));
            // The serializer is given no target, so where to write comes from the document itself,
            // as RegistryWriterRefusesBadElements shows.
            Write(imported, new SystemRegisterSerializer());

            using (RegistryKey cfg = Registry.CurrentUser.OpenSubKey(RegPath + @"\Profiles\Default\Config"))
            {
                Assert.Equal(@"C:\tpl/x<y>", cfg.GetValue("Template"));
                Assert.Equal(-1, cfg.GetValue("Count"));
                Assert.Equal(-2L, cfg.GetValue("Big"));
                Assert.Equal(new[] { "a.mnu", "b c.mnu" }, cfg.GetValue("Menus"));
                Assert.Equal(new byte[] { 0, 10, 255 }, cfg.GetValue("Bin"));
            }
            // Exporting the recreated keys again must give the same tree as the first export.
            Document again = Read(new SystemRegisterDeserializer(HkcuPath + @"\Profiles"), new SystemRegistryValidatorFactory());
            Assert.True(again.ContentEqualTo(exported, false));
        }

        [Fact]
        public void ReadersRefuseMalformedFilesAndMissingSources()
        {
            // The closing tag does not match the opening one.
            string bad = TempFile("bad.xml", "<?xml version=\"1.0\"?>\n<Root>\n\t<A>x</B>\n</Root>\n");
            Assert.Throws<InputStreamException>(() => Read(new XMLFileDeserializer(bad), new ValidatorFactory()));
            string dupe = TempFile("dupe.xml", "<Root>\n\t<A k=\"1\" k=\"2\">x</A>\n</Root>\n");
            Assert.Throws<InputStreamException>(() => Read(new XMLFileDeserializer(dupe), new ValidatorFactory()));
            // A missing file is refused by the constructor, before any reading starts.
            Assert.Throws<FileNotExistsException>(() => new XMLFileDeserializer(TempFile("none.xml")));
            // A missing registry key is refused only when the document is read, as a
            // LogicalException.
            Assert.Throws<LogicalException>(() => Read(new SystemRegisterDeserializer(HkcuPath + @"\Missing"), new SystemRegistryValidatorFactory()));
        }

        [Fact]
        public void RegistryWriterRefusesBadElements()
        {
            var doc = new Document(new SystemRegistryValidatorFactory());
            // The root carries no path attribute, so the writer has no key to write into.
            doc.AddElement(SystemRegisterDeserializer.s_strRootCls, null, "Profiles", null, null);
            doc.AddElement(SystemRegisterDeserializer.s_strItem, null, "X", null, doc.Root);
            Assert.Throws<LogicalException>(() => Write(doc, new SystemRegisterSerializer()));

            doc = new Document(new SystemRegistryValidatorFactory());
            doc.AddElement(SystemRegisterDeserializer.s_strRootCls, null, "Profiles",
                new Dictionary<string, string> { { SystemRegisterDeserializer.s_strAttPath, HkcuPath } }, null, null);
            // ValueCount says 3 bytes but the value holds only two, so the write is refused.
            doc.AddElement(SystemRegisterDeserializer.s_strItem, null, "Bin",
                new Dictionary<string, string> { { "ValueType", "Binary" }, { "ValueCount", "3" } }, "0A FF", doc.Root);
            Assert.Throws<LogicalException>(() => Write(doc, new SystemRegisterSerializer()));
        }

        [Fact]
        public void MnuFileIsReadIntoSections()
        {
            string mnu = TempFile("menu.mnu", "// menu of tests\n// second line\n***MENUGROUP=MENU\n\n***POP1\n**FILE\n"
                + "ID_MnFile [&File]\nID_New [&New...]^C^C_new\nID_Recent [->Recent]\nID_R1 [<-One]^C^Cone\n***POP2\nID_Edit [&Edit]\n");
            // Each pattern routes a matching line to a formatter type; a line that matches none
            // goes to MNUButtonsAndAUXFormatter, the type passed next.
            var formatters = new[] {
                new InputFormatterContainer.Regular2Type(@"^//", typeof(IFMNUComment)),
                new InputFormatterContainer.Regular2Type(@"^\*\*\*POP", typeof(MNUPOPFormatter)),
            };
            Document doc = Read(new InputTextFileFormatterContainer(formatters, typeof(MNUButtonsAndAUXFormatter), null, mnu,
                "ZwMNU", "menu.mnu", null, null, null, TerminalType.TextFile), new MNUValidatorFactory());

            // The ***MENUGROUP block matches no pattern, so it becomes the ButtonsAndAUX element
            // between the comment and the two POP sections.
            Assert.Equal(new[] { "MNUComment", "ZwMNUButtonsAndAUX", "ZwMNUPOP", "ZwMNUPOP" }, doc.Root.SubElements.Values.Select(e => e.Class));
            // Consecutive comment lines merge into a single element, joined with CRLF.
            Assert.Equal("// menu of tests\r\n// second line", doc.Root.SubElements.Values.First().Value);
            Element recent = doc.SearchByPath(new XMLPath(@"menu.mnu\***POP1\**FILE\ID_Recent"));
            // The bracket text "->Recent" is kept in Info with the angle bracket escaped.
            Assert.Equal("-&gt;Recent", recent.Attributs["Info"]);
            // The "<-One" item that follows "->Recent" becomes Recent's only child, holding the
            // macro text after its bracket.
            Element r1 = recent.SubElements.Values.Single();
            Assert.Equal("^C^Cone", r1.Value);
            // The letter after & in "[&Edit]" becomes the HotKey attribute.
            Assert.Equal("E", doc.GetElementByName("ID_Edit", true, "SubNode").Attributs["HotKey"]);
        }

        [Fact]
        public void MnuFileRoundTripKeepsEveryBlock()
        {
            const string head = "// menu of tests\n// second line\n\n***MENUGROUP=TEST\n\n";
            const string pop = "***POP1\n**FILE\nID_MnFile [&File]\nID_New [&New...]^C^C_new\n\n";
            const string bars = "***TOOLBARS\n**TB_STD\nID_TbStd [_Toolbar(\"Standard\", _Top, _Show, 0, 0, 1)]\n\n"
                + "**TB_DRAW\nID_TbDraw [_Toolbar(\"Draw\", _Left, _Show, 0, 0, 1)]\nID_Line [_Button(\"Line\", \"L16\")]^C^C_line\n\n";
            const string help = "***HELPSTRINGS\nID_New [Creates a new drawing]\n";
            // The catch-all ^\*\*\* pattern also matches the ***POP and ***TOOLBARS lines, so the
            // specific patterns are listed ahead of it.
            Func<string, Document> read = path => Read(new InputTextFileFormatterContainer(new[] {
                    new InputFormatterContainer.Regular2Type(@"^//", typeof(IFMNUComment)),
                    new InputFormatterContainer.Regular2Type(@"^\*\*\*POP", typeof(IFMNUOneTwoAsterisks)),
                    new InputFormatterContainer.Regular2Type(@"^\*\*\*TOOLBARS", typeof(IFMNUTwoTwoAsterisks)),
                    new InputFormatterContainer.Regular2Type(@"^\*\*\*", typeof(IFMNUNoTwoAsterisks)),
                }, typeof(DefaultTextFileFormatter), null, path, "ZwMNU", "menu.mnu", null, null, null, TerminalType.TextFile),
                new MNUValidatorFactory());
            // a section with blocks ends the file or not
            string[] texts = { head + pop + bars + help, head + pop + bars, head + bars + pop };
            for (int i = 0; i < texts.Length; i++)
            {
                Document doc = read(TempFile(i + ".mnu", texts[i]));
                // A ** block's value is its lines joined with CRLF and with & escaped; the blank
                // line that ends the block is not part of the value.
                Assert.Equal("ID_MnFile [&amp;File]\r\nID_New [&amp;New...]^C^C_new", doc.SearchByPath(new XMLPath(@"menu.mnu\***POP1\**FILE")).Value);
                // Double quotes in a block are stored escaped as &quot;.
                Assert.Equal("ID_TbStd [_Toolbar(&quot;Standard&quot;, _Top, _Show, 0, 0, 1)]", doc.SearchByPath(new XMLPath(@"menu.mnu\***TOOLBARS\**TB_STD")).Value);
                Assert.NotNull(doc.SearchByPath(new XMLPath(@"menu.mnu\***TOOLBARS\**TB_DRAW")));
                string path = TempFile(i + "out.mnu");
                // The output formatters mirror the input ones pattern for pattern, so each element
                // is written by the counterpart of the formatter that read it.
                Write(doc, new OutputTextFileFormatterContainer(new[] {
                    new OutputFormatterContainer.Regular2Type(@"^//", typeof(OFMNUComment)),
                    new OutputFormatterContainer.Regular2Type(@"^\*\*\*POP", typeof(OFMNUOneTwoAsterisks)),
                    new OutputFormatterContainer.Regular2Type(@"^\*\*\*TOOLBARS", typeof(OFMNUTwoTwoAsterisks)),
                    new OutputFormatterContainer.Regular2Type(@"^\*\*\*", typeof(OFMNUNoTwoAsterisks)),
                }, typeof(DefaultOutputTextFileFormatter), path, Encoding.UTF8));
                // On failure the written file's text is shown as the assertion message.
                Assert.True(read(path).ContentEqualTo(doc, false), File.ReadAllText(path));
            }
        }

        [Fact]
        public void MnuWriterTakesARootWithoutChildren()
        {
            var doc = new Document(new MNUValidatorFactory());
            // A document that holds only the root, which the writer must accept.
            doc.AddElement("ZwMNU", doc.GenerateReasonableId(), "menu.mnu", null, null);
            string path = TempFile("empty.mnu");
            Write(doc, new OutputTextFileFormatterContainer(null, typeof(DefaultOutputTextFileFormatter), path, Encoding.UTF8));
            // A root without children produces an empty file.
            Assert.Equal(string.Empty, File.ReadAllText(path));
            // the writer driven by its own calls: the root ends as it began
            using (var ser = new OutputTextFileFormatterContainer(null, typeof(DefaultOutputTextFileFormatter), path, Encoding.UTF8))
            {
                // Beginning the root returns true, and ending it, then ending the document, must
                // not throw.
                Assert.True(ser.BeginWriteElement("ZwMNU", null, "menu.mnu", null, null, null));
                ser.EndWriteElement(false);
                ser.EndWriteDocument();
            }
        }

        [Fact]
        public void TextFileIsReadAsOneSectionPerRecord()
        {
            // Records are separated by a blank line, and each record's first line becomes a
            // section name.
            string txt = TempFile("notes.txt", "first\nline one\nline two\n\nsecond\nline three\n");
            Document doc = Read(new InputTextFileFormatterContainer(null, typeof(DefaultTextFileFormatter), null, txt,
                "TextFile", "notes.txt", null, null, null, TerminalType.TextFile), new ValidatorFactory());

            Assert.Equal(new[] { "first", "second" }, doc.Root.SubElements.Values.Select(e => e.Name));
            // The rest of the record, blank line included, becomes the value of the section's
            // single child.
            Assert.Equal("line one\nline two\n\n", doc.SearchByPath(new XMLPath(@"notes.txt\first")).SubElements.Values.Single().Value);
            // The last record has no blank line in the file, yet its value still ends in two
            // newlines: "line three\n" is read as "line three\n\n".
            Assert.Equal("line three\n\n", doc.SearchByPath(new XMLPath(@"notes.txt\second")).SubElements.Values.Single().Value);
        }
    }
}
