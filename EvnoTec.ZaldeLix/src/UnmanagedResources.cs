/*
 * Keeps a static list of disposables; CleanUp disposes them in the order they were added and skips
 * entries that are null.
 */
using System;
using System.Collections;

class UnmanagedResources
{
    private static ArrayList m_list = new ArrayList();

    public static void Add(IDisposable p)
    {
        m_list.Add(p);
    }

    public static void CleanUp()
    {
        int i;
        for (i = 0; i < m_list.Count; ++i)
        {
            IDisposable p = m_list[i] as IDisposable;
            if (p != null)
                p.Dispose();
        }
    }
}
