using System;
using System.Linq;
using System.Reflection;

namespace ZwBase.Metadata
{
    /// <summary>
    /// Names the author and the version of a piece of code.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class ProgramInfoAttribute : Attribute
    {
        public ProgramInfoAttribute(string author, string version)
        {
            Author = author;
            Version = version;
        }

        public string Author { get; }
        public string Version { get; }
    }

    public static class Utility
    {
        /// <summary>
        /// Key of the assembly metadata ([assembly: AssemblyMetadata("FeaturesPlan", "a;b")]) that lists
        /// the features an assembly's plan includes.
        /// </summary>
        public const string FeaturesPlanKey = "FeaturesPlan";

        /// <summary>
        /// Throws unless the assembly declares the feature in its features plan.
        /// </summary>
        public static void ThrowIfCheckFeaturesPlansFail(Assembly asm, string feature, string cls, string func)
        {
            bool declared = asm.GetCustomAttributes<AssemblyMetadataAttribute>()
                .Where(a => a.Key == FeaturesPlanKey && a.Value != null)
                .SelectMany(a => a.Value.Split(';'))
                .Any(f => f.Trim() == feature);
            if (!declared)
                throw new LogicalException(cls, func,
                    string.Format("feature \"{0}\" is not in the features plan of {1}", feature, asm.GetName().Name));
        }
    }
}
