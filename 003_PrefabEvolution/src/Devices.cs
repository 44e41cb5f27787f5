/*
 * Decides which kind of device the game runs on and which input method the player uses, checking
 * sources in a fixed order of priority. When the login layer accepts the check, its answers win
 * outright. Otherwise the build name, connected joysticks and a native Android helper class are
 * tried in turn. The device type is cached after the first lookup, but the controller type is
 * worked out again on every read.
 */
using System;
using UnityEngine;

/// <summary>
/// Devices.
/// </summary>
public class Devices
{
	
	/// <summary>
	/// Controller types.
	/// </summary>
	public enum ControllerTypes
	{
		/// <summary>
		/// Game controlled by OUYA wireless controller.
		/// </summary>
		Ouya,
		/// <summary>
		/// Game controlled by touch screen.
		/// </summary>
		TouchScreen,
		/// <summary>
		/// Game controlled by Nibiru wireless controller.
		/// </summary>
		Nibiru,
		/// <summary>
		/// Game controlled by HID controller devices(such as elecom).
		/// </summary>
		Hid,
		/// <summary>
		/// Game controlled by Apple-IFAP(School5) controller.
		/// </summary>
		Apple,
	}
	
	/// <summary>
	/// Device types.
	/// </summary>
	public enum Type
	{
		/// <summary>
		/// Unknown device.
		/// </summary>
		Unknown,
		/// <summary>
		/// Generic Android device.
		/// </summary>
		Generic,
		/// <summary>
		/// OUYA device.
		/// </summary>
		Ouya,
		/// <summary>
		/// Nibiru device.
		/// </summary>
		Nibiru,
		/// <summary>
		/// Unknow Nibiru device.
		/// </summary>
		NibiruUnknow,
		/// <summary>
		/// Apple IPhone/IPad
		/// </summary>
		Apple,
	};
	
	/// <summary>
	/// Unknown means not yet resolved; if the login layer itself answers Unknown, the lookup simply
	/// runs again on the next read.
	/// </summary>
	private static Type s_type = Type.Unknown;
	/// <summary>
	/// Gets the type of the device.
	/// </summary>
	/// <value>
	/// The type of the device.
	/// </value>
	public static Type DeviceType
	{
		get{
			if (s_type == Type.Unknown) {
				s_type = GetDeviceTypeInternal();
			}
			
			return s_type;
		}
	}
	
	/// <summary>
	/// Gets the type of the device internal.
	/// </summary>
	/// <returns>
	/// The device type internal.
	/// </returns>
	private static Type GetDeviceTypeInternal()
	{
		if (LoginFactory.FilterLogin()) {
			return LoginFactory.GetLoginInterface().GetDeviceType();
		}
		if(GameCore.BuildName == "OUYA"){
			return Type.Ouya;
		}else if(GameCore.BuildName == "IOS"){
			return Type.Apple;
		}
		
		// Off Android, or when the helper class is absent, the constructor or call throws, and the
		// empty catch falls through to Generic.
		try{
			AndroidJavaClass jClass = new AndroidJavaClass("com.belnera.NibiruToolActivity");
			if(null!=jClass){
				string nibiruDevice = jClass.CallStatic<string>("isNibiruDevice");
				// Checked before Boolean.Parse, which would throw on this string; any other
				// non-boolean reply also throws and ends as Generic.
				if(nibiruDevice == "unknow"){
					return Type.NibiruUnknow;
				}

				if(Boolean.Parse(nibiruDevice)){
					return Type.Nibiru;
				}
			}
		}catch(Exception){
		}

		return Type.Generic;
	}

	/// <summary>
	/// Gets the type of the controller.
	/// </summary>
	/// <value>
	/// The type of the controller.
	/// </value>
	public static ControllerTypes ControllerType
	{
		// Not cached, so plugging in or removing a controller changes the answer on the next read.
		get{
			if (LoginFactory.FilterLogin()) {
				return LoginFactory.GetLoginInterface().GetControllerType();
			}
			return GetControllerType();
		}
	}

	/// <summary>
	/// Gets the type of the controller by internal.
	/// </summary>
	/// <returns>
	/// The controller type.
	/// </returns>
	private static ControllerTypes GetControllerType()
	{
		if (GameCore.Config.DebugControlLabel) {
			return ControllerTypes.Nibiru;
		}

		if(GameCore.BuildName == "OUYA"){
			return ControllerTypes.Ouya;
		}

		string[] tempJoystickNames = Input.GetJoystickNames();
		if(tempJoystickNames.Length>0){
			foreach(string tempJoystickName in tempJoystickNames){
				// Empty entries are skipped; the first named joystick decides, so ["", "pad"]
				// gives Hid, or Apple on an IOS build.
				if(tempJoystickName != null && tempJoystickName!=string.Empty){
					if(GameCore.BuildName == "IOS"){
						return ControllerTypes.Apple;
					}
					return ControllerTypes.Hid;
				}
			}
		}

		try{	
			using(AndroidJavaClass jClass = new AndroidJavaClass("com.belnera.NibiruToolActivity"))
			if(null!=jClass){
				// Only "NIBIRU" and "HID" are recognised; any other reply, or a failed call, ends
				// as TouchScreen.
				string deviceState = jClass.CallStatic<string>("deviceState");
				if(deviceState == "NIBIRU"){
					return ControllerTypes.Nibiru;
				}else if(deviceState == "HID"){
					return ControllerTypes.Hid;
				}
			}
		}catch(Exception){
		}
		
		return ControllerTypes.TouchScreen;
	}
}
