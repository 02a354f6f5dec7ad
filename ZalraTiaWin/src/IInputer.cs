/*
 * Declares a text source that is read by line, to its end or in char blocks, and exposes its
 * encoding and whether input is exhausted.
 */
using System.Text;


using ZalraTia;
using ZwBase.Metadata;
using ZwBase;
using Encoding = System.Text.Encoding;

namespace ZalraTiaWin
{
    [ProgramInfo("JaneDoe", "0.1")]
    public interface IInputer
    {
        string ReadLine();
        string ReadToEnd();
        int ReadBlock(char[] buf, int idx, int count);
        void Close();
        Encoding Encoding {get;}
        bool EndOfStream { get; }
    }
}
