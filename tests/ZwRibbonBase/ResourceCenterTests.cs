using System.IO;
using System.Resources;
using Xunit;
using ZwRibbonBase;

namespace Tests.ZwRibbonBase
{
    public class ResourceCenterTests
    {
        static string WriteResources(string name, params string[] pairs)
        {
            // The file sits in the temp folder under a fixed name and is overwritten on each run.
            string path = Path.Combine(Path.GetTempPath(), name + ".resources");
            using (ResourceWriter w = new ResourceWriter(path))
            {
                for (int i = 0; i < pairs.Length; i += 2)
                    w.AddResource(pairs[i], pairs[i + 1]);
            }
            return path;
        }

        [Fact]
        public void TextComesFromTheFirstResourcesFile()
        {
            ZwResourceCenter center = new ZwResourceCenter();
            center.AddResFile(WriteResources("ribbon-a", "ID_RB3402", "Workspace", "ZWRC_OPEN", "Open"));
            // The first file added wins, so its value of ID_RB3402 hides this one.
            center.AddResFile(WriteResources("ribbon-b", "ID_RB3402", "Other"));

            Assert.Equal("Workspace", center.GetResource("ID_RB3402", EnumResourceType.RT_String));
            // The tooltip lookup of RCDATA_16_OPEN yields the text stored under ZWRC_OPEN.
            Assert.Equal("Open", center.GetResource("RCDATA_16_OPEN", EnumResourceType.TOOLTIP));
            // An unknown string key gives empty, but the image type gives null.
            Assert.Equal(string.Empty, center.GetResource("ID_NONE", EnumResourceType.RT_STRING));
            Assert.Null(center.GetResource("ID_RB3402", EnumResourceType.RT_Image));
        }
    }
}
