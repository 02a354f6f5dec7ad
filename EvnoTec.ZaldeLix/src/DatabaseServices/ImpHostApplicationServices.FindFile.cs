namespace EvnoTec.ZaldeLix.DatabaseServices
{
    internal partial class ImpHostApplicationServices
    {
        /// <summary>
        /// The full path the native services find for the file; throws when it is not found.
        /// </summary>
        public override unsafe string FindFile(string fileName, Database database, FindFileHint hint)
        {
            char* found = null;
            fixed (char* pName = fileName)
            {
                Runtime.Interop.Check((int)Module1.HostApplicationServicesFindFile(GetUnmanagedObject(), &found, pName, database == null ? null : database.GetUnmanagedObject(), (int)hint));
            }
            return new string(found);
        }
    }
}
