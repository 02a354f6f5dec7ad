using System;

namespace ZwBase
{
    /// <summary>
    /// Severity of a fault, from the least to the most severe, so that levels compare with &lt; and &gt;.
    /// Error/ERROR and Fatal/FATAL are two spellings of one level.
    /// </summary>
    public enum FaultLevel
    {
        DEBUG,
        Info,
        Event,
        Local,
        Warning,
        primary,
        Failure,
        Error,
        ERROR = Error,
        Critical,
        SystemRefused,
        Fatal,
        FATAL = Fatal,
    }

    /// <summary>
    /// What a media answers when an exception is shown to it; Ok (0) means handled.
    /// </summary>
    public enum ExceptionResult
    {
        Ok = 0,
        Abort,
        Die,
        Reattempt,
        Rethrow,
        Retry,
        RetryingAbortOperation,
        Terminate,
        zwerExitApp,
        zwerNoWarn,
    }

    /// <summary>
    /// Level bounds that handlers compare a fault level with.
    /// </summary>
    public static class ExceptionLevel
    {
        public const FaultLevel Warning = FaultLevel.Warning;
    }

    public interface IException
    {
        string Description { get; }
        FaultLevel Level { get; }
        string Fault { get; }
        string Class { get; }
        string Function { get; }
    }

    /// <summary>
    /// Where exceptions are shown (Noise) or recorded (Record*).
    /// </summary>
    public interface IExceptionMedia
    {
        ExceptionResult SystemNoise(Exception se);
        ExceptionResult Noise(IException e);
        void RecordSilently(IException e);
        void RecordEvent(string message);
        void RecordWarning(string message);
        void RecordError(string message);
    }

    /// <summary>
    /// Base of the project's exceptions: the class and function that raised it, a description and a
    /// fault level.
    /// </summary>
    public class ZwException : Exception, IException
    {
        public ZwException(string cls, string func, string desc, FaultLevel level)
            : this(cls, func, desc, level, null)
        { }

        public ZwException(string cls, string func, string desc)
            : this(cls, func, desc, FaultLevel.Error)
        { }

        public ZwException(string desc, FaultLevel level)
            : this(string.Empty, string.Empty, desc, level)
        { }

        protected ZwException(string cls, string func, string desc, FaultLevel level, Exception inner)
            : base(desc, inner)
        {
            Class = cls;
            Function = func;
            Description = desc;
            Level = level;
        }

        public string Description { get; }
        public FaultLevel Level { get; }
        public string Class { get; }
        public string Function { get; }

        /// <summary>
        /// The kind of fault: the exception's type name.
        /// </summary>
        public string Fault
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// Shows the exception to the media and returns what the media answers.
        /// </summary>
        public ExceptionResult Notify(IExceptionMedia media)
        {
            return media.Noise(this);
        }

        /// <summary>
        /// Shows the exception to the media, whatever it answers.
        /// </summary>
        public void Emerge(IExceptionMedia media)
        {
            media.Noise(this);
        }

        /// <summary>
        /// Records the exception in the media without showing it.
        /// </summary>
        public void Log(IExceptionMedia media)
        {
            media.RecordSilently(this);
        }

        public void Rethrow()
        {
            throw this;
        }
    }

    public class InvalidArgException : ZwException
    {
        public InvalidArgException(string cls, string func, string desc)
            : base(cls, func, desc, FaultLevel.Error)
        { }
    }

    public class LogicalException : ZwException
    {
        public LogicalException(string cls, string func, string desc)
            : base(cls, func, desc, FaultLevel.Error)
        { }
    }

    public class IllogicalOperationException : ZwException
    {
        public IllogicalOperationException(string cls, string func, string desc)
            : base(cls, func, desc, FaultLevel.Error)
        { }
    }

    public class InputStreamException : ZwException
    {
        public InputStreamException(string cls, string func, string desc)
            : base(cls, func, desc, FaultLevel.Error)
        { }
    }

    public class FileNotExistsException : ZwException
    {
        public FileNotExistsException(string cls, string func, string file)
            : base(cls, func, string.Format("file does not exist: {0}", file), FaultLevel.Error)
        { }
    }

    public class AssemblyException : ZwException
    {
        public AssemblyException(string cls, string func, string desc)
            : base(cls, func, desc, FaultLevel.Fatal)
        { }
    }

    public class ExcutingUnreachableCodeException : ZwException
    {
        public ExcutingUnreachableCodeException(string cls, string func)
            : base(cls, func, string.Format("unreachable code was executed in {0}.{1}", cls, func), FaultLevel.Fatal)
        { }
    }

    public class VirtualFunctionNotOverrideException : ZwException
    {
        public VirtualFunctionNotOverrideException(string cls, string func)
            : base(cls, func, string.Format("{0}.{1} must be overridden", cls, func), FaultLevel.Fatal)
        { }
    }

    /// <summary>
    /// Carries a system exception, as its inner exception, with the project's class, function and level.
    /// </summary>
    public class SystemExceptionCarrier : ZwException
    {
        public SystemExceptionCarrier(string cls, string func, FaultLevel level, Exception ex)
            : base(cls, func, ex.Message, level, ex)
        { }
    }
}
