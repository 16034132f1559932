/*
 * Reads and writes appSettings entries of an in-memory Configuration, throwing when the named key
 * is absent. Changes stay in memory until the caller saves the configuration.
 */
using System;
using System.Configuration;

namespace Belvino.Config.Encryption.Utils
{
    public class ConfigFile
    {
        static public bool GetBoolValue(Configuration config, string key)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                throw new Exception($"{nameof(ConfigFile)}, {nameof(GetBoolValue)}: Cannot find key: {key}");
            }

            var value = false;
            var strValue = config.AppSettings.Settings[key].Value;

            // Empty values and text that bool.TryParse rejects both give false, while "True" or
            // "true" give true; for example, "yes" yields false.
            if (!string.IsNullOrEmpty(strValue))
            {
                bool.TryParse(strValue, out value);
            }

            return value;
        }

        static public string GetStringValue(Configuration config, string key)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                throw new Exception($"{nameof(ConfigFile)}, {nameof(GetStringValue)}: Cannot find key: {key}");
            }

            return config.AppSettings.Settings[key].Value;
        }

        static public void ApplyStringValue(Configuration config, string key, string applyValue)
        {
            if (config.AppSettings.Settings[key] == null)
            {
                throw new Exception($"{nameof(ConfigFile)}, {nameof(ApplyStringValue)}: Cannot find key: {key}");
            }

            // An existing key is updated in place; this never adds a new entry.
            config.AppSettings.Settings[key].Value = applyValue;
        }
    }
}
