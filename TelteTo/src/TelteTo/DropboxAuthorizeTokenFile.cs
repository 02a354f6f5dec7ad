/*
 * Wraps a CloudStorageDeviceAuthorizeTokenFile for one file path, built with a
 * SimpleStringEncryptor that takes the constructor's fixed arguments. Every property and method
 * forwards to that inner object, so the value and secret pair, the HasToken test, writing and
 * deletion all follow its rules.
 */
using System.Windows.Forms;
using DaldaVo;

namespace TelteTo
{
    public class DropboxAuthorizeTokenFile
    {
        CloudStorageDeviceAuthorizeTokenFile m_tokenFile;
        /// <summary>
        /// Each wrapper creates its own inner object, so two wrappers on the same path do not share
        /// in-memory values.
        /// </summary>
        public DropboxAuthorizeTokenFile(string filename)
        {
            m_tokenFile = new CloudStorageDeviceAuthorizeTokenFile(filename, new SimpleStringEncryptor(1024, (char[])null));
        }

        public string TokenValue
        {
            get { return m_tokenFile.TokenValue; }
            set
            {
                m_tokenFile.TokenValue = value;
            }
        }
        public string TokenSecret
        {
            get { return m_tokenFile.TokenSecret; }
            set
            {
                m_tokenFile.TokenSecret = value;
            }
        }
        public bool HasToken
        {
            get { return m_tokenFile.HasToken; }
        }
        public void ReleaseToken()
        {
            m_tokenFile.ReleaseToken();
        }
        public void WriteTokenFile()
        {
            m_tokenFile.WriteTokenFile();
        }
        public void Delete()
        {
            m_tokenFile.Delete();
        }
    }
}
