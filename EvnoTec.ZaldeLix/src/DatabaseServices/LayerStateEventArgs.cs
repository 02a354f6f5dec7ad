/*
 * Immutable event data pairing a layer state's object id with its name; only code in this assembly
 * can construct it, and both values are read back through properties.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using System;
    using System.Windows;

    public sealed class LayerStateEventArgs : EventArgs
    {
        private ObjectId m_id;
        private string m_name;

        internal LayerStateEventArgs(ObjectId id, string name)
        {
            this.m_id = id;
            this.m_name = name;
        }

        public ObjectId Id =>
            this.m_id;

        public string Name =>
            this.m_name;
    }
}
