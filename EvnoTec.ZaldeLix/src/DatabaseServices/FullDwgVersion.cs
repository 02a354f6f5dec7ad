/*
 * Pairs a major DWG version with a maintenance release version as a value that cannot change after
 * construction, and builds equality, hashing and text from both parts.
 */
using System;
using System.Runtime.InteropServices;
using EvnoTec.ZaldeLix.Runtime;
using ZcDb;
using ZmMaintenanceReleaseVersion = System.Int32;

namespace EvnoTec.ZaldeLix.DatabaseServices
{
  public struct FullDwgVersion
  {
    #region fileds

    DwgVersion version;
    MaintenanceReleaseVersion maintenanceVersion;

    #endregion

    #region constructors

    public FullDwgVersion(DwgVersion majorVersion, MaintenanceReleaseVersion minorVersion)
    {
      version = majorVersion;
      maintenanceVersion = minorVersion;
    }

    /// <summary>
    /// Converts the unmanaged enum values by numeric cast, so each value maps to the managed member
    /// with the same number.
    /// </summary>
    internal FullDwgVersion(ZcDbDwgVersion ver, ZcDb.MaintenanceReleaseVersion mrv)
    {
      version = (DwgVersion)ver;
      maintenanceVersion = (MaintenanceReleaseVersion)mrv;
    }

    #endregion

    #region overridden methods

    public override int GetHashCode()
    {
      // Combines both parts as major times 127 plus maintenance; for example, major 3 and
      // maintenance 5 give 3*127+5 = 386.
      return (int)version * (127) + (int)maintenanceVersion;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(FullDwgVersion ver1, FullDwgVersion ver2)
    {
      // Two versions are equal only when both the major part and the maintenance part match.
      if (ver1.version == ver2.version && ver1.maintenanceVersion == ver2.maintenanceVersion)
        return true;

      return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(FullDwgVersion ver1, FullDwgVersion ver2)
    {
      if (ver1.version == ver2.version && ver1.maintenanceVersion == ver2.maintenanceVersion)
        return false;

      return true;
    }

    public override string ToString()
    {
      // Joins the two enum names with a comma and no space.
      return version.ToString() + "," + maintenanceVersion.ToString();
    }
    
    #endregion

    #region public methods

    public DwgVersion MajorVersion
    {
      get { return version; }
    }

    public MaintenanceReleaseVersion MinorVersion
    {
      get { return maintenanceVersion; }
    }

    #endregion
  }
}
