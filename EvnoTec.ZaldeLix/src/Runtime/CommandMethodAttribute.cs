using System;

// The command attribute that the plug-ins (PaletteSetTest, SmartSelect, WinFormDebugHelper) put on their commands.

// The application layer (the host's, stand-in in stubs/CadApplication) raises the API's event
// arguments, whose constructors are internal.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("EvnoTec.ZaldeLix.Application")]
// The tests derive a plug-in holder from ExtensionApplicationHolder (internal), as the host does
// for ExtensionLoader.Load1.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace EvnoTec.ZaldeLix.Runtime
{
    /// <summary>
    /// Marks a public method as a command; the host registers it under GlobalName when it loads
    /// the assembly. A method may carry several.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute, ICommandLineCallable
    {
        public CommandMethodAttribute(string globalName)
        {
            GlobalName = globalName;
        }

        public CommandMethodAttribute(string groupName, string globalName, CommandFlags flags)
        {
            GroupName = groupName;
            GlobalName = globalName;
            Flags = flags;
        }

        public Type ContextMenuExtensionType => null;

        public CommandFlags Flags { get; }

        public string GlobalName { get; }

        public string GroupName { get; }

        public string HelpFileName => null;

        public string HelpTopic => null;

        public string LocalizedNameId => null;
    }
}
