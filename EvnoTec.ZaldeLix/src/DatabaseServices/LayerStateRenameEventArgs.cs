/*
 * Immutable event data for a layer state rename, holding the name parameter in Name and the
 * newname parameter in NewName, both set by an assembly-internal constructor.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Windows;

    public sealed class LayerStateRenameEventArgs : EventArgs
    {
        private string m_name;
        private string m_newname;

        internal LayerStateRenameEventArgs(string name, string newname)
        {
            this.m_name = name;
            this.m_newname = newname;
        }

        public string Name =>
            this.m_name;

        public string NewName =>
            this.m_newname;
    }
}
