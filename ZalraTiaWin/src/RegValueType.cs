/*
 * Value type codes, numbered from zero in declaration order: integers, floats, string kinds,
 * binary, NONE and UNKNOWN.
 */
namespace ZalraTiaWin
{
    public enum RegValueType : int
    {
        BIT,
        BYTE,
        UBYTE,
        INT16,
        UINT16,
        INT32,
        UINT32,
        INT64,
        UINT64,
        FLOAT32,
        FLOAT64,
        STRING,
        MULSTRING,
        EXPSTRING,
        BIN,
        NONE,
        UNKNOWN
    }
}
