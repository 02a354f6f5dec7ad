using System;
using System.IO;
using System.Text;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// A token pair kept in a file: the value on the first line, the secret on the second, each
    /// Base64 of its UTF-8 text so that values may hold line breaks. The file is read when the
    /// object is made; HasToken needs both parts.
    /// </summary>
    public class AuthorizeTokenFile
    {
        public readonly string fileName;

        public AuthorizeTokenFile(string fileName)
        {
            this.fileName = fileName;
            ReadTokenFile();
        }

        public string TokenValue { get; set; }
        public string TokenSecret { get; set; }

        public bool HasToken
        {
            get { return !String.IsNullOrEmpty(TokenValue) && !String.IsNullOrEmpty(TokenSecret); }
        }

        private void ReadTokenFile()
        {
            if (String.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return;
            string[] lines = File.ReadAllLines(fileName);
            try
            {
                if (lines.Length > 0)
                    TokenValue = Decode(lines[0]);
                if (lines.Length > 1)
                    TokenSecret = Decode(lines[1]);
            }
            catch (FormatException)
            {
                ReleaseToken();
            }
        }

        public void WriteTokenFile()
        {
            string dir = Path.GetDirectoryName(fileName);
            if (!String.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllLines(fileName, new string[] { Encode(TokenValue), Encode(TokenSecret) });
        }

        /// <summary>
        /// Forgets the token in memory; the file stays.
        /// </summary>
        public void ReleaseToken()
        {
            TokenValue = null;
            TokenSecret = null;
        }

        /// <summary>
        /// Removes the file and forgets the token.
        /// </summary>
        public void Delete()
        {
            ReleaseToken();
            if (!String.IsNullOrEmpty(fileName) && File.Exists(fileName))
                File.Delete(fileName);
        }

        private static string Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));
        }

        private static string Decode(string line)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(line.Trim()));
        }
    }
}
