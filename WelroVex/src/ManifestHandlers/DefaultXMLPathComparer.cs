/*
 * Finds the manifest item handler registered for exactly the given XMLPath. It returns null when
 * either argument is null, the dictionary is empty or there is no exact key match.
 */
using System;
using System.Collections.Generic;
using ZalraTia;

namespace WelroVex.ManifestHandlers
{
    public class DefaultXMLPathComparer : IXMLPathComparer
    {
        public DefaultXMLPathComparer()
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

            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }
        #endregion
    }
}
