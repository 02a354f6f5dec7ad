/*
 * Starts the sync application by parsing the command line into the shared ZCSSyncApp instance,
 * initializing it, and running its message loop only if initialization succeeds. Parsing comes
 * first because IntializeApp validates the language, root path and product that parsing sets.
 * FinalizeApp runs after any attempt that gets past parsing.
 */
using System;
using System.Windows.Forms;

namespace ZCSSynchronizer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ZCSSyncApp theApp = ZCSSyncApp.Instance;
            if (null == theApp)
                return;

            // A malformed first argument ends the process here, before initialization and without
            // calling FinalizeApp.
            bool bRlt = AnalyseParameter(args, theApp);
            if (!bRlt)
                return;

            // Any exception from IntializeApp or Run, such as a missing parameter or helper
            // executable, ends Main with no message, but FinalizeApp still runs.
            try
            {
                bool bInit = theApp.IntializeApp();
                if (bInit)
                    theApp.Run();
            }
            catch (Exception)
            {
            }
            finally
            {
                theApp.FinalizeApp();
            }
        }

        /// <summary>
        /// Expects everything in args[0], e.g. "/language en /path C:\Sync /product ZALDELIX". An
        /// empty array is accepted, and IntializeApp then rejects the missing values.
        /// </summary>
        private static bool AnalyseParameter(string[] param, ZCSSyncApp theApp)
        {
            if ((null == param) || (param.Length <= 0))
                return true;

            string strFirstParam = param[0];
            if ( string.IsNullOrEmpty(strFirstParam) )
                return false;

            // Splitting "/language en /path C:\Sync" on '/' yields "", "language en " and "path
            // C:\Sync"; the leading empty piece is skipped below.
            string[] ParamPairs = strFirstParam.Split(new char[] { '/' });
            foreach (string x in ParamPairs)
            {
                if (string.IsNullOrEmpty(x))
                    continue;

                // The first space separates name from value, so "path C:\My Sync " gives the name
                // "path" and the value "C:\My Sync ". A piece with no space rejects the whole
                // argument.
                int spacePos = x.IndexOf(' ');
                if ( spacePos < 0 )
                    return false;

                string paramterName = x.Substring(0, spacePos);
                string value = x.Substring(spacePos + 1);

                bool bRlt = SetParamterValue(paramterName, value, theApp);
                if (!bRlt)
                    return false;
            }

            return true;
        }

        private static bool SetParamterValue(string paramterName, string value, ZCSSyncApp app)
        {
            if (null == app)
                return false;

            // Empty names or values and unrecognized names are ignored rather than treated as
            // errors, so parsing continues.
            if (string.IsNullOrEmpty(paramterName) || string.IsNullOrEmpty(value))
                return true;

            if (paramterName.StartsWith("/"))
                paramterName = paramterName.TrimStart(new char[] { '/' });

            if (paramterName.Equals("language", StringComparison.CurrentCultureIgnoreCase))
            {
                if (!string.IsNullOrEmpty(value))
                    value = value.Trim(new char[] { ' ' });

                app.LanguageDesc = value;
            }
            else if (paramterName.Equals("path", StringComparison.CurrentCultureIgnoreCase))
            {
                // Spaces are removed first and surrounding double quotes second, so a quoted path
                // followed by a space still loses its quotes.
                if (!string.IsNullOrEmpty(value))
                    value = value.Trim(new char[] { ' ' }).Trim(new char[] { '"' });

                app.SyncLocalRootPath = value;
            }
            else if (paramterName.Equals("product", StringComparison.CurrentCultureIgnoreCase))
            {
                if (!string.IsNullOrEmpty(value))
                    value = value.Trim(new char[] { ' ' });

                app.ProductName = value;
            }

            return true;
        }
    }
}
