using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.Runtime
{
    // The lookup by name and the name list of Variables (EvtaRen.cs).
    public partial class Variables
    {
        internal unsafe Variables(ZcRxVariablesDictionary* pDictionary) : base((IntPtr)pDictionary, false)
        {
        }

        /// <summary>
        /// The variable of that name (names ignore case), wrapped once and kept; null when the
        /// native dictionary has none.
        /// </summary>
        public unsafe Variable this[string name]
        {
            get
            {
                if (m_dict == null)
                {
                    m_dict = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
                }
                if (!m_dict.TryGetValue(name, out Variable variable))
                {
                    ZcRxVariable* pVariable;
                    fixed (char* pName = name)
                    {
                        pVariable = Module1.uae(GetUnmanagedObject(), pName);
                    }
                    if (pVariable == null)
                    {
                        return null;
                    }
                    variable = new Variable((nint)pVariable, false);
                    m_dict[name] = variable;
                }
                return variable;
            }
        }

        internal unsafe string[] GetAllNames()
        {
            string[] names = new string[Module1.uaf(GetUnmanagedObject())];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = new string(Module1.uag(GetUnmanagedObject(), i));
            }
            return names;
        }
    }

    public sealed partial class RuntimeSystem
    {
        // The graphics kernel entry points, taken from the graphics module once it is loaded.
        private static unsafe void* getGraphicsKernelFunc;
        private static unsafe void* releaseGraphicsKernelFunc;
        private static unsafe void* getGraphicsConfigFunc;

        /// <summary>
        /// The managed side of Terminate: ends the extension applications.
        /// </summary>
        private static void TerminateWorker()
        {
            ExtensionLoader.Terminate();
        }
    }
}
