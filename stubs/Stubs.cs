// Stand-ins for BepInEx, Unity, the game, MiscFixes and the options mod: only what the plugin uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin(string GUID, string Name, string Version) : Attribute { public string GUID = GUID; }
    public class PluginInfo { public string Location; }

    public abstract class BaseUnityPlugin
    {
        public PluginInfo Info = new();
        protected Logging.ManualLogSource Logger = new();
        /// <summary>
        /// Builds a new ConfigFile on every read, unlike BepInEx, which creates one in the plugin's
        /// constructor.
        /// </summary>
        public ConfigFile Config => new($"BepInEx/config/{GetType().GetCustomAttribute<BepInPlugin>().GUID}.cfg");
        protected BaseUnityPlugin() => Info.Location = GetType().Assembly.Location;
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader { public static Dictionary<string, PluginInfo> PluginInfos = new(); }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { public void LogDebug(object data) => Console.WriteLine("[Debug] " + data); }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T> { public T Value; }

    public class ConfigFile(string path)
    {
        // "key = value" under [section]; "#" comments never match.
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            string current = null;
            foreach (var line in File.Exists(path) ? File.ReadAllLines(path) : [])
                if (line.StartsWith("[")) current = line;
                else if (current == $"[{section}]" && line.Split('=') is [var name, var value] && name.Trim() == key)
                    return new() { Value = (T)Convert.ChangeType(value.Trim(), typeof(T)) };
            return new() { Value = defaultValue };
        }
    }
}

namespace UnityEngine
{
    public class GameObject { public string name; }
    public struct Rect(float x, float y, float width, float height);
    public struct Vector2(float x, float y);
    public class Texture2D(int width, int height) { public byte[] data; }
    /// <summary>
    /// Stores the raw bytes, unlike Unity, which decodes PNG or JPG data into pixels.
    /// </summary>
    public static class ImageConversion { public static void LoadImage(Texture2D tex, byte[] data) => tex.data = data; }
    public class Sprite { public Texture2D texture; public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new() { texture = texture }; }
}

namespace UnityEngine.AddressableAssets
{
    public struct AsyncOperationHandle<T>(T result) { public T WaitForCompletion() => result; }

    public static class Addressables
    {
        public static Dictionary<string, object> Catalog = new();
        /// <summary>
        /// Looks the key up in Catalog at once, unlike Addressables, which loads from its content
        /// catalogs.
        /// </summary>
        public static AsyncOperationHandle<T> LoadAssetAsync<T>(string key) => new((T)Catalog[key]);
    }

    public class AssetReferenceGameObject(string guid)
    {
        public string AssetGUID = guid;
        public bool RuntimeKeyIsValid() => Guid.TryParseExact(AssetGUID, "N", out _);
        public AsyncOperationHandle<GameObject> LoadAssetAsync() => Addressables.LoadAssetAsync<GameObject>(AssetGUID);
    }
}

namespace RoR2
{
    public class ItemDisplayRuleSet { public KeyAssetRuleGroup[] keyAssetRuleGroups; }
    public struct KeyAssetRuleGroup { public DisplayRuleGroup displayRuleGroup; }
    public struct DisplayRuleGroup { public ItemDisplayRule[] rules; }
    public struct ItemDisplayRule { public GameObject followerPrefab; public UnityEngine.AddressableAssets.AssetReferenceGameObject followerPrefabAddress; }
}

namespace RoR2BepInExPack.GameAssetPathsBetter
{
    public static class RoR2_Base_Commando { public const string idrsCommando_asset = "RoR2/Base/Commando/idrsCommando.asset"; }
}

namespace MiscFixes.Modules
{
    public static class ConfigExtensions
    {
        public static ConfigEntry<T> BindOption<T>(this ConfigFile config, string section, string name, string description, T defaultValue) => config.Bind(section, name, defaultValue, description);
    }
}

namespace RiskOfOptions
{
    public static class ModSettingsManager
    {
        public static string Description, ModGuid;
        public static Sprite Icon;
        public static void SetModDescription(string description, string modGuid, string modName) => (Description, ModGuid) = (description, modGuid);
        public static void SetModIcon(Sprite sprite) => Icon = sprite;
    }
}
