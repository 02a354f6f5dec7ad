using EvnoTec.ZaldeLix.ApplicationServices;
using Xunit;

namespace Tests.WinFormDebugHelper
{
    // The palette's DebugPanel is WPF, which mono lacks; the host's list it shows is checked.
    public class WinFormDebugHelperTests
    {
        [Fact]
        public void HostListsBothCommandsOfTheLoadedPlugIn()
        {
            System.Reflection.Assembly.Load("WinFormDebugHelper");
            var names = NetCommandDebugHelper.GetCustomCmdNames();
            Assert.Contains("NetDebug", names);
            Assert.Contains("WinformDebugHelper", names);
        }
    }
}
