/*
 * Binds the debug-mode option and, only when the Risk of Options plugin is loaded, registers a mod
 * description and icon with it. The Risk of Options calls sit in their own non-inlined method, so
 * its types are touched only when that method is actually run.
 */
using BepInEx.Configuration;
using MiscFixes.Modules;
using System.Runtime.CompilerServices;

namespace CharacterFixer
{
    internal static class PluginConfig
    {
        public static ConfigEntry<bool> EnableDebugMode { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
        public static void InitRoO()
        {
            try
            {
                RiskOfOptions.ModSettingsManager.SetModDescription("!!!!!!!!!!!Author forgot to change this!!!!!!!", CharacterFixer.PluginGUID, CharacterFixer.PluginName);
                // Reads icon.png from the folder holding this plugin's assembly, which relies on
                // CharacterFixer.instance being set.
                byte[] iconData = System.IO.File.ReadAllBytes(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(CharacterFixer.instance.Info.Location), "icon.png"));
                UnityEngine.Texture2D tex = new UnityEngine.Texture2D(256, 256);
                UnityEngine.ImageConversion.LoadImage(tex, iconData);
                // The sprite always covers a fixed 256×256 region of the texture.
                UnityEngine.Sprite icon = UnityEngine.Sprite.Create(tex, new UnityEngine.Rect(0, 0, 256, 256), new UnityEngine.Vector2(0.5f, 0.5f));
                RiskOfOptions.ModSettingsManager.SetModIcon(icon);
            }
            catch (System.Exception e)
            {
                Log.Debug(e.ToString());
            }
        }

        public static void Init(ConfigFile cfg)
        {
            EnableDebugMode = cfg.BindOption("Advanced", "Enable Debug Mode", "Enables debug logging", false);
            // Checks for Risk of Options by looking up its plugin GUID among the loaded plugins.
            if (BepInEx.Bootstrap.Chainloader.PluginInfos.ContainsKey("com.rune580.riskofoptions")) InitRoO();
        }
    }
}
