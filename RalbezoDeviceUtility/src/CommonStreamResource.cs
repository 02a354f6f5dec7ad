using System.IO;
using Spring.IO;

namespace Ralbezo.DeviceUtility
{
    /// <summary>
    /// A stream sent as the file part of an upload form, under the given name or, without one, the
    /// name of the file behind the stream.
    /// </summary>
    public class CommonStreamResource : IResource
    {
        private readonly Stream m_stream;
        private readonly string m_name;

        public CommonStreamResource(Stream stream)
            : this(stream, null)
        {
        }

        public CommonStreamResource(Stream stream, string name)
        {
            m_stream = stream;
            FileStream file = stream as FileStream;
            m_name = name ?? (file != null ? Path.GetFileName(file.Name) : "file");
        }

        public Stream GetStream()
        {
            return m_stream;
        }

        public string Filename
        {
            get { return m_name; }
        }
    }
}
