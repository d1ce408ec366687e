/*
 * Keeps settings as named values under HKCU\Software\P2P: lists are stored as REG_MULTI_SZ and
 * flags as a DWORD of 0 or 1, and the two RDP properties are fixed names over the same helpers.
 * Reads open the key read-only and never create it, so a missing key or value reads as an empty
 * array or false. Writes create the key on first use.
 */
using Microsoft.Win32;

namespace P2P;
/// <summary>
/// 保存在当前用户注册表中的设置
/// </summary>
internal static class clsRDHReg
{
    private const string KeyPath = @"Software\P2P";

    /// <summary>
    /// RDP专用列表
    /// </summary>
    public static string[] RdpAllowList
    {
        get => GetList(nameof(RdpAllowList));
        set => SetList(nameof(RdpAllowList), value);
    }

    /// <summary>
    /// 只允许列表中IP通过
    /// </summary>
    public static bool RdpAllowEnable
    {
        get => GetFlag(nameof(RdpAllowEnable));
        set => SetFlag(nameof(RdpAllowEnable), value);
    }

    public static string[] GetList(string name)
    {
        using RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath);
        // A value stored as another registry type also fails the as-cast and reads as an empty
        // list.
        return key?.GetValue(name) as string[] ?? new string[0];
    }

    public static void SetList(string name, string[] value)
    {
        using RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath);
        key.SetValue(name, value, RegistryValueKind.MultiString);
    }

    public static bool GetFlag(string name)
    {
        using RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath);
        // Any nonzero DWORD counts as true, and a value of another kind reads as false.
        return key?.GetValue(name) is int i && i != 0;
    }

    public static void SetFlag(string name, bool value)
    {
        using RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath);
        key.SetValue(name, value ? 1 : 0, RegistryValueKind.DWord);
    }
}
