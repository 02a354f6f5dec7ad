using System;
using System.Windows.Forms;

namespace DaldaVo
{
    public static class CloudService
    {
        /// <summary>
        /// show the cloud folder browser ui
        /// wait for the user to select a folder
        /// </summary>
        /// <param name="parentWnd">handle of the parent window</param>
        /// <param name="rootPath">root path of the dir</param>
        /// <param name="rootName">root name of the dir</param>
        /// <returns>the selected path, or an empty string</returns>
        public static String ShowCloudFolderBrowser(Int32 parentWnd, String rootPath,
                                    String rootName)
        {
            // Every failure, including a missing or invalid root, returns String.Empty, the same
            // as a cancel.
            try
            {
                CloudFolderBrowser folderBrowser = new CloudFolderBrowser();
                // A browser built with the parameterless constructor is never initialized, so
                // Initialize always runs here.
                if (!folderBrowser.IsInitialized)
                {
                    folderBrowser.Initialize(rootPath, rootName);
                }
                if (DialogResult.OK == folderBrowser.ShowDialog())
                {
                    // This is the full path of the chosen folder.
                    return folderBrowser.SelectPath;
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception)
            {
                return String.Empty;
            }

        }
    }
}
