/*
 * Runs once when the plugin loads. It sets up logging and configuration, then synchronously loads
 * the Commando item display rule set. For every display rule that has no follower prefab but
 * carries a valid address, it loads the prefab from that address and writes it back into the rule
 * set's own arrays.
 */
using BepInEx;
using BepInEx.Bootstrap;
using UnityEngine.AddressableAssets;
using RoR2BepInExPack.GameAssetPathsBetter;
using RoR2;
using MiscFixes.Modules;

namespace CharacterFixer
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class CharacterFixer : BaseUnityPlugin
    {
        public const string PluginGUID = "___examplemodder." + PluginName;
        public const string PluginAuthor = "examplemodder";
        public const string PluginName = "CharacterFixer";
        public const string PluginVersion = "1.0.0";

        /// <summary>
        /// Set first in Awake so that PluginConfig.InitRoO, called from PluginConfig.Init, can find
        /// this plugin's file location.
        /// </summary>
        public static CharacterFixer instance { get; private set; }

        public void Awake()
        {
            instance = this;
            Log.Init(Logger);
            PluginConfig.Init(Config);
            var commandoRuleSet = Addressables.LoadAssetAsync<ItemDisplayRuleSet>(RoR2_Base_Commando.idrsCommando_asset).WaitForCompletion();
            for (int i = 0; i < commandoRuleSet.keyAssetRuleGroups.Length; i++)
            {
                // Binding by ref targets the array slot itself, so the assignment in the inner
                // loop changes the stored rule.
                ref var keyAssetRuleGroup = ref commandoRuleSet.keyAssetRuleGroups[i];
                for (int j = 0; j < keyAssetRuleGroup.displayRuleGroup.rules.Length; j++)
                {
                    ref var displayRule = ref keyAssetRuleGroup.displayRuleGroup.rules[j];
                    // A null address or an invalid runtime key skips the rule, and rules that
                    // already hold a prefab are left unchanged.
                    if (displayRule.followerPrefab == null && displayRule.followerPrefabAddress?.RuntimeKeyIsValid() == true)
                    {
                        // Blocks until the asset has loaded.
                        displayRule.followerPrefab = displayRule.followerPrefabAddress.LoadAssetAsync().WaitForCompletion();
                    }
                }
            }
        }
    }
}
