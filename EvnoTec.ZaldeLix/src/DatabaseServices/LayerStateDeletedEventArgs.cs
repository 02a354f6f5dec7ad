/*
 * Event data carrying the name of a deleted layer state; the name is set once by an
 * assembly-internal constructor and read through Name.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;
    using System.Windows;

    public sealed class LayerStateDeletedEventArgs : EventArgs
    {
        private string m_name;

        internal LayerStateDeletedEventArgs(string name)
        {
            this.m_name = name;
        }

        public string Name =>
            this.m_name;
    }
}
