namespace ZalvaVia.Info
{
  using System;
  using System.Collections.Generic;
  using ZwBase;
  /// <summary>
  /// ultility to equip ISyncCoreInfoPresenter object to translate 
  /// object info to string and present the string to users
  /// </summary>
  public class SyncCoreInfoPresentHelper
  {
    Dictionary<Type, ISyncCoreInfoFormatter> m_formatters;

    /// <summary>
    /// the proxy for calling method
    /// </summary>
    ISyncCoreInfoPresenter m_presenter;

    public SyncCoreInfoPresentHelper(ISyncCoreInfoPresenter presenter)
    {
      m_presenter = presenter;
      m_formatters = new Dictionary<Type, ISyncCoreInfoFormatter>();
    }

    /// <summary>
    /// use formatter to get string and then
    /// present the string
    /// </summary>
    /// <param name="info">info object</param>
    public virtual void HandleSyncCoreInfo(object info)
    {
      //arg null check
      if (info == null)
      {
        return;
      }
      // The formatter is found inside the lock but runs outside it, so a slow formatter does not
      // block registration.
      ISyncCoreInfoFormatter foramtter = null;
      //lock the formatters object to avoid strange operation
      lock (m_formatters)
      {
        //check info type
        if (m_formatters == null || !m_formatters.ContainsKey(info.GetType()))
        {
          return;
        }

        //get formatter
        foramtter = m_formatters[info.GetType()];
        if (foramtter == null)
        {
          return;
        }
      }//lock
      //use formmatter to format and present
      foramtter.FormatInfo(m_presenter, info);
      if (foramtter.DisplayOnlyOnce)
      {
        // The formatter is removed after it has run. Two threads can both format before the
        // removal, so a once-only message may appear twice.
        lock (m_formatters)
        {
          //remove formatter
          m_formatters.Remove(foramtter.InfoType);
        }//lock
      }
    }


    /// <summary>
    /// registe a info formatter
    /// </summary>
    /// <param name="newFormatter">new formatter</param>
    public void RegisteFormatter(ISyncCoreInfoFormatter newFormatter)
    {
      if (newFormatter == null)
      {
        return;
      }
      lock (m_formatters)
      {
        if (m_formatters == null)
        {
          m_formatters = new Dictionary<Type, ISyncCoreInfoFormatter>();
        }
        // Registering again for the same info type replaces the earlier formatter.
        if (m_formatters.ContainsKey(newFormatter.InfoType))
        {
          m_formatters.Remove(newFormatter.InfoType);
        }

        m_formatters.Add(newFormatter.InfoType, newFormatter);
      }//lock
    }

    /// <summary>
    /// clear collection of formatters
    /// </summary>
    public void ClearFormatters()
    {
      // m_formatters is created in the constructor, so these null checks never trigger; locking on
      // a null field would throw anyway.
      if (m_formatters == null)
      {
        return;
      }
      lock (m_formatters)
      {
        m_formatters.Clear();
      }
    }

    /// <summary>
    /// remove formatter by info type
    /// </summary>
    /// <param name="infoType">info type</param>
    public void RemoveFormatter(Type infoType)
    {
      if (null == infoType)
      {
        return;
      }
      lock (m_formatters)
      {
        if (m_formatters == null)
        {
          return;
        }
        if (!m_formatters.ContainsKey(infoType))
        {
          return;
        }
        m_formatters.Remove(infoType);
      }//lock
    }

    /// <summary>
    /// get formatter by info type
    /// </summary>
    /// <param name="infoType">info type</param>
    /// <returns>formatter object</returns>
    public ISyncCoreInfoFormatter GetFormatter(Type infoType)
    {
      if (null == infoType)
      {
        return null;
      }

      lock (m_formatters)
      {
        if (m_formatters == null)
        {
          return null;
        }
        if (!m_formatters.ContainsKey(infoType))
        {
          return null;
        }
        return m_formatters[infoType];
      }//lock
    }

  }
}
