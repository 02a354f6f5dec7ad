using System;
using System.Collections.Generic;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  // The copy of a native point cloud item into a PointCloudItem (PointCloudItem.cs), and of a native
  // array of them into a list.
  public partial class PointCloudItem
  {
    private unsafe void Init(ZcPointCloudItem* pItem)
    {
      m_ItemId = Module1.PointCloudItemId(pItem);
      m_fRed = Module1.PointCloudItemRed(pItem);
      m_fGreen = Module1.PointCloudItemGreen(pItem);
      m_fBlue = Module1.PointCloudItemBlue(pItem);
      m_bVisibility = Module1.PointCloudItemVisibility(pItem);
      // The strings are copied out of native memory, and a null native pointer gives an empty
      // string.
      m_strName = new string(Module1.PointCloudItemName(pItem));
      m_strProjectName = new string(Module1.PointCloudItemProjectName(pItem));
      m_strGuid = new string(Module1.PointCloudItemGuid(pItem));
      m_eCategoryId = (PointCloudItemType)Module1.PointCloudItemCategory(pItem);
    }

    internal static unsafe List<PointCloudItem> CreatePointCloudDataItemCollection(ZcPointCloudItemArray* pItems)
    {
      List<PointCloudItem> items = new List<PointCloudItem>();
      // A null native array gives an empty list rather than a failure.
      int count = pItems == null ? 0 : Module1.PointCloudItemArrayLength(pItems);
      for (int i = 0; i < count; i++)
      {
        items.Add(new PointCloudItem(Module1.PointCloudItemArrayAt(pItems, i)));
      }
      return items;
    }
  }
}
