/*
 * Wraps System.IO path, directory and file calls so that framework exceptions come out as this
 * library's ZwException types, each given a class name, method name and FaultLevel. The exception
 * classes add fixed messages. Path checks and resolves paths and creates directories, and File
 * builds on Path to create, open, copy and delete files. Validation relies on framework calls
 * throwing ArgumentException, and each catch block maps one framework exception type to a library
 * exception, so clauses for derived types must stay above their bases. Streams returned by File
 * belong to the caller, who must close them.
 */
using System;
using System.IO;
using System.Security.Permissions;
using ZwBase;
using ZwBase.Metadata;


namespace ZwWinBase.FileSystem
{
    #region exceptions
    /**************************************************************************
     * 
     * File System Exceptions
     * 
    **************************************************************************/
    [ProgramInfo("JaneRoe", "0.1")]
    public class FileSystemException : ZwException
    {
        /// <summary>
        /// Base for the file system faults; it hands the caller's own description and fault level
        /// to ZwException.
        /// </summary>
        public FileSystemException(String cls, String func, String desc, FaultLevel fl)
            : base(cls, func, desc, fl)
        { }
    }
    [ProgramInfo("JaneRoe", "0.1")]
    public class IlegalPathException : FileSystemException
    {
        /// <summary>
        /// The message is built from the rejected path and the fault level is fixed at Critical.
        /// ValidatePath passes "" for a null or empty path, so the quoted part is then empty.
        /// </summary>
        public IlegalPathException(String cls, String func, String path)
            : base(cls, func, String.Format("\"{0}\" is not a legal path", path), FaultLevel.Critical)
        { }
    }
    [ProgramInfo("JaneRoe", "0.1")]
    public class DirectoryAccessException : FileSystemException
    {
        /// <summary>
        /// Critical. Raised when the framework denies access to a directory or cannot find one.
        /// </summary>
        public DirectoryAccessException(String cls, String func, String dir)
            : base(cls, func, String.Format("unable to access directory \"{0}\" \nplease make sure that you are authorized to access it", dir),
                FaultLevel.Critical)
        { }
    }
    [ProgramInfo("JaneRoe", "0.1")]
    public class FileAccessException : FileSystemException
    {
        /// <summary>
        /// Critical. Raised on UnauthorizedAccessException when files are created, opened, copied
        /// or deleted.
        /// </summary>
        public FileAccessException(String cls, String func, String filename)
            : base(cls, func, String.Format("unable to access file \"{0}\" \nplease make sure that you are authorized to access it", filename),
                FaultLevel.Critical)
        { }
    }
    #endregion

    #region Path
    /**************************************************************************
     * 
     * Path operators
     * 
    **************************************************************************/
    [ProgramInfo("JaneRoe", "0.1")]
    public static class Path
    {
        public static bool IsRelativePath(String path)
        {
            // IsPathRooted treats a leading separator as rooted, so "\data" counts as absolute
            // here even though it has no drive.
            return !System.IO.Path.IsPathRooted(path);
        }
        public static bool IsAbsolutePath(String path)
        {
            return System.IO.Path.IsPathRooted(path);
        }

        public static String GetAbsolutePath(String relativePath)
        {
            // A rooted path is returned as given, without normalizing, so ".." segments and
            // drive-less forms like "\data" are kept.
            if (Path.IsAbsolutePath(relativePath)) return relativePath;
            // Resolves against the process's current directory. With C:\app as the current
            // directory, "logs\a.txt" becomes "C:\app\logs\a.txt".
            return System.IO.Path.GetFullPath(relativePath);
        }

        /// <summary>
        /// Throws IlegalPathException for null, empty, or any path the framework rejects, and
        /// returns nothing on success.
        /// </summary>
        public static void ValidatePath(String path)
        {
            if (String.IsNullOrEmpty(path))
                throw new IlegalPathException("Path", "ValidatePath", "");
            try
            {
                // The result is discarded. The call is made only so that a path the framework
                // rejects raises ArgumentException.
                Path.IsAbsolutePath(path);
            }
            catch (ArgumentException)
            {
                throw new IlegalPathException("Path", "ValidatePath", path);
            }
        }
        /// <summary>
        /// Unlike ValidatePath, null and empty pass here. Only an ArgumentException from
        /// GetPathRoot becomes IlegalPathException.
        /// </summary>
        public static void ValidateFilePath(String fileName)
        {
            try
            {
                System.IO.Path.GetPathRoot(fileName);
            }
            catch (ArgumentException)
            {
                throw new IlegalPathException("Path", "ValidateFilePath", fileName);
            }
        }
        /// <summary>
        /// Returns the directory part of a file name, made absolute first. "logs\a.txt" under
        /// C:\app gives "C:\app\logs".
        /// </summary>
        public static String GetFilePath(String fullName)
        {
            Path.ValidatePath(fullName);
            if (Path.IsRelativePath(fullName)) fullName = Path.GetAbsolutePath(fullName);
            return System.IO.Path.GetDirectoryName(fullName);
        }

        /// <summary>
        /// Creates the directory and any missing parents. An existing directory is left untouched.
        /// </summary>
        public static void CreateDirectory(String dir)
        {
            Path.ValidatePath(dir);
            try
            {
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            }
            catch (UnauthorizedAccessException)
            {
                throw new DirectoryAccessException("Path", "CreateDirectory", dir);
            }
            catch (PathTooLongException)
            {
                // PathTooLongException and DirectoryNotFoundException derive from IOException, so
                // these clauses must stay above the IOException one to keep their own mapping.
                throw new IlegalPathException("Path", "CreateDirectory", dir);
            }
            catch (DirectoryNotFoundException)
            {
                throw new IlegalPathException("Path", "CreateDirectory", dir);
            }
            catch (NotSupportedException nse)
            {
                // An unsupported path format is Critical, while other IO failures below are Fatal.
                throw new SystemExceptionCarrier("Path", "CreateDirectory", FaultLevel.Critical, nse);
            }
            catch (IOException ioe)
            {
                throw new SystemExceptionCarrier("Path", "CreateDirectory", FaultLevel.Fatal, ioe);
            }
        }
        /// <summary>
        /// Lists the full paths of the immediate subdirectories. A null or empty argument, or a
        /// directory that does not exist, returns null rather than an empty array, so callers must
        /// check for null.
        /// </summary>
        public static String[] GetDirectories(String dir)
        {
            if (String.IsNullOrEmpty(dir)) return null;
            Path.ValidatePath(dir);
            if (!Directory.Exists(dir)) return null;
            try
            {
                return Directory.GetDirectories(dir);
            }
            catch (UnauthorizedAccessException)
            {
                throw new DirectoryAccessException("Path", "GetDirectories", dir);
            }
            catch (PathTooLongException)
            {
                throw new IlegalPathException("Path", "GetDirectories", dir);
            }
            catch (DirectoryNotFoundException)
            {
                throw new IlegalPathException("Path", "GetDirectories", dir);
            }
            catch (IOException)
            {
                throw new IlegalPathException("Path", "GetDirectories", dir);
            }
            catch (ArgumentException)
            {
                throw new IlegalPathException("Path", "GetDirectories", dir);
            }
            catch (Exception e)
            {
                // Any failure not mapped above becomes a Fatal carrier.
                throw new SystemExceptionCarrier("Path", "GetDirectories", FaultLevel.Fatal, e);
            }
        }
    }
    #endregion

    #region File
    /**************************************************************************
     * 
     * File operators
     * 
    **************************************************************************/
    [ProgramInfo("JaneRoe", "0.1")]
    public static class File
    {
        /// <summary>
        /// Validates the name, creates any missing parent directories, then creates the file and
        /// returns an open stream. A null or empty name raises IlegalPathException from
        /// ValidatePath inside GetFilePath.
        /// </summary>
        public static FileStream CreateFile(String fileName)
        {
            try
            {
                Path.ValidateFilePath(fileName);
                String filePath = Path.GetFilePath(fileName);
                // Parent directories must exist before File.Create, which does not create them.
                if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);
                // File.Create overwrites an existing file, truncating it to zero length.
                return System.IO.File.Create(fileName);
            }
            catch (UnauthorizedAccessException)
            {
                throw new FileAccessException("Path", "CreateFile", fileName);
            }
            catch (ArgumentNullException)
            {
                throw new InvalidArgException("Path", "CreateFile", "null file name");
            }
            catch (ArgumentException)
            {
                throw new IlegalPathException("Path", "CreateFile", fileName);
            }
            catch (PathTooLongException)
            {
                throw new IlegalPathException("Path", "CreateFile", fileName);
            }
            catch (DirectoryNotFoundException)
            {
                throw new IlegalPathException("Path", "CreateFile", fileName);
            }
            catch (NotSupportedException nse)
            {
                throw new SystemExceptionCarrier("Path", "CreateFile", FaultLevel.Critical, nse);
            }
        }
        /// <summary>
        /// Same steps as the overload above, with a caller-chosen stream buffer size. Here a
        /// missing directory maps to FileNotExistsException and an overlong name gets its own
        /// message. A negative bufSize raises ArgumentOutOfRangeException, which is an
        /// ArgumentException, so it surfaces as IlegalPathException.
        /// </summary>
        public static FileStream CreateFile(String fileName, int bufSize)
        {
            try
            {
                Path.ValidateFilePath(fileName);
                String filePath = Path.GetFilePath(fileName);
                if (!Directory.Exists(filePath)) Directory.CreateDirectory(filePath);
                return System.IO.File.Create(fileName, bufSize);
            }
            catch (UnauthorizedAccessException)
            {
                throw new FileAccessException("Path", "CreateFile", fileName);
            }
            catch (ArgumentNullException)
            {
                throw new InvalidArgException("Path", "CreateFile", "null file name");
            }
            catch (ArgumentException)
            {
                throw new IlegalPathException("Path", "CreateFile", fileName);
            }
            catch (PathTooLongException)
            {
                throw new IlegalPathException("Path", "CreateFile", String.Format("file name :\n\"{0}\"\n is too long", fileName));
            }
            catch (DirectoryNotFoundException)
            {
                throw new FileNotExistsException("Path", "CreateFile", fileName);
            }
            catch (NotSupportedException nse)
            {
                throw new SystemExceptionCarrier("Path", "CreateFile", FaultLevel.Critical, nse);
            }
        }

        /// <summary>
        /// Opens with the given mode and access. A relative path is first resolved against the
        /// current directory, so messages show the absolute path. ValidateFilePath runs outside the
        /// try, so its IlegalPathException reaches the caller directly. IOException kinds not
        /// listed below, such as a sharing violation, pass through unwrapped.
        /// </summary>
        public static FileStream OpenFile(String path, FileMode fm, FileAccess fa)
        {
            if (Path.IsRelativePath(path)) path = Path.GetAbsolutePath(path);
            Path.ValidateFilePath(path);
            try
            {
                return System.IO.File.Open(path, fm, fa);
                
            }
            catch (ArgumentNullException)
            {
                throw new InvalidArgException("Path", "OpenFile", "null file name");
            }
            catch (PathTooLongException)
            {
                throw new IlegalPathException("Path", "OpenFile", String.Format("file name :\n\"{0}\"\n is too long", path));
            }
            catch (DirectoryNotFoundException)
            {
                throw new FileNotExistsException("Path", "OpenFile", String.Format("file name :\n\"{0}\"\n does not exist", path));
            }
            catch (UnauthorizedAccessException)
            {
                throw new FileAccessException("Path", "OpenFile", path);
            }
            catch (ArgumentOutOfRangeException)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so this clause must
                // come before the general one below.
                throw new LogicalException("Path", "OpenFile",
                    String.Format("unable to open file : \n\"{0}\"\nbecause of the conflicts between file mode and the file access", path));
            }
            catch (FileNotFoundException)
            {
                // Reached when, for example, FileMode.Open is used on a file that does not exist.
                throw new FileNotExistsException("Path", "OpenFile", path);
            }
            catch (NotSupportedException nse)
            {
                throw new SystemExceptionCarrier("Path", "OpenFile", FaultLevel.Critical, nse);
            }
            catch (ArgumentException are)
            {
                throw new SystemExceptionCarrier("Path", "OpenFile", FaultLevel.Critical, are);
            }
        }
        /// <summary>
        /// Copies source to dest. When bOverwrite is false, an existing dest raises IOException,
        /// which becomes a Critical SystemExceptionCarrier. Access denial is reported against dest.
        /// </summary>
        public static void Copy(String source, String dest, bool bOverwrite)
        {
            try
            {
                System.IO.File.Copy(source, dest, bOverwrite);
            }
            catch (UnauthorizedAccessException)
            {
                throw new FileAccessException("File", "Copy", dest);
            }
            catch (ArgumentNullException)
            {
                throw new InvalidArgException("File", "Copy", "source file name or target file name is null");
            }
            catch (PathTooLongException)
            {
                throw new IlegalPathException("File", "Copy", "source file name or target file name is too long");
            }
            catch (DirectoryNotFoundException)
            {
                // A missing directory is reported against the destination's folder.
                throw new DirectoryAccessException("File", "Copy", System.IO.Path.GetDirectoryName(dest));
            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException must stay above the IOException clause it derives from.
                throw new FileNotExistsException("File", "Copy", source);
            }
            catch (IOException ioe)
            {
                throw new SystemExceptionCarrier("File", "Copy", FaultLevel.Critical, ioe);
            }
            catch (NotSupportedException nse)
            {
                throw new SystemExceptionCarrier("File", "Copy", FaultLevel.Critical, nse);
            }
            catch (ArgumentException are)
            {
                throw new SystemExceptionCarrier("File", "Copy", FaultLevel.Critical, are);
            }
        }

        /// <summary>
        /// Deletes the file if it exists. Null, empty or missing names are a no-op. File.Exists
        /// returns false rather than throwing for a malformed path, so such paths are ignored as
        /// well.
        /// </summary>
        public static void DeleteFile(String file)
        {
            if (String.IsNullOrEmpty(file)) return;
            try
            {
                if (System.IO.File.Exists(file)) System.IO.File.Delete(file);
            }
            catch (UnauthorizedAccessException)
            {
                throw new FileAccessException("File", "DeleteFile", file);
            }
            catch (PathTooLongException)
            {
                throw new IlegalPathException("File", "DeleteFile",
                    "source file name or target file name is too long");
            }
            catch (DirectoryNotFoundException)
            {
                throw new DirectoryAccessException("File", "DeleteFile", System.IO.Path.GetDirectoryName(file));
            }
            catch (IOException ioe)
            {
                throw new SystemExceptionCarrier("File", "DeleteFile", FaultLevel.Critical, ioe);
            }
            catch (NotSupportedException nse)
            {
                throw new SystemExceptionCarrier("File", "DeleteFile", FaultLevel.Critical, nse);
            }
            catch (ArgumentException are)
            {
                throw new SystemExceptionCarrier("File", "DeleteFile", FaultLevel.Critical, are);
            }
            catch (Exception e)
            {
                throw new SystemExceptionCarrier("File", "DeleteFile", FaultLevel.Critical, e);
            }
        }
    }
    #endregion
}
