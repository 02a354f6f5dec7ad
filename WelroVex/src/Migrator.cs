using System;

using ZwBase;
using ZalraTia;
using System.Windows.Forms;

namespace WelroVex
{
    /// <summary>
    /// a migrator object holds all neccessary data for a migration.
    /// a migrator object will be reusable. thus, if user going to step both back and next, it has no need
    /// to construct/reconstruct another instance.
    /// </summary>
    public class Migrator      
    {
        /// <summary>
        /// The context, handlers and file migrater are fixed at construction, so running Migrate
        /// again reuses the same objects and the same source version.
        /// </summary>
        private ZaldeLixMigrateContext     m_ctx;                  //application context fo migrate
        private IMigrateManifestHandler m_profilesHandler;      //migrate handler for profile registry block
        private IMigrateManifestHandler m_userconfigHandler;    //migrate handler for user config block
        private IAdditionalFilesMigrater m_additionalFilesMigrate;  //additional files for migrate
        private ZwThreadWorker          m_threadWorker;        

        public Migrator(ZaldeLixMigrateContext ctx, 
            IMigrateManifestHandler profilesHandler, 
            IMigrateManifestHandler userconfigHandler,
            IAdditionalFilesMigrater additionalFilesMigrate)
        {
            // A null context falls back to the application-wide migrate context, so m_ctx is only
            // null when that is null too.
            m_ctx = (ctx != null) ? ctx : WelroVexApp.GetMigApp().MigrateContext;
            m_profilesHandler = profilesHandler;
            m_userconfigHandler = userconfigHandler;
            m_additionalFilesMigrate = additionalFilesMigrate;
        }

        public ZwThreadWorker ThreadWorker 
        { 
            get 
            { 
                // The worker is created on first use and kept, so every later Migrate call sees
                // the same worker and its IsWorking state.
                if (m_threadWorker == null)
                    m_threadWorker = new ZwThreadWorker(ThreadingDelegate);
                return m_threadWorker; 
            } 
        }

        /// <summary>
        /// Migrate() can invoke more than once before last migration finish.
        /// </summary>
        public void Migrate()
        {
            // A call made while a migration is still running is ignored instead of queued, so at
            // most one worker thread runs per Migrator.
            if (ThreadWorker.IsWorking())
                return;
            ThreadWorker.Start(this);
            //another thread (work thread) belongs Migrator
        }

        //delegate for started thread which starts up by above Migrate() function.
        private static void ThreadingDelegate(object obj)
        {  
            // Any missing piece ends the thread quietly, with no finished callback, so the UI gets
            // no result in these cases.
            if (obj == null)
                return;
            Migrator migrator = obj as Migrator;
            if (migrator == null)
                return;  
            ZaldeLixMigrateContext ctx = migrator.m_ctx;
            if (ctx == null)
                return;
            IMigrateManifestHandler profilesDelegate = migrator.m_profilesHandler;
            if (profilesDelegate == null)
                return;
            IMigrateManifestHandler userconfigDelegate = migrator.m_userconfigHandler;
            if (userconfigDelegate == null)
                return;
            // The source version is taken from the profiles handler only; the user config
            // handler's version is never checked against it.
            ZaldeLixVer srcVer = profilesDelegate.FromVersion;
            try
            {
                // The version is used as an index into sVersionDispNames, so anything outside 0 to
                // Length-1 is rejected before registry work starts. This throw is inside the try,
                // so it reaches the error callback.
                if ((int)srcVer < 0 || (int)srcVer >= MigrateVersioning.sVersionDispNames.Length)
                    throw new LogicalException("", "", "unrecognized zaldelix version");
                //step 1, handle manifest for profiles registry
                #region handle profile manifest only
                //set source saved registry xml path by zaldelix version and language
                string xmlEntry = ctx.ZaldeLixProductProfileRegistryEntry(srcVer, ctx.CurrentLanguage);
                // The registry entry path depends on both source version and current language;
                // with no entry there is nothing to read.
                if (String.IsNullOrEmpty(xmlEntry))
                    throw new LogicalException("", "", "unable to get registry entry point");
                /// create migrate writer, source deserializer will read manifest by feeding this writer/////////////
                ZalraTia.Document sourceDoc = new ZalraTia.Document(new ZalraTiaWin.SystemRegistryValidatorFactory());
                // The deserializer is disposed as soon as the source document is filled, before
                // anything is written to the target.
                using (ZalraTiaWin.SystemRegisterDeserializer srcDeseri =
                    new ZalraTiaWin.SystemRegisterDeserializer(xmlEntry))
                    sourceDoc.Deserialize(srcDeseri);
                #endregion

                //step 2. profiles migrate
                #region profile reading
                MigrateManifastReader targetMigrateManifest = new MigrateManifastReader(ctx, profilesDelegate);
                // Serializing the source document into the manifest reader is what writes the
                // profile settings through the profiles handler.
                sourceDoc.Serialize(targetMigrateManifest);
                #endregion

                //step 3. handle manifest for user config registry
                #region handle user config manifest only
                //set source saved registry xml path by zaldelix version and language
                xmlEntry = ctx.ZaldeLixProductSettingUserConfigRegistryEntry(srcVer, ctx.CurrentLanguage);
                // The user config block has its own entry point, so a fresh document is built and
                // the profile document is not reused.
                if (String.IsNullOrEmpty(xmlEntry))
                    throw new LogicalException("", "", "unable to get registry entry point");
                /// create migrate writer, source deserializer will read manifest by feeding this writer/////////////
                sourceDoc = new ZalraTia.Document(new ZalraTiaWin.SystemRegistryValidatorFactory());
                using (ZalraTiaWin.SystemRegisterDeserializer srcDeseri =
                    new ZalraTiaWin.SystemRegisterDeserializer(xmlEntry))
                    sourceDoc.Deserialize(srcDeseri);
                #endregion

                //step 4. user config migrate
                #region user config reading
                targetMigrateManifest = new MigrateManifastReader(ctx, userconfigDelegate);
                // Profiles are finished before user config starts; a failure here leaves the
                // profile changes already applied.
                sourceDoc.Serialize(targetMigrateManifest);
                #endregion

                //step 5.  additional files
                #region additional files
                IAdditionalFilesMigrater addtnlMigrt = migrator.m_additionalFilesMigrate;
                // Without a file migrater this step is skipped and the success callback below
                // is still raised.
                if (addtnlMigrt != null)
                    addtnlMigrt.Migrate();
                #endregion
            }
            catch (Exception e)
            {   //notify current migrate has excetption to feedback
                // Any failure in steps 1 to 5 is reported once through the profiles handler's
                // callback as an error; later steps do not run.
                ExceptionHandlerUtility.HandleSysException(ctx, e);
                if (profilesDelegate.ProcedureFinishedCallback != null)
                    profilesDelegate.ProcedureFinishedCallback("Error", MigResult.Error);
                return;
            }
            //notify current migrate has finished to feedback  
            if (profilesDelegate.ProcedureFinishedCallback != null)
                profilesDelegate.ProcedureFinishedCallback("Successfully done", MigResult.Succeed);
        }

    }
}
