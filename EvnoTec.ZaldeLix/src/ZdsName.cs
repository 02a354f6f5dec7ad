/*
 * Holds a pair of long values and converts them into an AdsName by copying both fields unchanged.
 */
using System;
using EvnoTec.ZaldeLix.DatabaseServices;
using ZcDbObjectIdAPI;
using ZcDbObjectId = System.IntPtr; //IntegralAPI.ZdbObjectId

public struct ZdsName
{
  public long name1, name2;
  public static AdsName FromZds(ZdsName zname)
  {
    return new AdsName()
    {
      name1 = zname.name1,
      name2 = zname.name2,
    };
  }
}
