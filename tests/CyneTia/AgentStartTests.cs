using System;
using System.IO;
using System.Threading;
using CyneTia;
using Xunit;
using ZalvaVia;
using ZalvaVia.Device;

namespace Tests.CyneTiaAgent
{
    // The agent started as its Main starts it, over a setting file whose provider's driver is this
    // assembly (its contract in tests/DaldaVo, its factory below).
    public class AgentStartTests : IDisposable
    {
        readonly string m_dir = Path.Combine(Path.GetTempPath(), "CyneTiaTests");
        readonly string m_local, m_cloud;

        public AgentStartTests()
        {
            m_local = Path.Combine(m_dir, "local");
            m_cloud = Path.Combine(m_dir, "cloud");
            Directory.CreateDirectory(m_local);
            Directory.CreateDirectory(m_cloud);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        string Settings(string localPath)
        {
            string cfg = Path.Combine(m_dir, "ComponentsManager.xml");
            File.WriteAllText(cfg,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<ComponentsManager>\n" +
                "  <SybleEnabled>True</SybleEnabled>\n  <ActiveProvider>Cloud</ActiveProvider>\n" +
                "  <Device name=\"Cloud\">\n    <AssemblyName>Tests.dll</AssemblyName>\n" +
                "    <AuthorizeTokenHost>host.token</AuthorizeTokenHost>\n    <Path>" + m_cloud + "</Path>\n  </Device>\n" +
                "  <Device name=\"Local\">\n    <Path>" + localPath + "</Path>\n    <Destination>Cloud</Destination>\n" +
                "  </Device>\n</ComponentsManager>\n");
            return cfg;
        }

        static bool Within20s(Func<bool> done)
        {
            return SpinWait.SpinUntil(done, 20000);
        }

        [Fact]
        public void FilesPutChangedAndDeletedInTheFolderReachTheProvider()
        {
            File.WriteAllText(Path.Combine(m_local, "plan.dwg"), "drawing");
            File.WriteAllText(Path.Combine(m_local, "notes.txt"), "notes");
            var agent = new RalbezoAgent();
            try
            {
                Assert.True(agent.Start(Settings(m_local)));
                Assert.True(Within20s(() => File.Exists(Path.Combine(m_cloud, "plan.dwg")) && File.Exists(Path.Combine(m_cloud, "notes.txt"))));

                File.WriteAllText(Path.Combine(m_local, "plan.dwg"), "changed");
                File.SetLastWriteTime(Path.Combine(m_local, "plan.dwg"), DateTime.Now.AddMinutes(1));
                File.Delete(Path.Combine(m_local, "notes.txt"));
                Assert.True(Within20s(() => !File.Exists(Path.Combine(m_cloud, "notes.txt"))
                    && File.ReadAllText(Path.Combine(m_cloud, "plan.dwg")) == "changed"));
            }
            finally
            {
                agent.Exit();
            }
        }

        [Fact]
        public void MissingFolderStopsTheStart()
        {
            var output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            var agent = new RalbezoAgent();
            try
            {
                Assert.False(agent.Start(Settings(Path.Combine(m_dir, "none"))));
            }
            finally
            {
                Console.SetOut(console);
                agent.Exit();
            }
            Assert.Contains("Fatal error, Failed to load device driver.", output.ToString());
        }
    }
}

namespace LorraRen
{
    // The part a driver assembly plays: its factory, found by the agent under this type name; the
    // provider's device is another folder.
    public class Factory : IStorageDeviceFactory
    {
        public IStorageDevice CreateDevice(IConfigSectionProtocol config)
        {
            return new FolderDevice(config.Name, config.GetItemValue("Path"));
        }
    }
}
