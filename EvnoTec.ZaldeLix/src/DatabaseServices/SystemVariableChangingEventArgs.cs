/*
 * Event data naming a system variable that is about to change. The name is set by the internal
 * constructor and is read-only.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using System;

    public sealed class SystemVariableChangingEventArgs : EventArgs
    {
        private string m_name;

        internal SystemVariableChangingEventArgs(string name)
        {
            this.m_name = name;
        }

        public string Name =>
            this.m_name;
    }
}
