/*
 * Defines an exception that carries, besides the usual error status, message and inner exception,
 * a list of file names. The list is written into serialization data and read back from it under
 * one key, so it survives serialization.
 */
namespace EvnoTec.ZaldeLix.DatabaseServices
{
    using EvnoTec.ZaldeLix.Geometry;
    using EvnoTec.ZaldeLix.Runtime;
    using System;
    using System.Collections;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Windows;

    public class DataAdapterSourceFilesException : EvnoTec.ZaldeLix.Runtime.Exception
    {
        /// <summary>
        /// Holds the caller's ArrayList itself, not a copy, so later changes to that list show
        /// through FileNameList; a null list passed in is stored as null.
        /// </summary>
        private ArrayList m_FileNameList;

        public DataAdapterSourceFilesException(EvnoTec.ZaldeLix.Runtime.ErrorStatus es, string message, EvnoTec.ZaldeLix.Runtime.Exception innerException, ArrayList filelist) : base(es, message, innerException)
        {
            this.FileNameList = filelist;
        }

        public DataAdapterSourceFilesException(EvnoTec.ZaldeLix.Runtime.ErrorStatus es, string message, ArrayList filelist) : base(es, message)
        {
            this.FileNameList = filelist;
        }

        public DataAdapterSourceFilesException(EvnoTec.ZaldeLix.Runtime.ErrorStatus es, ArrayList filelist) : base(es)
        {
            this.FileNameList = filelist;
        }

        public DataAdapterSourceFilesException(ArrayList filelist)
        {
            this.FileNameList = filelist;
        }

        /// <summary>
        /// Restores FileNameList from the same key that GetObjectData writes; renaming the key on
        /// one side only would make GetValue fail to find it.
        /// </summary>
        protected DataAdapterSourceFilesException(SerializationInfo info, StreamingContext context)
        {
            this.FileNameList = (ArrayList) info.GetValue("DataAdapterSourceFiles", typeof(ArrayList));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, then the list is added under the key the deserialization
            // constructor reads.
            base.GetObjectData(info, context);
            info.AddValue("DataAdapterSourceFiles", this.FileNameList);
        }

        public ArrayList FileNameList
        {
            get
            {
                return this.m_FileNameList;
            }
            set
            {
                this.m_FileNameList = value;
            }
        }
    }
}
