// Stand-in for BepInEx.
using System;
using System.Collections.Generic;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour
    {
        public ConfigFile Config = new ConfigFile();
    }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid, string minimumVersion) { }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile : Dictionary<string, object>
    {
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            // Entries are keyed by key alone here, ignoring section and description; BepInEx keys
            // them by section and key.
            if (!ContainsKey(key))
            {
                this[key] = new ConfigEntry<T> { Value = defaultValue };
            }
            return (ConfigEntry<T>)this[key];
        }
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }
}
