using System;
using System.IO;
using System.Text;

namespace DaldaVo
{
    /// <summary>
    /// Turns text into a line of Base64 and back, the text's UTF-8 bytes XOR-ed with the key's
    /// characters in turn (no key: Base64 only). Text longer than the given size is refused.
    /// </summary>
    public class SimpleStringEncryptor
    {
        private readonly int m_maxLength;
        private readonly char[] m_key;

        public SimpleStringEncryptor(int maxLength, char[] key)
        {
            m_maxLength = maxLength;
            m_key = key;
        }

        private byte[] Xor(byte[] data)
        {
            if (m_key != null && m_key.Length > 0)
            {
                for (int i = 0; i < data.Length; ++i)
                    data[i] ^= (byte)m_key[i % m_key.Length];
            }
            return data;
        }

        public string Encrypt(string text)
        {
            text = text ?? string.Empty;
            if (text.Length > m_maxLength)
                throw new ArgumentException("text is longer than " + m_maxLength);
            return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text)));
        }

        public string Decrypt(string line)
        {
            return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(line.Trim())));
        }
    }

    /// <summary>
    /// A cloud device's token pair kept in a file through an encryptor: the value on the first
    /// line, the secret on the second. The file is read when the object is made; HasToken needs
    /// both parts.
    /// </summary>
    public class CloudStorageDeviceAuthorizeTokenFile
    {
        private readonly string m_fileName;
        private readonly SimpleStringEncryptor m_encryptor;

        public CloudStorageDeviceAuthorizeTokenFile(string fileName, SimpleStringEncryptor encryptor)
        {
            m_fileName = fileName;
            m_encryptor = encryptor;
            if (String.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return;
            string[] lines = File.ReadAllLines(fileName);
            try
            {
                if (lines.Length > 0)
                    TokenValue = encryptor.Decrypt(lines[0]);
                if (lines.Length > 1)
                    TokenSecret = encryptor.Decrypt(lines[1]);
            }
            catch (FormatException)
            {
                ReleaseToken();
            }
        }

        public string TokenValue { get; set; }
        public string TokenSecret { get; set; }

        public bool HasToken
        {
            get { return !String.IsNullOrEmpty(TokenValue) && !String.IsNullOrEmpty(TokenSecret); }
        }

        /// <summary>
        /// Forgets the token in memory; the file stays.
        /// </summary>
        public void ReleaseToken()
        {
            TokenValue = null;
            TokenSecret = null;
        }

        public void WriteTokenFile()
        {
            string dir = Path.GetDirectoryName(m_fileName);
            if (!String.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            File.WriteAllLines(m_fileName, new string[] { m_encryptor.Encrypt(TokenValue), m_encryptor.Encrypt(TokenSecret) });
        }

        /// <summary>
        /// Removes the file and forgets the token.
        /// </summary>
        public void Delete()
        {
            ReleaseToken();
            if (!String.IsNullOrEmpty(m_fileName) && File.Exists(m_fileName))
                File.Delete(m_fileName);
        }
    }
}
