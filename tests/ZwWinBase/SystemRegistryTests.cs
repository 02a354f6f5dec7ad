using System;
using Microsoft.Win32;
using Xunit;
using ZwBase;
using ZwWinBase;

namespace Tests.ZwWinBaseLib
{
    public class SystemRegistryTests : IDisposable
    {
        const string Root = @"Software\ZaldeLixTests\SystemRegistry";

        public void Dispose()
        {
            // With false, a missing key does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(Root, false);
        }

        [Fact]
        public void OpensAndCreatesKeysByTextPath()
        {
            string path = @"\HKEY_CURRENT_USER\" + Root + @"\Profiles\";
            // Opening only, with no create, returns null for a missing key. Leading and trailing
            // backslashes are accepted.
            Assert.Null(SystemRegistry.OpenRegistry(path, true, false));
            using (RegistryKey key = SystemRegistry.OpenRegistry(path, false, true))
            {
                // A null name sets the default value, which reads back under "".
                SystemRegistry.SetValue(key, null, "Default", RegistryValueKind.String);
                Assert.Equal("Profiles", SystemRegistry.GetRegistryKeyName(key), ignoreCase: true);
            }
            // The root name matches ignoring case.
            using (RegistryKey key = SystemRegistry.OpenRegistry(@"hkey_current_user\" + Root + @"\Profiles", true, false))
                Assert.Equal("Default", key.GetValue(""));
        }

        [Fact]
        public void RefusesUnknownRootsAndCreatingReadOnly()
        {
            // Only full root names are accepted, and a root with no subkey is refused.
            Assert.Throws<InvalidArgException>(() => SystemRegistry.OpenRegistry(@"HKCU\" + Root, true, false));
            Assert.Throws<InvalidArgException>(() => SystemRegistry.OpenRegistry("HKEY_CURRENT_USER", true, false));
            // Asking to create while opening read-only throws.
            Assert.Throws<LogicalException>(() => SystemRegistry.OpenRegistry(@"HKEY_CURRENT_USER\" + Root, true, true));
        }
    }
}
