/*
 * Uses the base pack manifest handler unchanged and exposes its FileHandled map, which
 * ZaldeLixPacker returns as handled files.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using ZwWinBase.Data;
using WelroVex;
using WelroVex.Packers;

namespace ZwMigMgr
{
    internal class ZaldelixPackManifestHandler : PackManifestHandler
    {
        public ZaldelixPackManifestHandler(ZwAppConfigZipFilePackerBase packer, ProgressService ProgressSvc)
            : base(packer, ProgressSvc)
        {
      
        }
            
        public Dictionary<string, string> HandledFiles
        { get { return this.FileHandled; } }

        /// <summary>
        /// Adds no handlers of its own.
        /// </summary>
        public override void InitializeHandlers()
        {
            base.InitializeHandlers();
        }
    }
}
