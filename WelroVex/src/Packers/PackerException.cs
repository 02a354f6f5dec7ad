/*
 * Defines the packer's error types, each a subclass of MigratorPackerException with a fixed
 * message and fault level. Some messages are built from a file, directory or item name. All use
 * Fatal except the abort, which uses Info.
 */
using ZwBase;

namespace WelroVex.Packers
{
    public class MigratorPackerException : ZwException
    {
        /// <summary>
        /// Passes two empty strings as the base's first two arguments, so subclasses vary only the
        /// description and fault level.
        /// </summary>
        public MigratorPackerException(string desc, FaultLevel level) : base("", "", desc, level) { }
    }

    public class ZwProfileRegistryNotExistsException : MigratorPackerException
    {
        public ZwProfileRegistryNotExistsException() : base("profile registry does not exist", FaultLevel.Fatal) { }
    }

    public class ZwSettingRegistryNotExistsException : MigratorPackerException
    {
        public ZwSettingRegistryNotExistsException() : base("setting registry does not exist", FaultLevel.Fatal) { }
    }

    public class ZwSourceFileNotFoundException : MigratorPackerException
    {
        /// <summary>
        /// The name is wrapped in quotes, so "a.cfg" yields: cannot find source file "a.cfg".
        /// </summary>
        public ZwSourceFileNotFoundException(string fileName) :
            base(string.Format("cannot find source file \"{0}\"", fileName), FaultLevel.Fatal) { }
    }

    public class ZwNotSupportedYetException : MigratorPackerException
    {
        public ZwNotSupportedYetException(string name) :
            base(string.Format("the migration of \"{0}\" is not supported yet", name), FaultLevel.Fatal) { }
    }

    public class ZwDirectoryNotExistsException : MigratorPackerException
    {
        public ZwDirectoryNotExistsException(string dir) : base(string.Format("directory: \"{0}\" does not exist", dir), FaultLevel.Fatal) { }
    }

    public class ZwDirectoryUnauthorizedAccessException : MigratorPackerException
    {
        public ZwDirectoryUnauthorizedAccessException(string dir) :
            base(string.Format("we are not authorized to access directory: \"{0}\"", dir), FaultLevel.Fatal) { }
    }

    public class ZwMigrateAbortPackingException : MigratorPackerException
    {
        /// <summary>
        /// This is the only exception here that uses Info rather than Fatal.
        /// </summary>
        public ZwMigrateAbortPackingException() : base("packing was aborted!", FaultLevel.Info) { }
    }
}
