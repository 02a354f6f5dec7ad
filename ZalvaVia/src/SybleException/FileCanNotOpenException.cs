/*
 * Local-level fault reporting that a named file could not be opened for writing or reading.
 */
using ZwBase;

namespace ZalvaVia.SybleException {
	public class FileCanNotOpenException : FileSyncCoreException {

		public FileCanNotOpenException(string fileName, bool bForWrite)
			: base(string.Format("can't open file: \"{0}\" for {1}", fileName, bForWrite ? "writing" : "reading")
            ,FaultLevel.Local) {
		}

	} // eof class
} // eof namespace
