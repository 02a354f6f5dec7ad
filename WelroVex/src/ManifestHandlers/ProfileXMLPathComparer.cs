/*
 * Finds a manifest item handler by replacing the path segment at index 1 with "Default" before an
 * exact lookup, so keys that differ only in that segment share one handler. Null inputs, an empty
 * dictionary and keys of depth one or less all return null.
 */
using System;
using System.Collections.Generic;
using ZalraTia;

namespace WelroVex.ManifestHandlers
{
    public class ProfileXMLPathComparer : IXMLPathComparer
    {
        public ProfileXMLPathComparer()
        { }

        #region IXMLPathComparer members

        public MigrateManifastReader.ManifastItemHandler FindHandler(Dictionary<XMLPath, MigrateManifastReader.ManifastItemHandler> dic, XMLPath key)
        {
            if ((dic == null) || (key == null))
            {
                return null;
            }

            if (dic.Count <= 0)
            {
                return null;
            }

            if (key.Depth <= 1)
            {
                return null;
            }

            XMLPath newKey = key.SetAtConst(1, "Default");
            if (dic.ContainsKey(newKey))
            {
                return dic[newKey];
            }
            return null;
        }

        #endregion
    }
}
