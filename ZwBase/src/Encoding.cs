using System.IO;

namespace ZwBase
{
    /// <summary>
    /// A text encoding as told by a stream's byte-order mark.
    /// </summary>
    public sealed class Encoding
    {
        public enum eEncoding
        {
            ASCII,
            UTF7,
            UTF8,
            Unicode,
            BigEndianUTF16,
            BigEndianUTF32,
            LittleEndianUTF32,
        }

        public static readonly Encoding ASCII = new Encoding(eEncoding.ASCII);
        public static readonly Encoding UTF7 = new Encoding(eEncoding.UTF7);
        public static readonly Encoding UTF8 = new Encoding(eEncoding.UTF8);
        public static readonly Encoding Unicode = new Encoding(eEncoding.Unicode);
        public static readonly Encoding BigEndianUTF16 = new Encoding(eEncoding.BigEndianUTF16);
        public static readonly Encoding BigEndianUTF32 = new Encoding(eEncoding.BigEndianUTF32);
        public static readonly Encoding LittleEndianUTF32 = new Encoding(eEncoding.LittleEndianUTF32);

        private readonly eEncoding m_value;

        private Encoding(eEncoding value)
        {
            m_value = value;
        }

        public override string ToString()
        {
            return m_value.ToString();
        }

        /// <summary>
        /// Reads the byte-order mark at the stream's current position and puts the position back where
        /// the stream can seek. A stream without a mark is taken as ASCII.
        /// </summary>
        public static Encoding GetStreamEncoding(Stream stream)
        {
            long pos = stream.CanSeek ? stream.Position : 0;
            byte[] b = new byte[4];
            int n = 0, r;
            while (n < 4 && (r = stream.Read(b, n, 4 - n)) > 0)
                n += r;
            if (stream.CanSeek)
                stream.Position = pos;

            if (n >= 4 && b[0] == 0xFF && b[1] == 0xFE && b[2] == 0 && b[3] == 0)
                return LittleEndianUTF32;
            if (n >= 4 && b[0] == 0 && b[1] == 0 && b[2] == 0xFE && b[3] == 0xFF)
                return BigEndianUTF32;
            if (n >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF)
                return UTF8;
            if (n >= 3 && b[0] == 0x2B && b[1] == 0x2F && b[2] == 0x76)
                return UTF7;
            if (n >= 2 && b[0] == 0xFF && b[1] == 0xFE)
                return Unicode;
            if (n >= 2 && b[0] == 0xFE && b[1] == 0xFF)
                return BigEndianUTF16;
            return ASCII;
        }
    }
}
