/*
 * Runs the pack and distribute operations without any window and reports each outcome through the
 * app's SilentFeedback as a parameter error, an exception or job done. Packing builds the package
 * into a temporary file and copies it to m_sourcePath with a UTC time stamp added. UpdateTimeStamp
 * then writes an evidence file: the current profile registry saved as XML and stamped with that
 * same time. Distributing works the other way: it strips the stamp from m_sourcePath into a
 * temporary file, distributes that file, and stamps the evidence with the time read from the
 * package. Exceptions do not leave either public method.
 */
using System;
using System.IO;

using ZalraTiaWin;

namespace WelroVex
{
    public class SilentOperation
    {
        /// <summary>
        /// Output path when packing and input package path when distributing.
        /// </summary>
        private string m_sourcePath = string.Empty;
        /// <summary>
        /// File that UpdateTimeStamp overwrites with the stamped registry snapshot.
        /// </summary>
        private string m_localEvidenceXMLFilePath = string.Empty;

        public SilentOperation(string sourcePath, string localEvidenceXMLFilePath)
        {
            m_sourcePath = sourcePath;
            m_localEvidenceXMLFilePath = localEvidenceXMLFilePath;
        }

        /// <summary>
        /// Sends sParamError when either path is empty; every other failure, including any
        /// exception, sends sException.
        /// </summary>
        public void PackSilently()
        {
            try
            {
                if (string.IsNullOrEmpty(m_sourcePath))
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sParamError);
                    return;
                }
                if (string.IsNullOrEmpty(m_localEvidenceXMLFilePath))
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sParamError);
                    return;
                }
                // Only the folder is ensured here; UpdateTimeStamp later creates the evidence file
                // itself with FileMode.Create.
                if (!File.Exists(m_localEvidenceXMLFilePath))
                {
                    // not created local evidence yet, make sure its directory exists
                    string dir = Path.GetDirectoryName(m_localEvidenceXMLFilePath);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                // GetTempFileName creates an empty file and returns its path, so the checks below
                // normally pass; the packer is then pointed at that file.
                string tempZipFilePath = Path.GetTempFileName();
                if (string.IsNullOrEmpty(tempZipFilePath)
                    || !File.Exists(tempZipFilePath))
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                    return;
                }
                IZwAppConfigPacker packer = WelroVexApp.GetMigApp().Factory.CreatePacker(
                    tempZipFilePath, WelroVexApp.GetMigApp().MigrateContext, 0x09, new ProgressService(0, 100, 1, null, null));
                if (packer == null)
                {
                    if (File.Exists(tempZipFilePath))
                    {
                        File.Delete(tempZipFilePath);
                    }
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                    return;
                }
                packer.UseMultithread = false;
                if (packer.Packup() == MigResult.Succeed)
                {
                    // One UTC time is taken and used for both the package stamp and the evidence
                    // stamp, so the two match after a successful pack.
                    DateTime datetime = DateTime.UtcNow;
                    using (FileStream origin = File.Open(tempZipFilePath, FileMode.Open, FileAccess.Read))
                    {
                        if (!Directory.Exists(Path.GetDirectoryName(m_sourcePath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(m_sourcePath));
                        }
                        // FileMode.Create replaces any existing package at this path.
                        using (FileStream target = File.Open(m_sourcePath, FileMode.Create, FileAccess.ReadWrite))
                        {
                            // A null result means the stamp could not be written, and it is
                            // reported as an exception.
                            if (!ZCSTimeStampHelper.AddTimeStampAndWriteTo(origin, datetime, target).HasValue)
                            {
                                WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                                return;
                            }
                        }
                    }
                    // The temp package is deleted only after both streams are closed.
                    if (File.Exists(tempZipFilePath))
                    {
                        File.Delete(tempZipFilePath);
                    }
                    // The evidence is written only after the package is complete. An exception
                    // thrown there is caught below and reported as sException, although the
                    // package file already exists.
                    UpdateTimeStamp(datetime);
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sJobDone);
                }
                else
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                }
            }
            catch (Exception)
            {
                WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
            }
        }

        /// <summary>
        /// Needs an existing package at m_sourcePath and reports the same way as PackSilently;
        /// nested catches make a thrown failure at any stage send sException.
        /// </summary>
        public void DistributeSilently()
        {
            try
            {
                if (string.IsNullOrEmpty(m_sourcePath) || !File.Exists(m_sourcePath))
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sParamError);
                    return;
                }
                if (string.IsNullOrEmpty(m_localEvidenceXMLFilePath))
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sParamError);
                    return;
                }
                if (!File.Exists(m_localEvidenceXMLFilePath))
                {
                    // not created local evidence yet, make sure its directory exists
                    string dir = Path.GetDirectoryName(m_localEvidenceXMLFilePath);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                // remove package time stamp
                string tempZipFilePath = Path.GetTempFileName();
                if (string.IsNullOrEmpty(tempZipFilePath)
                    || !File.Exists(tempZipFilePath))
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                    return;
                }
                DateTime? targetPackageDateTime = null;
                using (FileStream origin = File.Open(m_sourcePath, FileMode.Open, FileAccess.Read))
                {
                    // OpenOrCreate reuses the empty temp file, which receives the package body
                    // without its stamp.
                    using (FileStream target = File.Open(tempZipFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                    {
                        // Returns the time stored in the package, or null when the stamp cannot be
                        // removed; on null the temp file is deleted before reporting.
                        targetPackageDateTime = ZCSTimeStampHelper.RemoveTimeStampAndWriteTo(origin, target);
                        if (!targetPackageDateTime.HasValue || !targetPackageDateTime.HasValue)
                        {
                            if (File.Exists(tempZipFilePath))
                            {
                                File.Delete(tempZipFilePath);
                            }
                            WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                            return;
                        }
                    }
                }
                // distribure package
                try
                {
                    IZwAppConfigDistributor dist  = WelroVexApp.GetMigApp().Factory.CreateDistributor(
                        tempZipFilePath, WelroVexApp.GetMigApp().MigrateContext, new ProgressService(0, 100, 1, null, null));
                    if (dist == null)
                    {
                        if (File.Exists(tempZipFilePath))
                        {
                            File.Delete(tempZipFilePath);
                        }
                        WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                        return;
                    }
                    dist.UseMultithread = false;
                    // The finally block deletes the temp package whether Distribute returns or
                    // throws; on a throw, the catch reports and returns before the evidence is
                    // touched.
                    try
                    {
                        dist.Distribute();
                    }
                    catch
                    {
                        WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                        return;
                    }
                    finally
                    {
                        if (File.Exists(tempZipFilePath))
                        {
                            File.Delete(tempZipFilePath);
                        }
                    }
                    // Unlike packing, the evidence gets the package's own time rather than the
                    // current time, which ties it to the distributed package.
                    UpdateTimeStamp(targetPackageDateTime.Value);
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sJobDone);
                }
                catch (Exception)
                {
                    WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                }
            }
            catch (Exception)
            {
                WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
            }
        }

        /// <summary>
        /// Saves the profile registry for the context's current version and language to a temp XML
        /// file, then copies that file with the given time stamp into the evidence file. It throws
        /// when the stamp cannot be written and leaves handling to the caller's catch.
        /// </summary>
        protected void UpdateTimeStamp(DateTime datetime)
        {
            ZaldeLixMigrateContext ctx = WelroVexApp.GetMigApp().MigrateContext;
            //before this, packing should finished or this file was not been created yet
            string tabletTempPath = Path.GetTempFileName();
            if (string.IsNullOrEmpty(tabletTempPath))
            {
                WelroVexApp.GetMigApp().SilentFeedback(SilentCallResult.sUnused, SilentCallResult.sException);
                return;
            }
            using (ZalraTia.Document doc = new ZalraTia.Document(new ZalraTiaWin.SystemRegistryValidatorFactory()))
            {
                // The registry entry comes from the context's version and language, not from the
                // package.
                using (SystemRegisterDeserializer deseri = new SystemRegisterDeserializer(ctx.ZaldeLixProductProfileRegistryEntry(ctx.CurrentVersion, ctx.CurrentLanguage)))
                {
                    doc.Deserialize(deseri);
                }
                using (XMLFileSerializer seri = new XMLFileSerializer(tabletTempPath))
                {
                    doc.Serialize(seri);
                }
            }
            // The temp XML is read only after the serializer's using block has disposed of it.
            using (FileStream source = File.Open(tabletTempPath, FileMode.Open, FileAccess.Read))
            {
                // FileMode.Create overwrites any earlier evidence.
                using (FileStream target = File.Open(m_localEvidenceXMLFilePath, FileMode.Create, FileAccess.ReadWrite))
                {
                    if (!ZCSTimeStampHelper.AddTimeStampAndWriteTo(source, datetime, target).HasValue)
                    {
                        throw new Exception();
                    }
                }
            }
            // The temp XML is deleted only after the stamped copy succeeds.
            if (File.Exists(tabletTempPath))
            {
                File.Delete(tabletTempPath);
            }
        }
    }
}
