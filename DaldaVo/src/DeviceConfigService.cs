using System;
using System.Linq;
using System.Text;
using ZalvaVia;


namespace DaldaVo
{
	/// <summary>
	/// Config for each device component
	/// </summary>
	public class DeviceConfigService
	{
        private IConfigSectionProtocol m_csp;
		/// <summary>
		/// Initialize with a section which contains hte device config
		/// </summary>
        /// <param name="csp"></param>
        public DeviceConfigService(IConfigSectionProtocol csp)
		{
            m_csp = csp;
		}

		/// <summary>
		/// Get global configer context
		/// </summary>
		public GlobalConfigerContext Context
		{
			get
			{
				return ConfigManager.Instance().GlobalContext;
			}
		}

        /// <summary>
        /// Get config section
        /// </summary>
        public ZalvaVia.IConfigSectionProtocol ConfigSection
        {
            get
            {
                return m_csp;
            }
        }

		//////////////////////////////////////////////////////////////////////////
		//Get config item by name
		//The calling both do not care whether destinate item is exist
		//If the item is not exist and the setter is not be call, null is return
		/// <summary>
		/// Get config item
		/// </summary>
		/// <param name="name"></param>
		/// <returns>
		/// null: the item not exist
		/// </returns>
		public IConfigItemProtocol Get(string name)
		{
            // Returns a new wrapper on each call, so two results for the same name are not
            // reference-equal even when they wrap the same element.
            return m_csp.GetItemByName(name);
		}

		/// <summary>
		/// Create or replace old item
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		/// <returns></returns>
        public IConfigItemProtocol Create(string name, string value)
		{
            // Looks up by element class, ignoring case, so "id" and "ID" reach the same item; the
            // first match is reused rather than a duplicate being added.
            IConfigItemProtocol cip = m_csp.GetItemByName(name);
			if (cip == null)
			{
                // AddNewItem returns null when the element cannot be added, and the assignment
                // below would then throw a NullReferenceException.
                cip = m_csp.AddNewItem(name);
			}
			// Setting the value on an existing item overwrites it in place, so the item keeps its
			// position among its siblings.
			cip.Value = value;
			return cip;
		}

		//////////////////////////////////////////////////////////////////////////
		//Common properties
		/// <summary>
		/// Device's name which is configed in ComponentManager.xml
		/// </summary>
		public string DeviceName
		{
            get
            {
                return m_csp.Name;
            }
            set
            {
                m_csp.Name = value;
            }
		}

		//////////////////////////////////////////////////////////////////////////
		//Extensions, ["Extension"]
		//Ignore = "True", ignore 
		/// <summary>
		/// Create extension section
		/// </summary>
		/// <param name="bIgnore"></param>
		/// <returns></returns>
		public IConfigSectionProtocol CreateExtensionSection(bool bIgnore)
		{
            // Reuses an existing "Extension" section, so repeated calls only update the Ignore
            // attribute and never add a second section.
            IConfigSectionProtocol cs = m_csp.GetSectionByName("Extension");
			if (cs == null)
			{
                cs = m_csp.AddNewSection("Extension");
			}
            
			// Stored as bool.ToString(), so the attribute reads "True" or "False" with a capital
			// first letter.
			cs["Ignore"] = bIgnore.ToString();

			return cs;
		}

		/// <summary>
		/// Remove extension section
		/// </summary>
		public void DeleteExtensionSection()
		{
            // When no Extension section exists the lookup gives null, and RemoveSection returns
            // without doing anything.
            m_csp.RemoveSection(GetExtensionSection());
		}

		//format: .ext1;.ext2;...;.extN
		/// <summary>
		/// Get all extensions string
		/// </summary>
		/// <returns></returns>
		public string GetExtensions()
		{
			IConfigSectionProtocol cs = GetExtensionSection();
			if (cs == null || cs.ItemCount <= 0)
			{
				return string.Empty;
			}

			StringBuilder sb = new StringBuilder();
            foreach (IConfigItemProtocol cip in cs.Items)
			{
                // Items with empty values are skipped, so they never produce empty entries such as
                // ";;".
                if (cip != null && !string.IsNullOrEmpty(cip.Value))
				{
                    sb.Append(cip.Value + ';');
				}
			}

			string result = sb.ToString();
			// With no non-empty item values, the empty string is returned without trimming.
			if (string.IsNullOrEmpty(result))
			{
				return result;
			}
			//trim head and tail(;)
			return result.Trim(';');
		}

		/// <summary>
		/// Set extensions to section
		/// *Do not DOT before the extension name(stretegy: '.' or no '.')
		/// </summary>
		/// <param name="bIgnore"></param>
		/// <param name="exts"></param>
		public void SetExtensions(bool bIgnore, string exts)
		{
			// A null or empty list deletes the whole section, including its Ignore flag, instead
			// of keeping an empty section.
			if (string.IsNullOrEmpty(exts))
			{
				DeleteExtensionSection();
				return;
			}

			// The Ignore flag is written first and RemoveAll runs after it. This only works
			// because the flag is an attribute on the section, not a child element.
			IConfigSectionProtocol cs = CreateExtensionSection(bIgnore);
			// remove old extensions
			cs.RemoveAll();

			string strExts = exts.Trim(';');
			string[] arr = strExts.Split(';');

			//for validation only, not close method
			string strEraseDot = null;
			foreach (string item in arr)
			{
				if (!string.IsNullOrEmpty(item))
				{
					// The dots are trimmed only to test the entry; the stored value is the item
					// text as given. Example: "..txt" passes the test and is stored as "..txt".
					strEraseDot = item.Trim('.');
					// Entries with an inner dot are dropped, and so are entries made only of dots.
					// Example: "tar.gz" and "." are rejected, while ".txt" and "txt" are kept.
					if (!strEraseDot.Contains('.') && !string.IsNullOrEmpty(strEraseDot))
					{
                        // Every extension becomes its own item, all with the class "Name".
                        IConfigItemProtocol cip = cs.AddNewItem("Name");
                        if (cip != null)
						{
                            cip.Value = item;
						}
					}
				}
			}
		}

		/// <summary>
		/// Get extension section
		/// </summary>
		/// <returns>may be null</returns>
        public IConfigSectionProtocol GetExtensionSection()
		{
            return m_csp.GetSectionByName("Extension");
		}

		/// <summary>
		/// Create ID
		/// </summary>
		/// <returns></returns>
        public IConfigItemProtocol CreateID(string id)
		{
            return Create("ID", id);
		}

		/// <summary>
		/// Get ID
		/// </summary>
		/// <returns>may be null</returns>
        public IConfigItemProtocol GetID()
		{
            return Get("ID");
		}

		//////////////////////////////////////////////////////////////////////////
		//Matched driver

		/// <summary>
		/// Matched driver serial number
		/// Create
		/// </summary>
		/// <param name="serialNumb"></param>
		/// <returns></returns>
        public IConfigItemProtocol CreateSerialNumber(string serialNumb)
		{
            return Create("SerialNumber", serialNumb);
		}

		/// <summary>
		/// Get
		/// </summary>
		/// <returns></returns>
        public IConfigItemProtocol GetSerialNumber()
		{
            return Get("SerialNumber");
		}

		//////////////////////////////////////////////////////////////////////////
		//Matched driver
		
		/// <summary>
		/// Matched driver file name
		/// Get
		/// </summary>
		/// <returns></returns>
        public IConfigItemProtocol GetAssemblyName()
		{
            return Get("AssemblyName");
		}

		/// <summary>
		/// Matched driver file name
		/// Create
		/// </summary>
		/// <param name="assmblyName"></param>
		/// <returns></returns>
        public IConfigItemProtocol CreateAssemblyName(string assmblyName)
		{
            return Create("AssemblyName", assmblyName);
		}

		/// <summary>
		/// Matched driver's GUID
		/// Get
		/// </summary>
		/// <returns></returns>
        public IConfigItemProtocol GetAssemblyGUID()
		{
            return Get("AssemblyGUID");
		}

		/// <summary>
		/// Matched driver's GUID
		/// Create
		/// </summary>
		/// <param name="guid"></param>
		/// <returns></returns>
        public IConfigItemProtocol CreateAssemblyGUID(string guid)
		{
            return Create("AssemblyGUID", guid);
		}

		//////////////////////////////////////////////////////////////////////////
		//Matched driver

		/// <summary>
		/// Driver's descriton
		/// Get
		/// </summary>
		/// <returns></returns>
        public IConfigItemProtocol GetDescription()
		{
            return Get("Description");
		}

		/// <summary>
		/// Driver's descriton
		/// Create
		/// </summary>
		/// <param name="desc"></param>
		/// <returns></returns>
        public IConfigItemProtocol CreateDescription(string desc)
		{
            return Create("Description", desc);
		}

		/// <summary>
		/// System's description
		/// </summary>
        public IConfigItemProtocol GetDestination()
		{
            return Get("Destination");
		}

		/// <summary>
		/// System's description
		/// </summary>
        public IConfigItemProtocol CreateDestination(string dest)
		{
            return Create("Destination", dest);
		}

		/// <summary>
		/// System's monitoring path
		/// </summary>
        public IConfigItemProtocol GetPath()
		{
            return Get("Path");
		}

		/// <summary>
		/// System's monitoring path
		/// </summary>
        public IConfigItemProtocol CreatePath(string path)
		{
            return Create("Path", path);
		}

        /// <summary>
        /// System's delete local file whose matched files is deleted from the remote device
        /// </summary>
        public IConfigItemProtocol GetSyncDelete()
        {
            return Get("SyncDelete");
        }

        /// <summary>
        /// System's delete local file whose matched files is deleted from the remote device
        /// </summary>
        public IConfigItemProtocol CreateSyncDelete(bool bSyncDel)
        {
            // Stored as "True" or "False".
            return Create("SyncDelete", bSyncDel.ToString());
        }
        /// <summary>
        /// Direction of syncrhonization
        /// true: Both of remote file and local object are transfer
        /// false: Only transfer the remote file
        /// </summary>
        public IConfigItemProtocol GetReverseSync()
        {
            return Get("ReverseSync");
        }

        /// <summary>
        /// Direction of syncrhonization
        /// true: Both of remote file and local object are transfer
        /// false: Only transfer the remote file
        /// </summary>
        public IConfigItemProtocol CreateReverseSync(bool bReverse)
        {
            return Create("ReverseSync", bReverse.ToString());
        }

		/// <summary>
		/// Local authorization
		/// Saved current authorized token's source path
		/// </summary>
		public IConfigItemProtocol GetAuthorizeTokenHost()
		{
			return Get("AuthorizeTokenHost");
		}

		/// <summary>
		/// Local authorization
		/// Saved current authorized token's source path
		/// </summary>
		public IConfigItemProtocol CreateAuthorizeTokenHost(string hostTokenPath)
		{
			return Create("AuthorizeTokenHost", hostTokenPath);
		}

		/// <summary>
		/// Local authorization
		/// Saved current authorized token's destination path(On a remote device)
		/// </summary>
		public IConfigItemProtocol GetAuthorizeTokenClient()
		{
			return Get("AuthorizeTokenClient");
		}

		/// <summary>
		/// Local authorization
		/// Saved current authorized token's destination path(On a remote device)
		/// </summary>
		public IConfigItemProtocol CreateAuthorizeTokenClient(string clientTokenPath)
		{
			return Create("AuthorizeTokenClient", clientTokenPath);
		}

        /// <summary>
        /// Only synchornize the top-level files
        /// </summary>
        /// <returns></returns>
        public IConfigItemProtocol GetTopDirectoryOnly()
        {
            return Get("TopDirectoryOnly");
        }

        /// <summary>
        /// Only synchornize the top-level files
        /// </summary>
        /// <param name="bTopDirectoryOnly"></param>
        /// <returns></returns>
        public IConfigItemProtocol CreateTopDirectoryOnly(bool bTopDirectoryOnly)
        {
            // Stored as "True" or "False", like the other boolean items.
            return Create("TopDirectoryOnly", bTopDirectoryOnly.ToString());
        }

		//////////////////////////////////////////////////////////////////////////
		//Validation
		/// <summary>
		/// Validate setting
		/// Do nothing
		/// </summary>
		public void ValidateSetting()
		{
		}
	}
}
