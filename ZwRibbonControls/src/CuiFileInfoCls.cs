/*
 * Holds an index, a name and an ICUIFile together, and its text form is the name alone.
 */
using ZwRibbonBase;

namespace ZwRibbonControls
{
	internal class CuiFileInfoCls
	{
		internal int		nIndex;
		internal string		sName;
		internal ICUIFile	pFile;

		internal CuiFileInfoCls(int i, string s, ICUIFile p)
		{
			nIndex=i;
			sName=s;
			pFile=p;
		}

		public override string ToString()
		{
			return sName;
		}
	}


}
