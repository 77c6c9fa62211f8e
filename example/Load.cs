#:project ../src/CharacterFixer.csproj
// Does the game's part of starting the plugin.
using RoR2;
using static RiskOfOptions.ModSettingsManager;
using static UnityEngine.AddressableAssets.Addressables;

var guid = "0123456789abcdef0123456789abcdef";
Catalog[guid] = new UnityEngine.GameObject { name = "DisplayShield" };
// Rule one has only a resolvable address, rule two already has a prefab, rule three has no
// address, and rule four fails RuntimeKeyIsValid.
ItemDisplayRule[] rules = [new() { followerPrefabAddress = new(guid) }, new() { followerPrefab = new() { name = "DisplayHoof" }, followerPrefabAddress = new(guid) }, new(), new() { followerPrefabAddress = new("not-a-guid") }];
Catalog[RoR2BepInExPack.GameAssetPathsBetter.RoR2_Base_Commando.idrsCommando_asset] = new ItemDisplayRuleSet { keyAssetRuleGroups = [new() { displayRuleGroup = new() { rules = rules } }] };
BepInEx.Bootstrap.Chainloader.PluginInfos["com.rune580.riskofoptions"] = new();
new CharacterFixer.CharacterFixer().Awake();

foreach (var rule in rules)
    Console.WriteLine($"{rule.followerPrefabAddress?.AssetGUID} -> {rule.followerPrefab?.name}");
Console.WriteLine($"{ModGuid}: {Description}\nicon: {Icon?.texture.data.Length} bytes");
