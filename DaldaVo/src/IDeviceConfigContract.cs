using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZalvaVia;


namespace DaldaVo
{
	/// <summary>
	/// Default setting provider
	/// </summary>
	public interface IDeviceConfigContract
	{
		//////////////////////////////////////////////////////////////////////////
		//EXPORT CONFIG INFO
		//RalbezoAgent will create a ".{GUID}_{ASSEMBLYNAME}{ASSEMBLYVERSION}" folder to save the setting info for the device
		//Modify these properties to returning correct infomation about the device's driver assembly
		//
		/// <summary>
		/// Device's name
		/// </summary>
		string DriverProvider { get; }

		/// <summary>
		/// Device's description
		/// </summary>
		string DeviceProvider { get; }

		/// <summary>
		/// Guid of this device
		/// </summary>
		string AssemblyGUID { get; }

		/// <summary>
		/// Description of the device, this is device specified
		/// </summary>
		string Description { get; }

		/// <summary>
		/// Device ID(same to the ID returned by IDeviceWrapper::ID), it will be displayed in the AgentConfig, at the right-top
		/// Note: The user can configure a new ID to the destination device
		/// </summary>
		string DeviceID { get; }

		/// <summary>
		/// Path Separator(separator of directory)
		/// "/" or "\\"
		/// </summary>
		char PathSeparator { get; }

		/// <summary>
		/// Serial number
		/// When developer register it, this can be ignored
		/// </summary>
		string SerialNumber { get; }

		//////////////////////////////////////////////////////////////////////////
		//DISPLAY CONFIG INFO, optional function
		//Display device's setting info in the RalbezoAgentConfiger, developer can modify these methods to complete the setting
		//msg box no longer  available in the net framework, and AdditionalFile won't to realized
		//The device from SyncTranslator.dll have a certain interface to setting, but some functionality is not available
		//ComponentManager::DeviceString() return the current device_config.xml file's content, it can be use to modify some items
		//ComponentManager::DeviceStringEx() return the same content
		//
		/// <summary>
		/// Modify and repair the device config file, the path is saved in the DeviceConfig.xml's, Path node.
		/// This function is called when the config tool is not running.
		/// Developer must write config to the specified path from ComponentsManager.xml's, Destination node.
		/// </summary>
		/// <param name="dcs"></param>
		void ModifyConfigWithDeviceInfo(DeviceConfigService dcs);

		//////////////////////////////////////////////////////////////////////////
		//SET CONFIG INFO, require
		//The node of DIC::node is named "Device". And saving config in the ComponentsManager.xml
		//self_config.xml
		//"Path" = "path" the path of your device's configuration save
		//A backup of self_config.xml's content maybe
		/*
		<Device>
		<ID>1</ID>
		<Path>c:\a\serial.xml</Path>
		<SyncDelete>true/false</SyncDelete>
		<RecursZifSubFolder>true/false</RecursZifSubFolder>
		<Destination>udisk: /</Destination>
		<ServicesConfig desc="msp agent config">
		<ServicesList>
		<ServiceName>msp</ServiceName>
		<ServiceConfigFilePath>..\..\conf_resource\msp\ServiceConfig.xml</ServiceConfigFilePath>
		</ServicesList>
		</ServicesConfig>
		</Device>
		NOTE: <SyncDelete></SyncDelete> If SyncDelete setting with true, the files that synchronize to the device will deleting when it deleted from ej folder
		*/
		/// <summary>
		/// Set config info
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		bool SetConfigInfo(string name, string value);

		//////////////////////////////////////////////////////////////////////////
		//IDENTITY AUTHORIZATION, optional function
		//Develop can provide an authorization method only by implementing these methods
		/// <summary>
		/// Check whether it require to authorize the user before synchroning the local files to the remote device
		/// For Ralbezo.DeviceSDK, the host authorization file is saved in the watching root directory
		/// For Ralbezo, the host authorized file is saving in the "AuthorizeTokenHost" directory of ComponentsManager.xml
		/// </summary>
		/// <param name="dcs"></param>
		/// <returns></returns>
		bool IsAuthorizationRequired(DeviceConfigService dcs);

		/// <summary>
		/// Create a task flow to carries the remote device authorization.
		/// Note: All calls issued here will attempt executions on a background thread,
		/// The app frameworks should call this in order to determine whether authorization is required to continue to the next stage.
		/// </summary>
		/// <returns> if authorization is not required, result Is 0 is valid </returns>
		bool RequireAuthorization(ApplicationAuthID appAut, DeviceConfigService dcs);

		/// <summary>
		/// Get the info of authenticate user on device, data can be used to save any format
		/// </summary>
		/// <param name="info">For data type, key, value should be defined</param>
		/// <returns></returns>
		bool GetAuthorizedUserInfo(Dictionary<string, string> info);

		/// <summary>
		/// Despite the "Sync" suffix, this returns a Task, so callers await it or block on it.
		/// </summary>
		Task<Dictionary<string, string>> GetAuthorizedUserInfoSync();
	}
}
