using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace RegistInfo
{
    /// <summary>
    /// The licence record that Program.cs fills and hands to the licence check and the engine.
    /// The strings are laid out by value inside it, so Marshal.StructureToPtr copies them whole.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RegistrationInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string companyName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string productName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string userName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string md5LicenseCode;
    }

    /// <summary>
    /// Reads values under one registry root, "CURRENT_USER" or "LOCAL_MACHINE".
    /// </summary>
    public class RegistryKeys
    {
        private RegistryKey RootKey;

        public RegistryKeys(string root)
        {
            RootKey = root == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// The value as text, or fallback when the key or the value is missing.
        /// </summary>
        public string GetRegVal(string keyPath, string valueName, string fallback)
        {
            using (RegistryKey key = RootKey.OpenSubKey(keyPath))
            {
                object value = key == null ? null : key.GetValue(valueName);
                return value == null ? fallback : value.ToString();
            }
        }

        public void CloseRootKey()
        {
            RootKey.Close();
        }
    }
}
