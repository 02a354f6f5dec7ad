// Stand-in for the CAD product's native engine (the host, not part of this project): plain
// declarations of what the managed API calls, each doing nothing and returning the zero value (eOk).
// Generated from the compiler's errors.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Zcad
{
    internal enum ErrorStatus { eOk = 0, OK = 0 }
}
