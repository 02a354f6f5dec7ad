/*
 * Holds one point-cloud item as a change-notifying managed object. Every property setter stores
 * its backing field and then raises OnPropertyChanged with a property name, so bound views refresh
 * after each assignment. Instances come from native items, either one at a time through the
 * internal pointer constructor, which leaves all setup to Init, or as a list built from a native
 * array pointer.
 */
using Zcad;
using System.Collections.Generic;
using System;
using System.Runtime.InteropServices;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public partial class PointCloudItem : Notifier
  {
    private int m_ItemId;
    private float m_fRed;
    private float m_fGreen;
    private float m_fBlue;
    private bool m_bVisibility;
    private ValueType m_ZdsName;
    private string m_strName;
    private string m_strProjectName;
    private string m_strGuid;
    private PointCloudItemType m_eCategoryId;

    /// <summary>
    /// Only reachable from inside the assembly with a native item pointer; field setup is left
    /// entirely to Init.
    /// </summary>
    internal unsafe PointCloudItem(ZcPointCloudItem* pItem)
    {
      this.Init(pItem);
    }

    /// <summary>
    /// Reinterprets the IntPtr as a native item-array pointer and delegates to the pointer overload
    /// of the same name.
    /// </summary>
    public static unsafe List<PointCloudItem> CreatePointCloudDataItemCollection(IntPtr unmanagedObjPtr)
    {
      return PointCloudItem.CreatePointCloudDataItemCollection((ZcPointCloudItemArray*) unmanagedObjPtr.ToPointer());
    }

    /// <summary>
    /// An alias for CurrentZdsName: reads and writes go to the same field, and a write raises the
    /// change notice under the name "CurrentZdsName", not "CurrentAdsName".
    /// </summary>
    public ValueType CurrentAdsName
    {
      get
      {
        return this.CurrentZdsName;
      }
      set
      {
        this.CurrentZdsName = value;
      }
    }

    public ValueType CurrentZdsName
    {
      get
      {
        return this.m_ZdsName;
      }
      set
      {
        this.m_ZdsName = value;
        // The notice is raised after the field is stored, and it is raised even when the new value
        // equals the old one; the other setters behave the same way.
        this.OnPropertyChanged("CurrentZdsName");
      }
    }

    public PointCloudItemType CategoryId
    {
      get
      {
        return this.m_eCategoryId;
      }
      set
      {
        this.m_eCategoryId = value;
        this.OnPropertyChanged("CategoryId");
      }
    }

    public bool Visibility
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return this.m_bVisibility;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        this.m_bVisibility = value;
        this.OnPropertyChanged("Visibility");
      }
    }

    public string Guid
    {
      get
      {
        return this.m_strGuid;
      }
      set
      {
        this.m_strGuid = value;
        this.OnPropertyChanged("Guid");
      }
    }

    public string ProjectName
    {
      get
      {
        return this.m_strProjectName;
      }
      set
      {
        this.m_strProjectName = value;
        this.OnPropertyChanged("ProjectName");
      }
    }

    public string Name
    {
      get
      {
        return this.m_strName;
      }
      set
      {
        this.m_strName = value;
        this.OnPropertyChanged("Name");
      }
    }

    public int ItemId
    {
      get
      {
        return this.m_ItemId;
      }
      set
      {
        this.m_ItemId = value;
        this.OnPropertyChanged("ItemId");
      }
    }
  }
}
