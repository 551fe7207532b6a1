/*
 * Keeps one on/off flag per windowSign value, stored in the appSettings section of a config file
 * under the application base directory and cached in a static dictionary. Each key is the enum's
 * integer value as text, and each value is "enabled" or "disabled". Anything else, including an
 * empty value, reads as off. GetSignState loads a flag on first use, and SetSignState writes
 * through to the file on every call.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

using FindWindow;

namespace WindowSignStorage
{
    class WindowSignStore
    {
        /// <summary>
        /// Only GetSignState fills this cache, and entries never expire. File edits made after a
        /// flag's first read are therefore not seen.
        /// </summary>
        private static System.Collections.Generic.Dictionary<windowSign, bool> signStates = new Dictionary<windowSign, bool>();
        // 获取设置文件对象
        public static System.Configuration.Configuration OpenAppConfiguration()
        {
            // Opens the file named by Config.ProgramPaths.FormatTemplate, relative to the
            // application base directory, as a mapped exe configuration.
            return System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap()
            {
                ExeConfigFilename = AppDomain.CurrentDomain.BaseDirectory + Config.ProgramPaths.FormatTemplate,

            }, ConfigurationUserLevel.None);
        }

        public static bool GetSignState(windowSign sign)
        {
            if (!signStates.ContainsKey(sign)) signStates.Add(sign, LoadSignSetting(((int)sign).ToString()));
            return signStates[sign];
        }

        public static void SetSignState(windowSign sign, bool isEnable)
        {
            // Only a flag already cached is updated here. An uncached flag stays absent, and the
            // next GetSignState reads back the value saved below.
            if (signStates.ContainsKey(sign)) signStates[sign] = isEnable;
            SaveSignSetting(((int)sign).ToString(), isEnable);
        }


        private static bool SaveSignSetting(string key, bool isEnable)
        {
            string value = "disabled";
            if (isEnable)
            {
                value = "enabled";
            }
            Configuration conf = OpenAppConfiguration();
            try
            {
                // An existing key is overwritten and a missing one is added. Saving with Modified
                // writes the changed settings, and RefreshSection makes ConfigurationManager
                // reread the section.
                KeyValueConfigurationElement conElement = conf.AppSettings.Settings[key]; 
                if (conElement != null)
                {
                    conf.AppSettings.Settings[key].Value = value;
                }
                else
                {
                    conf.AppSettings.Settings.Add(key, value);
                }
            }
            catch (Exception)
            {
                conf.AppSettings.Settings.Add(key, value);
            }

            conf.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            return true;
        }


        private static bool LoadSignSetting(string key)
        {

            Configuration conf = OpenAppConfiguration();
            try
            {
                KeyValueConfigurationElement conElement = conf.AppSettings.Settings[key];
                if (conElement != null)
                {
                    string value = conf.AppSettings.Settings[key].Value;
                    return value == "enabled";
                }
                else
                {
                    // A missing key is created with an empty value and saved. The first read of a
                    // new flag therefore returns false and leaves an entry for it in the file.
                    conf.AppSettings.Settings.Add(key, "");
                    conf.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection("appSettings");
                    string value = conf.AppSettings.Settings[key].Value;
                    return value == "enabled";
                }
            }
            catch (Exception)
            {
                conf.AppSettings.Settings.Add(key, "");
                conf.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");

                string value = conf.AppSettings.Settings[key].Value;
                return value == "enabled";
            }
        }
    }
}
