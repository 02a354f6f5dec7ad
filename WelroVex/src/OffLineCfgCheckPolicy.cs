/*
 * Policies that decide whether the local user configuration or a cloud-side zcs file should win
 * when they conflict; each returns an eLCCResult from Adjudge. Justice asks a list of policies in
 * order and keeps the result with the lowest integer value, stopping early once that value is
 * below DrawGame. LocalEvidencePolicy combines two checks. TimestampPolicy compares the stamps
 * that ZCSTimeStampHelper appends to the local evidence file and to the zcs file.
 * LocalRegistryHasModifiedPolicy compares the evidence file's content with the live registry
 * profile. Every Adjudge here swallows exceptions and answers NotSure instead.
 */
using System;
using System.Collections.Generic;
using ZwBase;
using System.IO;
using ZalraTia;
using ZalraTiaWin;

namespace WelroVex
{
    /// <summary>
    /// Litigation Court, Resolving user's configuration conflict
    /// </summary>
    public class Justice: ILCCPolicy
    {
        /// <summary>
        /// Inidicates the priority, which means the result of the higher policy will be ignored
        /// </summary>
        protected IList<ILCCPolicy> m_policies = null;
        /// <summary>
        /// ctor
        /// </summary>
        public Justice (IList<ILCCPolicy> policies )
        {
            // The list reference is kept as given, and its order decides which policies are asked
            // first.
            m_policies = policies;
        }

        #region ILCCPolicy 成员

        /// <summary>
        /// ILCCPolicy Interface, adjudge the result
        /// </summary>
        /// <returns></returns>
        public eLCCResult Adjudge()
        {
            // Starting from NotSure means a null or empty list, null entries and policies that
            // throw all leave NotSure, unless another policy answers with a lower value.
            eLCCResult lcResult = eLCCResult.NotSure;
            if (m_policies != null && m_policies.Count > 0)
            {
                for (int i = 0; i < m_policies.Count; i++)
                {
                    try
                    {
                        ILCCPolicy policy = m_policies[i];
                        if (policy == null)
                            continue;
                        eLCCResult tmpResult = policy.Adjudge();
                        // Only a strictly lower integer value replaces the current result, so on a
                        // tie the earlier policy's answer stands.
                        if ((int)tmpResult < (int)lcResult)
                            lcResult = tmpResult;
                        // A value below DrawGame is final and later policies are not asked.
                        // DrawGame and higher values let the loop continue.
                        if ((int)lcResult < (int)eLCCResult.DrawGame)
                        {
                            return lcResult;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return lcResult;
        }

        #endregion
    }

    /// <summary>
    /// if the zcs does not exist, local win
    /// </summary>
    public class ZCSFileExistsPolicy : ILCCPolicy
    {
        private string m_zcsFilePath;
        public ZCSFileExistsPolicy(string zcsFilePath)
        {
            m_zcsFilePath = zcsFilePath;
        }
        #region ILCCPolicy 成员

        public eLCCResult Adjudge()
        {
            try
            {
                // Only an absent file gives an opinion. An empty path and an existing file both
                // give NotSure and leave the decision to other policies.
                if (string.IsNullOrEmpty(m_zcsFilePath))
                    return eLCCResult.NotSure;
                if (!File.Exists(m_zcsFilePath))
                    return eLCCResult.LocalWin;
            }
            catch (System.Exception)
            {
            }
            return eLCCResult.NotSure;
        }

        #endregion
    }

    /// <summary>
    /// Local customer evidence, which is the treated zcs, has time stamp
    /// </summary>
    public class LocalEvidencePolicy : ILCCPolicy
    {
        private string m_localEvidencePath;
        private string m_zcsFilePath;
        private string m_localProfileEntry;
        private FileType m_migTypes;
        #region Constructor
        public LocalEvidencePolicy(string localXMLFilePath, string zcsFilePath, string regProfieEntry, FileType migTypes)
        {
            m_localEvidencePath = localXMLFilePath;
            m_zcsFilePath = zcsFilePath;
            m_localProfileEntry = regProfieEntry;
            m_migTypes = migTypes;
        }
        #endregion

        #region ILCCPolicy 成员

        public eLCCResult Adjudge()
        {
            try
            {
                // Without the local evidence file neither sub-policy can run, so the answer is
                // NotSure.
                if (string.IsNullOrEmpty(m_localEvidencePath))
                    return eLCCResult.NotSure;
                if (!File.Exists(m_localEvidencePath))
                    return eLCCResult.NotSure;
                TimestampPolicy timePolicy = new TimestampPolicy(m_localEvidencePath,m_zcsFilePath);
                // Built up front, but asked only when the timestamp result is not decisive.
                LocalRegistryHasModifiedPolicy regPolicy = new LocalRegistryHasModifiedPolicy(m_localEvidencePath, m_localProfileEntry, m_migTypes);

                eLCCResult timeRes = timePolicy.Adjudge();
                // LocalWin or CloudBroken from the timestamps is returned without consulting the
                // registry.
                if (eLCCResult.LocalWin == timeRes || eLCCResult.CloudBroken == timeRes)
                {
                    return timeRes;
                }
                else
                {
                    eLCCResult regRes = regPolicy.Adjudge();
                    // The remaining cases work as follows. NotSure or DrawGame from the timestamps
                    // defers to the registry result. CloudWin holds unless the registry says
                    // LocalWin; then the two disagree and the answer becomes NotSure.
                    switch (timeRes)
                    {
                        case eLCCResult.NotSure:
                            return regRes;
                        case eLCCResult.CloudWin:
                            if (eLCCResult.LocalWin == regRes)
                                return eLCCResult.NotSure;
                            else
                                return eLCCResult.CloudWin;
                        default:
                            return regRes;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return eLCCResult.NotSure;
        }

        #endregion
    }

    /// <summary>
    /// Dectect whether the user's configuration has been modified by the customer
    /// </summary>
    public class LocalRegistryHasModifiedPolicy : ILCCPolicy
    {
        #region members
        private string m_localEvidencePath;
        private string m_localProfileEntry;
        private FileType m_migTypes;
        #endregion

        #region constructor
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="localXMLFilePath"></param>
        /// <param name="regProfieEntry"></param>
        /// <param name="migTypes"></param>
        public LocalRegistryHasModifiedPolicy(string localXMLFilePath, string regProfieEntry, FileType migTypes)
        {
            m_localEvidencePath = localXMLFilePath;
            m_localProfileEntry = regProfieEntry;
            m_migTypes = migTypes;
        }
        #endregion

        #region ILCCPolicy 成员

        /// <summary>
        /// Resrurn by checking the registry and cusotmer's configuration
        /// </summary>
        /// <returns></returns>
        public eLCCResult Adjudge()
        {
            /// temporary file
            string temp = Path.GetTempFileName();
            // Path.GetTempFileName has already created an empty file. The finally block deletes it
            // on every path, including the early returns below.
            try
            {
                try
                {
                    /// remove the stamp, write the cloudexpert compliant zcs to temporary stream
                    using (FileStream tmpFs = File.Open(temp, FileMode.Open, FileAccess.ReadWrite))
                    {
                        using (FileStream fs = File.OpenRead(m_localEvidencePath))
                        {
                            // The evidence file, with its trailing timestamp stripped, is written
                            // into the temp file so it can be read as a plain XML document.
                            ZCSTimeStampHelper.RemoveTimeStampAndWriteTo(fs, tmpFs);
                        }
                    }

                    /// deserialize the 2 execrable file
                    using (Document allKindsDoc = new Document(new SystemRegistryValidatorFactory()))
                    {
                        using (XMLFileDeserializer xmlFileDeser = new XMLFileDeserializer(temp))
                        {
                            allKindsDoc.Deserialize(xmlFileDeser);
                        }

                        using (Document registryPartDoc = new Document(new SystemRegistryValidatorFactory()))
                        {
                            using (SystemRegisterDeserializer regDeser = new SystemRegisterDeserializer(m_localProfileEntry))
                            {
                                // The second document is read from the live registry under
                                // m_localProfileEntry.
                                registryPartDoc.Deserialize(regDeser);
                                // Equal content means the local registry matches the evidence, so
                                // the result is DrawGame. Any difference counts as a local change
                                // and gives LocalWin.
                                if (allKindsDoc.ContentEqualTo(registryPartDoc, false))
                                {
                                    return eLCCResult.DrawGame;
                                }
                                else
                                {
                                    return eLCCResult.LocalWin;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            finally
            {
                /// delete temporary file
                if (!string.IsNullOrEmpty(temp) && File.Exists(temp))
                {
                    File.Delete(temp);
                }
            }
            // Reached only when something above threw.
            return eLCCResult.NotSure;
        }

        #endregion
    }

    public class TimestampPolicy : ILCCPolicy
    {

        private string m_localEvidencePath;
        private string m_zcsFilePath;
        #region ctor
        public TimestampPolicy(string localXMLFilePath, string zcsFilePath)
        {
            m_localEvidencePath = localXMLFilePath;
            m_zcsFilePath = zcsFilePath;
        }
        #endregion

        #region LCC 成员

        /// <summary>
        /// Compare the time stamps of the local evidence and the zcs file.
        /// </summary>
        /// <returns></returns>
        public eLCCResult Adjudge()
        {
            try
            {
                DateTime? localEvidenceTime = null;
                DateTime? zcsTime = null;
                // The local evidence needs a stamp that passes HasTimeStamp; without one the
                // comparison is NotSure. A missing file throws and also ends in NotSure.
                using (FileStream fs = File.OpenRead(m_localEvidencePath))
                {
                    ZCSTimeStampHelper helper = new ZCSTimeStampHelper(fs);
                    if (!helper.HasTimeStamp)
                        return eLCCResult.NotSure;
                    localEvidenceTime = helper.TimeStampDate;
                    if (!localEvidenceTime.HasValue)
                        return eLCCResult.NotSure;
                }
                using (FileStream fs = File.OpenRead(m_zcsFilePath))
                {
                    ZCSTimeStampHelper helper = new ZCSTimeStampHelper(fs);
                    // Unlike the evidence, the zcs file is expected to carry a stamp. Without a
                    // valid one the cloud copy is reported as CloudBroken.
                    if (!helper.HasTimeStamp)
                        return eLCCResult.CloudBroken;
                    zcsTime = helper.TimeStampDate;
                    if (!zcsTime.HasValue)
                        return eLCCResult.NotSure;
                }
                // A later local stamp gives LocalWin, a later zcs stamp gives CloudWin, and
                // identical stamps give DrawGame.
                if (localEvidenceTime.Value > zcsTime.Value)
                {
                    return eLCCResult.LocalWin;
                }
                if (localEvidenceTime.Value < zcsTime.Value)
                {
                    return eLCCResult.CloudWin;
                }
                return eLCCResult.DrawGame;
            }
            catch (System.Exception)
            {
            }
            return eLCCResult.NotSure;
        }

        #endregion
    }


}
