/*
 * Declares a text sink that writes strings, lines, raw char arrays and signed, unsigned and
 * floating-point numbers. It has settable newline text and encoding, and members to clear, flush
 * and close it.
 */
using System;
using System.Text;

using ZwBase.Metadata;
using ZwBase;
using ZalraTia;
using Encoding = System.Text.Encoding;


namespace ZalraTiaWin
{
    [ProgramInfo("JaneDoe", "0.1")]
    public interface IOutputer
    {
        void OutputString(string str);
        void OutputLine(string str);
        void OutputLine();
        void OutputRaw(Char[] bytes);
        void OutputInt32(Int32 v);
        void OutputInt64(Int64 v);
        void OutputUInt32(UInt32 v);
        void OutputUInt64(UInt64 v);
        void OutputFloat(Double d);
        void ClearAll();
        void Flush();
        void Close();

        String NewLine { get; set; }
        Encoding Encoding { get; set; }

    }
}
