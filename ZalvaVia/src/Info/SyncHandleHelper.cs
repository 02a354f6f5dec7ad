/*
 * Keeps a process-wide registry that maps information types to lists of handlers, and dispatches
 * an information object to them. Handle uses the exact runtime type first. Otherwise it takes the
 * first registered type the object is an instance of, so handlers registered for a base type or
 * interface also receive subclasses. Registration and dispatch share one lock on the static
 * dictionary.
 */
using System;
using System.Collections.Generic;


namespace ZalvaVia.Info
{

    public class SyncHandleHelper
    {
        #region static method
        public static void Handle(Object src, Object data)
        {
            lock (dictionary)
            {
                Type type = src.GetType();

                List<ISyncInfoHandle> handles = null;
                if (dictionary.ContainsKey(type))
                {
                    handles = dictionary[type];
                }
                else
                {
                    // Dictionary enumeration order is unspecified, so when several registered base
                    // types match, which list is chosen is not fixed.
                    foreach (KeyValuePair<Type, List<ISyncInfoHandle>> pair in dictionary)
                    {
                        if (pair.Key.IsInstanceOfType(src))
                        {
                            handles = dictionary[pair.Key];
                            break;
                        }
                    }
                }

                // no handle to process
                if (null == handles)
                {
                    return;
                }

                foreach (ISyncInfoHandle handle in handles)
                {
                    // Handlers run while the lock is held. Calls from other threads wait, and a
                    // nested call on the same thread re-enters the lock.
                    handle.Handle(data);
                }
            }
        }

        public static void RegisterHandle(Type type, List<ISyncInfoHandle> list)
        {
            foreach (ISyncInfoHandle handle in list)
            {
                RegisterHandle(type, handle);
            }
        }

        public static void RegisterHandle(Type type, ISyncInfoHandle handle)
        {
            lock (dictionary)
            {
                if (!dictionary.ContainsKey(type))
                {
                    List<ISyncInfoHandle> newList = new List<ISyncInfoHandle>();
                    newList.Add(handle);
                    dictionary.Add(type, newList);
                }
                else
                {
                    List<ISyncInfoHandle> handles = dictionary[type];
                    // Registering a handler already in the type's list, by Equals, adds nothing.
                    if (!handles.Contains(handle))
                    {
                        handles.Add(handle);
                        dictionary[type] = handles;
                    }
                }
            }
        }
        #endregion

        #region member varables
        // The collection hold all classes we need to handle.
        static Dictionary<Type, List<ISyncInfoHandle>> dictionary = new Dictionary<Type, List<ISyncInfoHandle>>();
        #endregion

    }

}
