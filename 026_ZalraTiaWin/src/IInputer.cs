using System.Text;


using ZalraTia;
using ZwBase.Metadata;
using ZwBase;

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
