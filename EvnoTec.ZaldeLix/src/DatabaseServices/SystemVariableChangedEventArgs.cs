/*
 * Event data reporting a system variable by name, with a flag telling whether it changed. Both
 * values are set by the internal constructor and are read-only afterwards.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;

    public sealed class SystemVariableChangedEventArgs : EventArgs
    {
        private bool m_changed;
        private string m_name;

        internal SystemVariableChangedEventArgs(bool changed, string name)
        {
            this.m_changed = changed;
            this.m_name = name;
        }

        public bool Changed =>
            this.m_changed;

        public string Name =>
            this.m_name;
    }
}
