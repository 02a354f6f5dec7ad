/*
 * Declares a marker attribute with no members, so it carries no data.
 */
using System;
using System.Runtime.CompilerServices;
namespace EvnoTec.ZaldeLix.DatabaseServices
{
	public sealed class ModifiesOwnerAttribute : Attribute
	{
	}
}
