/*
 * Maps a .NET text encoding to the name written in an XML declaration's encoding attribute.
 */
using System;
using System.Text;
using System.IO.Compression;

using ZwBase;

namespace ZwWinBase.Utilities
{
    public static class Encoding
    {
        public static String GetXMLEncodingName(System.Text.Encoding ecd)
        {
            // Compares by reference against the framework's shared instances.
            if (ecd == System.Text.Encoding.BigEndianUnicode) return "utf-16";
            if (ecd == System.Text.Encoding.Unicode) return "unicode";
            return ecd.WebName;
        }
    }
}
