using Microsoft.Win32;

namespace SolneTro
{
    /// <summary>
    /// Static helpers that read and write DWORD values under HKEY_CURRENT_USER.
    /// </summary>
    class RegistryManager
    {
        /// <summary>
        /// レジストリの設定を確認する
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="key">キー</param>
        /// <param name="data">レジストリの値</param>
        public static bool CheckSetting(string regPath, string key, out uint data)
        {
            // Returns false, with data 0, when the key or value is missing, unreadable or not a
            // DWORD.
            return GetSetting(regPath, key, out data);
        }

        /// <summary>
        /// レジストリから値を取得する
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="key">キー</param>
        /// <param name="data">レジストリの値</param>
        static private bool GetSetting(string regPath, string key, out uint data)
        {
            bool result = false;
            RegistryKey currentUserKey = null;
            data = 0;

            try
            {
                currentUserKey = Registry.CurrentUser.OpenSubKey(regPath);
                if (currentUserKey != null)
                {

                    // Throws when the value is missing; the catch below turns that into false.
                    RegistryValueKind regValueKind = currentUserKey.GetValueKind(key);
                    if (regValueKind == RegistryValueKind.DWord)
                    {

                        object regValue = currentUserKey.GetValue(key);
                        if (regValue != null)
                        {

                            // A DWORD comes back boxed as int, and unboxing it straight to uint
                            // would throw. 0xFFFFFFFF reads as -1 and becomes 4294967295.
                            data = (uint)((int)regValue);
                            result = true;
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (currentUserKey != null)
                {
                    // Closed in finally so the handle is released even when a read throws.
                    currentUserKey.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 設定を保存する
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="key">キー</param>
        /// <param name="data">設定値</param>
        public static void SaveSettings(string regPath, string key, uint data)
        {
            SetSetting(regPath, key, data);
        }

        /// <summary>
        /// レジストリに値を設定する
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="key">キー</param>
        /// <param name="data">設定値</param>
        static private bool SetSetting(string regPath, string key, uint data)
        {
            bool result = false;
            RegistryKey currentUserKey = null;

            try
            {
                // Creates the path if it is absent, so the first save succeeds.
                currentUserKey = Registry.CurrentUser.CreateSubKey(regPath);
                if (currentUserKey != null)
                {
                    // A DWORD is written as int; the bits of a value above int.MaxValue (a negative
                    // position saved as uint) are kept, as GetSetting reads them back.
                    currentUserKey.SetValue(key, unchecked((int)data), RegistryValueKind.DWord);
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (currentUserKey != null)
                {
                    currentUserKey.Close();
                }
            }
            return result;
        }
    }
}
