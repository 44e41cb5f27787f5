/*
 * Android login trigger, plus queries for the device type and the controller type.
 */
using UnityEngine;
using System;
using static Devices;

/// <summary>
/// 用来隔离平台差异
/// </summary>
public interface LoginInterface
{
    void AndroidLogin();

    Devices.Type GetDeviceType();

    ControllerTypes GetControllerType();
}
