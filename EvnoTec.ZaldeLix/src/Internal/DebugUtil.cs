/*
 * Assertion helpers that do nothing at run time: every Assert overload ignores its arguments, and
 * Verify returns its boolean input unchanged so calls can wrap expressions.
 */
namespace EvnoTec.ZaldeLix.Internal
{
	public sealed class DebugUtil
	{
		public DebugUtil()
		{
		}

		public static void Assert(bool condition, string message, string detailMessage)
		{
		}

		public static void Assert(bool condition, string message)
		{
		}

		public static void Assert(bool condition)
		{
		}

		public static bool Verify(bool b, string t)
		{
			return b;
		}

		public static bool Verify(bool b)
		{
			return b;
		}
	}
}
