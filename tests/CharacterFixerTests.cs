/*
 * xUnit tests that put a Commando display rule set into the stub asset catalog, run the plugin's
 * Awake and check the filled prefabs, the debug log and what the options mod receives. Tests share
 * static stub state (catalog, PluginInfos, options fields, console, config file), so each sets
 * what it relies on first.
 */
using System;
using System.IO;
using System.Linq;
using BepInEx.Bootstrap;
using RoR2;
using UnityEngine;
using Xunit;
using static RiskOfOptions.ModSettingsManager;
using static UnityEngine.AddressableAssets.Addressables;
using Plugin = CharacterFixer.CharacterFixer;

public class CharacterFixerTests
{
    static Plugin Load(params ItemDisplayRule[][] groups)
    {
        Catalog[RoR2BepInExPack.GameAssetPathsBetter.RoR2_Base_Commando.idrsCommando_asset] = new ItemDisplayRuleSet { keyAssetRuleGroups = [.. groups.Select(rules => new KeyAssetRuleGroup { displayRuleGroup = new() { rules = rules } })] };
        return new();
    }

    [Fact]
    public void FillsMissingPrefabs()
    {
        GameObject shield = new(), hoof = new();
        var guid = "0123456789abcdef0123456789abcdef";
        Catalog[guid] = shield;
        ItemDisplayRule[] first = [new()];
        ItemDisplayRule[] second = [new() { followerPrefab = hoof, followerPrefabAddress = new(guid) }, new() { followerPrefabAddress = new("not-a-guid") }, new() { followerPrefabAddress = new(guid) }];
        Load(first, second).Awake();
        // The empty rule and the invalid address keep null, the rule with a prefab keeps hoof, and
        // only the last rule gets shield from the catalog.
        Assert.Equal([null, hoof, null, shield], first.Concat(second).Select(rule => rule.followerPrefab));
    }

    [Theory, InlineData(true), InlineData(false)]
    public void DebugOptionLogsAFailedIconLoad(bool on)
    {
        Chainloader.PluginInfos["com.rune580.riskofoptions"] = null;
        Directory.CreateDirectory("BepInEx/config");
        File.WriteAllText($"BepInEx/config/{Plugin.PluginGUID}.cfg", $"[Advanced]\nEnable Debug Mode = {on}");
        var output = new StringWriter();
        Console.SetOut(output);
        var plugin = Load();
        plugin.Info.Location = Directory.CreateTempSubdirectory().FullName + "/CharacterFixer.dll";
        plugin.Awake();
        // Only text before the first colon is compared, so with debug off nothing may be printed
        // at all.
        Assert.Equal(on ? "[Debug] System.IO.FileNotFoundException" : "", output.ToString().Split(':')[0]);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void OptionsModGetsDescriptionAndIcon(bool loaded)
    {
        (ModGuid, Icon) = (null, null);
        // A null value is enough: the test expects the key alone to mark the options mod as
        // loaded.
        if (loaded) Chainloader.PluginInfos["com.rune580.riskofoptions"] = null;
        else Chainloader.PluginInfos.Clear();
        Load().Awake();
        Assert.Equal(loaded ? Plugin.PluginGUID : null, ModGuid);
        Assert.Equal(loaded ? File.ReadAllBytes("icon.png") : null, Icon?.texture.data);
    }
}
