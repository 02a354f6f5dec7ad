/*
 * Contract for choosing which manifest item handler in a path-keyed dictionary serves a given
 * XMLPath.
 */
using System.Collections.Generic;
using ZalraTia;

namespace WelroVex.ManifestHandlers
{
    public interface IXMLPathComparer
    {
        MigrateManifastReader.ManifastItemHandler FindHandler(Dictionary<XMLPath, MigrateManifastReader.ManifastItemHandler> dic, XMLPath key);
    }
}
