namespace EvnoTec.ZaldeLix.Geometry
{
	//
	// Summary:
	//     Holder of the static helpers the database wrappers import with
	//     `using static EvnoTec.ZaldeLix.Geometry.ObjectAccess`. None of its helpers is
	//     called by them, so it holds no member.
	internal static class ObjectAccess
	{
	}
}
