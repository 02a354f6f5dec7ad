/*
 * Defines the exceptions the distributor raises, all derived from MigratorDistributorException,
 * which passes two empty strings, a description and a FaultLevel to ZwException. Each subclass
 * fixes its severity and mostly builds its message from a single argument. Pack read failures and
 * a file that will not be overwritten are DEBUG. An invalid pack, an unexpected package version
 * and an aborted distribution are FATAL. Access, naming, deletion and unsupported-method failures
 * are ERROR. A catch can take the base type for any distributor failure or a subclass for one
 * case, and read the level to judge how serious it is.
 */
using ZwBase;

namespace WelroVex.Distributor
{
    /// <summary>
    /// 迁移器分发异常
    /// </summary>
    public class MigratorDistributorException : ZwException
    {
        /// <summary>
        /// Both leading ZwException arguments are empty, so only the description and level carry
        /// information, and every subclass below passes through this constructor.
        /// </summary>
        public MigratorDistributorException(string desc, FaultLevel fl)
            : base(string.Empty, string.Empty, desc, fl) { }
    }

    /// <summary>
    /// 无效的输入压缩包异常
    /// </summary>
    public class InvalidInputPackException : MigratorDistributorException
    {
        /// <summary>
        /// FATAL, unlike the DEBUG-level InsignificantInvalidInputPackException below, so the same
        /// kind of pack problem can be raised at either severity.
        /// </summary>
        public InvalidInputPackException(string desc)
            : base(desc, FaultLevel.FATAL) { }
    }

    /// <summary>
    /// 压缩包读取失败
    /// </summary>
    public class InsignificantInvalidInputPackException : MigratorDistributorException
    {
        public InsignificantInvalidInputPackException(string desc)
            : base(desc, FaultLevel.DEBUG) { }
    }

    /// <summary>
    /// 目录信息版本异常
    /// </summary>
    public class DirectoryInfoVersionException : MigratorDistributorException
    {
        /// <summary>
        /// Takes no argument, so the message never names the version that was actually found.
        /// </summary>
        public DirectoryInfoVersionException()
            : base("unexpected package version", FaultLevel.FATAL) { }
    }

    /// <summary>
    /// 指定目录访问失败
    /// </summary>
    public class DirectoryAccessFailException : MigratorDistributorException
    {
        /// <summary>
        /// ERROR rather than FATAL, so an unreachable directory is reported as less severe than an
        /// invalid pack.
        /// </summary>
        public DirectoryAccessFailException(string path)
            : base(string.Format("unable to access directory \n\"{0}\"", path), FaultLevel.ERROR) { }
    }

    /// <summary>
    /// 不支持的迁移方法异常（这个方法的功能不受支持）
    /// </summary>
    public class UnsupportedMigMethodException : MigratorDistributorException
    {
        public UnsupportedMigMethodException(string desc)
            : base(desc, FaultLevel.ERROR) { }
    }

    /// <summary>
    /// 文件不可覆盖异常
    /// </summary>
    public class FileNotOverwirteException : MigratorDistributorException
    {
        /// <summary>
        /// DEBUG level, so an already existing target file is reported as a minor event rather than
        /// a failure.
        /// </summary>
        public FileNotOverwirteException(string file)
            : base(string.Format("file :\"{0}\" has already existed", file), FaultLevel.DEBUG) { }
    }

    public class UnableToDeleteFileException : MigratorDistributorException
    {
        public UnableToDeleteFileException(string desc)
            : base(desc, FaultLevel.ERROR) { }
    }

    public class IligelDirectoryNameException : MigratorDistributorException
    {
        public IligelDirectoryNameException(string dir)
            : base(string.Format("unsupported directory name \"{0}\"", dir), FaultLevel.ERROR) { }
    }

    public class UnauthorizedAccessDirectoryException : MigratorDistributorException
    {
        public UnauthorizedAccessDirectoryException(string dir)
            : base(string.Format("unauthorized to access directory \"{0}\"", dir), FaultLevel.ERROR) { }
    }

    public class StorageDeviceHasBeenRemovedException : MigratorDistributorException
    {
        public StorageDeviceHasBeenRemovedException(string root)
            : base(string.Format("storage device:\"{0}\" may have been removed", root), FaultLevel.ERROR) { }
    }

    public class AccessReadonlyDirectoryException : MigratorDistributorException
    {
        public AccessReadonlyDirectoryException(string dir)
            : base(string.Format("unable to access directory: \"{0}\", it is readonly or the storage device has been removed",
                dir), FaultLevel.ERROR
            ) {}
    }

    public class InvalidFileNameException : MigratorDistributorException
    {
        public InvalidFileNameException(string fileName)
            : base(string.Format("file name: \"{0}\" is ilegal", fileName), FaultLevel.ERROR) { }
    }


    /// <summary>
    /// A class with the same name and no namespace prefix exists in WelroVex with ERROR level and
    /// a different message; this one is in WelroVex.Distributor with FATAL level, so catch
    /// clauses must name the intended one.
    /// </summary>
    public class ZwMigrateAbortDistributingException : MigratorDistributorException
    {
        public ZwMigrateAbortDistributingException()
            : base("distributing was aborted!", FaultLevel.FATAL) { }
    }
}
