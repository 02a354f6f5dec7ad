using System;
using System.Reflection;
using Xunit;

namespace Tests.ZCSSynchronizer
{
    // Program and ZCSSyncApp are internal to the exe; the test reaches them as the runtime does.
    public class ProgramArgumentsTests
    {
        /// <summary>
        /// Loaded by name, so the exe must be resolvable from the test run's load context.
        /// </summary>
        static readonly Assembly Exe = Assembly.Load("ZCSSynchronizer");

        static object NewApp()
        {
            Type appType = Exe.GetType("ZCSSynchronizer.ZCSSyncApp");
            return Activator.CreateInstance(appType, true);
        }

        static bool Analyse(string[] args, object app)
        {
            MethodInfo m = Exe.GetType("ZCSSynchronizer.Program")
                .GetMethod("AnalyseParameter", BindingFlags.NonPublic | BindingFlags.Static);
            return (bool)m.Invoke(null, new object[] { args, app });
        }

        static string Get(object app, string name)
        {
            return (string)app.GetType().GetProperty(name).GetValue(app);
        }

        [Fact]
        public void GoodArgumentStringSetsLanguagePathAndProduct()
        {
            object app = NewApp();
            // The whole line comes as one element; the quoted path keeps its space and loses its
            // quotes.
            Assert.True(Analyse(new[] { "/language en /path \"C:\\Sync Root\" /product ZALDELIX" }, app));
            Assert.Equal("en", Get(app, "LanguageDesc"));
            Assert.Equal("C:\\Sync Root", Get(app, "SyncLocalRootPath"));
            Assert.Equal("ZALDELIX", Get(app, "ProductName"));
        }

        [Fact]
        public void PieceWithoutValueRejectsTheCommandLine()
        {
            // A trailing /path with no value, or an empty line, makes the whole parse fail.
            Assert.False(Analyse(new[] { "/language en /path" }, NewApp()));
            Assert.False(Analyse(new[] { "" }, NewApp()));
        }
    }
}
