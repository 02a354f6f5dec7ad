/*
 * Assembly-level attribute that names an extension's entry-point type. AllowMultiple is false, so
 * an assembly carries at most one; Type returns the stored type.
 */
using System;

namespace EvnoTec.ZaldeLix.Runtime;

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
public sealed class ExtensionApplicationAttribute : Attribute
{
    public ExtensionApplicationAttribute(Type entryPointType)
    {
        entryClass_ = entryPointType;
    }

    public Type Type => entryClass_;

    private Type entryClass_;
}
