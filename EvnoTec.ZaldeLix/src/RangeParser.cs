/*
 * Declares RangeParser as a public class with no members of its own.
 */
using EvnoTec.ZaldeLix.Runtime;

public class RangeParser
{
}
