using System.Text;

namespace ZalraTia
{
    /// <summary>
    /// Outcome of loading or saving an XML document; Good is the first member, so it is the default
    /// value of an unset field.
    /// </summary>
    public enum DocState
    {
        Good,
        FileNotFound,     // document file not found
        WrongFormat,
        WrongEncoding,    // Encoding name not supported
        CanNotRead,       // filer can not read file
        CanNotWrite,      // filer can not write file
        FileIOError,      // unknown io error
	    InvalidOperation,
	    InvalidArgument,
	    AuthorizationError,
	    UnkownError,      // unknown error
    };

    /// <summary>
    /// Outcome of the low-level file writer; Ok is the first member and therefore the default
    /// value.
    /// </summary>
    public enum FilerStatus
    {
        Ok,
        InvalidFormat,
        InvalidArgument,
        EncodingError,
        OutOfDiskSpace,
    }
}
