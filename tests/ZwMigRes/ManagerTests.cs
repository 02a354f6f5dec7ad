using System.Globalization;
using Xunit;
using ZwMigRes;

namespace Tests.ZwMigRes
{
    public class ManagerTests
    {
        [Fact]
        public void ManagerGivesStringsAndIconsOfItsSetForAskedCultures()
        {
            Manager mgr = Manager.LoadResource(new CultureInfo("zh-CN"));
            // Strings come from the manager's own set whatever culture is asked for. Unknown keys
            // give null instead of throwing.
            Assert.Equal("Exporting", mgr.GetString("Exporting"));
            Assert.Contains("{0}", mgr.GetString("MissingFileX"));
            Assert.NotNull(mgr.GetIco("MigrateIco"));
            Assert.Null(mgr.GetString("NoSuchEntry"));
        }
    }
}
