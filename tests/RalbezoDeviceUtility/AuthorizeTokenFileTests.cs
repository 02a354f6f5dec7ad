using System.IO;
using Ralbezo.DeviceUtility;
using Xunit;

namespace Tests.DeviceUtility
{
    public class AuthorizeTokenFileTests
    {
        // A token written with line breaks (WebDAV keeps server, user and password so) reads back
        // whole; a half token is no token; Delete removes the file.
        [Fact]
        public void TokenFileKeepsBothPartsAndNeedsBoth()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "WebDAV.enc");
            var token = new AuthorizeTokenFile(file);
            Assert.False(token.HasToken);
            token.TokenValue = "server\nuser\npassword";
            token.TokenSecret = "http://127.0.0.1/dav\nme\nsecret";
            token.WriteTokenFile();

            var read = new AuthorizeTokenFile(file);
            Assert.True(read.HasToken);
            Assert.Equal(new[] { "http://127.0.0.1/dav", "me", "secret" }, read.TokenSecret.Split('\n'));

            read.TokenValue = "";
            read.WriteTokenFile();
            Assert.False(new AuthorizeTokenFile(file).HasToken);

            read.Delete();
            Assert.False(File.Exists(file));
        }
    }
}
