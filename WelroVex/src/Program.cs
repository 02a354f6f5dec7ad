/*
 * Entry point of the migration tool: command-line arguments are read as /name value pairs into the
 * shared WelroVexApp object, and the app then runs either silently or with its user interface. Bad
 * arguments show an error box and end the process before any initialization or AppFinalize.
 * Otherwise AppFinalize runs after either mode, even if initialization returned false. Only
 * ZwException is caught and shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Win32;


using ZalraTia;
using ZalraTiaWin;

using ZwBase;
using ZwMigRes;

namespace WelroVex
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
				
				WelroVexApp theApp = WelroVexApp.GetMigApp();
				if (!AnalyseParameter(args, theApp))
				{
					MessageBox.Show("Invalid parameter", "WelroVex error",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (theApp.IsSilentMode)
				{
					// silent mode, not make UI, dialog or other but command line mode.
					if (theApp.AppInitializeSilently())
					{
                        theApp.RunSilently();
					}
				}
				else
				{
                    // normal, user interface operation mode
					if (theApp.AppInitialize())
					{
						theApp.Run();
					}
				}
				theApp.AppFinalize();
            }
            catch (ZwException ex)
            { 
                MessageBox.Show(ex.Description);
            }
        }

		/// <summary>
		/// Reads arguments two at a time, as a name followed by its value. An empty list fails, and
		/// so does an odd count, because the last name has no value. For example, "/language zh-CN
		/// /feedback 1024" gives two pairs.
		/// </summary>
		static bool AnalyseParameter(string[] param, WelroVexApp theApp)
		{
			if (param == null || param.Length <= 0)
			{
				return false;
			}

			for (int i=0; i<param.Length; ++i)
			{
				string paraName = param[i];
				// The second increment steps past the value, so each loop pass consumes one pair.
				++i;
				if (i<param.Length)
				{
					if (!SetParamterValue(paraName, param[i], theApp))
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		static bool SetParamterValue(string paramterName, string value, WelroVexApp app)
		{
			if (app == null)
			{
				return false;
			}
			// An empty name or value is accepted and skipped, and so is any unrecognised name
			// after the slash, since every branch falls through to return true.
			if (string.IsNullOrEmpty(paramterName)
				|| string.IsNullOrEmpty(value))
			{
				return true;
			}
			if (!paramterName.StartsWith("/"))
			{
				return false;
			}
			// All leading slashes are removed, so //language matches too; the name comparisons
			// below ignore case.
			paramterName = paramterName.TrimStart(new char[]{'/'});

			if (paramterName.Equals("language", StringComparison.CurrentCultureIgnoreCase))
			{
				AppLanguage lang = AppLanguage.unkown;
				// Hyphens become underscores so that culture tags such as zh-CN parse as the enum
				// member zh_CN.
				value = value.Replace('-', '_');
				if (!System.Enum.TryParse<AppLanguage>(value, out lang))
				{
					return false;
				}
				if (AppLanguage.unkown == lang)
				{
					return false;
				}
				app.CurrentLanguage = lang;
			}
			else if (paramterName.Equals("operation", StringComparison.CurrentCultureIgnoreCase))
			{
				AppOperation oper = AppOperation.Invalid;
				if (!System.Enum.TryParse<AppOperation>(value, out oper))
				{
					return false;
				}
				if (AppOperation.Invalid == oper)
				{
					return false;
				}
				app.Operation = oper;
			}
			else if (paramterName.Equals("version", StringComparison.CurrentCultureIgnoreCase))
			{
				ZaldeLixVer ver = ZaldeLixVer.Unkown;
				if (!System.Enum.TryParse<ZaldeLixVer>(value, out ver))
				{
					return false;
				}
				if (ZaldeLixVer.Unkown == ver)
				{
					return false;
				}
				app.CurrentVersion = ver;
			}
			else if (paramterName.Equals("filepath", StringComparison.CurrentCultureIgnoreCase))
			{
				app.PackPath = value;
			}
			else if (paramterName.Equals("feedback", StringComparison.CurrentCultureIgnoreCase))
			{
				int handle = 0;
				if (!int.TryParse(value, out handle))
				{
					return false;
				}
				app.FeedbackHandle = handle;
			}
			else if (paramterName.Equals("product", StringComparison.CurrentCultureIgnoreCase))
			{
                app.CurrentProduct = value;
			}
            return true;
		}
    }
}
