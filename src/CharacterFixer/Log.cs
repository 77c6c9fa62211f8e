/*
 * Forwards Debug messages to the source set by Init, only while the debug-mode option is on.
 */
using BepInEx.Logging;

namespace CharacterFixer
{
    internal static class Log
    {
        private static ManualLogSource logSource;

        public static void Init(ManualLogSource source) => logSource = source;

        public static void Debug(object data) { if (PluginConfig.EnableDebugMode.Value) logSource.LogDebug(data); }
    }
}
