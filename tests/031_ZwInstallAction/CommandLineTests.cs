using System;
using Xunit;
using ZwInstallAction;

namespace Tests.ZwInstallAction
{
    public class CommandLineTests
    {
        [Fact]
        public void LongAndShortOptionsGiveTheArgumentAfterThem()
        {
            CommandLineArgumentParser commands = CommandLineArgumentParser.Parse(
                new[] { "/inituserdata", "/product", "ZALDELIX", "/Y", "2024", "/l", "en" });
            Assert.True(commands.Has("/product"));
            Assert.False(commands.Has("/p"));
            Assert.Equal("ZALDELIX", (string)commands.Get("/product").Next);
            Assert.Equal("2024", (string)commands.Get("/y").Next);
            Assert.Equal("en", (string)commands.Get("/L").Next);
        }

        [Fact]
        public void OptionWithoutValueHasNoNextAndCannotBeRead()
        {
            CommandLineArgumentParser commands = CommandLineArgumentParser.Parse(new[] { "/inituserdata", "/p" });
            Assert.Null(commands.Get("/p").Next);
            Assert.Throws<NullReferenceException>(() => (string)commands.Get("/p").Next);
        }
    }
}
