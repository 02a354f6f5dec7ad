using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using EvnoTec.ZaldeLix.Runtime;
using Microsoft.CSharp;
using Xunit;

namespace Tests.EvnoTecZaldeLix
{
    public class ExtensionLoaderTests
    {
        // Two extension applications; Initialize records which one ran.
        private const string Plugin = @"
using System;
using EvnoTec.ZaldeLix.Runtime;
{0}
public class First : IExtensionApplication
{{
    public void Initialize() {{ AppDomain.CurrentDomain.SetData(""{1}"", ""First""); }}
    public void Terminate() {{ }}
}}
public class Named : IExtensionApplication
{{
    public void Initialize() {{ AppDomain.CurrentDomain.SetData(""{1}"", ""Named""); }}
    public void Terminate() {{ }}
}}";

        private static readonly object Started = StartLoader();

        // The host's part: the loader is started once, before plug-ins load.
        private static object StartLoader()
        {
            typeof(ExtensionLoader).GetMethod("Initialize", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            return new object();
        }

        private static string BuildPlugin(string name, string attribute)
        {
            var parameters = new CompilerParameters { OutputAssembly = Path.Combine(Path.GetTempPath(), name + ".dll") };
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add(typeof(IExtensionApplication).Assembly.Location);
            var result = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, string.Format(Plugin, attribute, name));
            Assert.False(result.Errors.HasErrors);
            return parameters.OutputAssembly;
        }

        [Theory]
        [InlineData("PluginWithAttribute", "[assembly: ExtensionApplication(typeof(Named))]", "Named")]
        [InlineData("PluginWithoutAttribute", "", "First")]
        public void LoadRunsInitializeOfTheEntryPointType(string name, string attribute, string expected)
        {
            Assert.NotNull(Started);
            string file = BuildPlugin(name, attribute);
            Assert.NotNull(ExtensionLoader.Load(file));
            Assert.Equal(expected, AppDomain.CurrentDomain.GetData(name));
            Assert.True(ExtensionLoader.IsLoaded(file));
        }

        // The host's holder type: Load1 builds it with the assembly and its entry-point instance.
        private sealed class Holder : ExtensionApplicationHolder
        {
            public Holder(Assembly assembly, object application) : base((IExtensionApplication)application)
            {
            }

            // Outside the test class, whose start would make the loader watch every load.
            public static void LoadInThisDomain()
            {
                ExtensionLoader.Load1((string)AppDomain.CurrentDomain.GetData("file"), typeof(Holder), null);
            }
        }

        [Fact]
        public void Load1BuildsTheHolderWhichRunsInitialize()
        {
            string file = BuildPlugin("PluginLoadedWithHolder", "");
            // A domain of its own, where the loader does not watch every load (Initialize) yet.
            AppDomain domain = AppDomain.CreateDomain("Load1", null,
                new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(Holder).Assembly.Location) });
            try
            {
                domain.SetData("file", file);
                domain.DoCallBack(Holder.LoadInThisDomain);
                Assert.Equal("First", domain.GetData("PluginLoadedWithHolder"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
