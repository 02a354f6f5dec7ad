/*
 * Declares an empty public class with no fields or methods.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices.Internal
{
	public class FieldEngine
	{
	}
}
