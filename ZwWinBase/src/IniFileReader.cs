/*
 * Reads single values from an INI file through the Unicode profile API. The file path is fixed
 * when the reader is constructed.
 */
using System.Runtime.InteropServices;

using System.Text;

namespace ZwWinBase
{
    public class IniFileReader
    {
        public IniFileReader(string path)
        {
            sPath = path;
        }

        public string ReadValue(string section, string key)
        {
            var temp = new StringBuilder(255);
            // A missing section or key yields the empty default. Values longer than the
            // 255-character buffer are cut to fit it.
            GetPrivateProfileStringW(section, key, "", temp, 255, sPath);
            return temp.ToString();
        }

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileStringW", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileStringW(string section, string key, string def, StringBuilder retVal, int size, string filePath);

       string sPath = null;
     
    }
}
