/*
 * Defines fatal-level exception types that pass empty strings for the first two ZwException
 * arguments and build the description from their constructor input.
 */
using ZwBase;

namespace WelroVex
{
	/// <summary>
	/// 文件、注册表等资源初始化失败
	/// </summary>
	public class ApplicationConfigException : ZwException
	{
		public ApplicationConfigException(string desc)
			: base(string.Empty, string.Empty, desc, FaultLevel.Fatal)
		{
		}
	}

	public class ApplicationResourceException : ZwException
	{
		public ApplicationResourceException(string desc)
			: base(string.Empty, string.Empty, desc, FaultLevel.Fatal)
		{
		}
	}

	public class ApplicationIsRunningException : ZwException
	{
		/// <summary>
		/// advice is a format string whose {0} and {1} both receive appName; a null advice makes
		/// string.Format throw.
		/// </summary>
		public ApplicationIsRunningException(string appName, string advice)
			: base(
				string.Empty,
				string.Empty,
				string.Format(advice, appName, appName),
				FaultLevel.Fatal)
		{
		}
	}

	/// <summary>
	/// 源ZWCAD或目标ZWCAD安装路径、zw-install-path未定义
	/// </summary>
	public class MissingApplicationInstallPathException : ZwException
	{
		/// <summary>
		/// The message names productName twice, covering a missing path or a missing installation.
		/// </summary>
		public MissingApplicationInstallPathException(string productName)
			: base(
				string.Empty,
				string.Empty,
				string.Format("cannot find the install path of {0} or {1} is not installed", productName, productName),
				FaultLevel.Fatal)
		{
		}
	}

	public class ApplicationRuntimeError : ZwException
	{
		public ApplicationRuntimeError(string error)
			: base(string.Empty, string.Empty, error, FaultLevel.Fatal)
		{
		}
	}
	/// <summary>
	/// 用于导入功能，当没有早期版本时报出的异常
	/// </summary>
	public class NoEarlierVersionFound : ZwException
	{
		/// <summary>
		/// Takes no arguments; the message is fixed.
		/// </summary>
		public NoEarlierVersionFound()
			: base(string.Empty, string.Empty, "No earlier version of ZALDELIX+ was found.", FaultLevel.Fatal)
		{
		}
	}
}
