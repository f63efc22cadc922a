using System;
using Microsoft.Win32;

namespace FjMenuCommon
{
    /// <summary>
    /// Reads and writes the values of one registry key: SubKey under BaseRegistryKey.
    /// </summary>
    public class ModifyRegistry
    {
        private RegistryKey baseRegistryKey = Registry.LocalMachine;
        public RegistryKey BaseRegistryKey
        {
            get { return baseRegistryKey; }
            set { baseRegistryKey = value; }
        }

        private string subKey = "";
        public string SubKey
        {
            get { return subKey; }
            set { subKey = value; }
        }

        /// <summary>
        /// The value as text, whatever its type; null when the key or the value is missing.
        /// "" names the key's default value.
        /// </summary>
        public string Read(string KeyName)
        {
            using (RegistryKey sk = baseRegistryKey.OpenSubKey(subKey))
            {
                if (sk == null)
                    return null;
                object value = sk.GetValue(KeyName);
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// Writes the value, creating the key when needed.
        /// </summary>
        public bool Write(string KeyName, object Value)
        {
            try
            {
                using (RegistryKey sk = baseRegistryKey.CreateSubKey(subKey))
                {
                    sk.SetValue(KeyName, Value);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public int SubKeyCount()
        {
            using (RegistryKey sk = baseRegistryKey.OpenSubKey(subKey))
            {
                return sk == null ? 0 : sk.SubKeyCount;
            }
        }

        public string[] ReadSubKeys()
        {
            using (RegistryKey sk = baseRegistryKey.OpenSubKey(subKey))
            {
                return sk == null ? new string[0] : sk.GetSubKeyNames();
            }
        }
    }
}
