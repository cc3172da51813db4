/*
 * Tests drive the plug-in as its hosts would: Load sets the plug-ins folder and calls Awake, and
 * Frame runs one Update with the given keys marked released, then clears them. One test checks
 * bUseImages against two folders. The other checks that only an F5 frame changes textures, and
 * only the one named after a PNG.
 */
using System;
using System.IO;
using System.Reflection;
using BepInEx;
using UnityEngine;
using Xunit;
using Plugin = texture_replacer_for_AlienQuest.texture_replacer_for_AlienQuest;

public class PluginTests
{
    // Loads the plug-in as BepInEx does, with the plug-ins folder given
    static Plugin Load(string pluginPath)
    {
        Paths.PluginPath = pluginPath;
        var plugin = new Plugin();
        plugin.Awake();
        return plugin;
    }

    // One frame, as Unity calls it, with the keys released in it
    static void Frame(Plugin plugin, params KeyCode[] released)
    {
        Input.releasedKeys.UnionWith(released);
        typeof(Plugin).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
        // Input.releasedKeys is static, so clearing it keeps a release from carrying into later
        // frames or tests.
        Input.releasedKeys.Clear();
    }

    [Fact]
    public void LoadIndexesPngsInSubfoldersOrNoneWithoutModImages()
    {
        Load(Path.Combine(AppContext.BaseDirectory, "data"));
        Assert.True(Plugin.bUseImages);

        Load(AppContext.BaseDirectory);
        Assert.False(Plugin.bUseImages);
    }

    [Fact]
    public void F5ReleaseReplacesOnlyTexturesNamedAfterAPng()
    {
        var hero = new Texture2D(1, 1) { name = "hero" };
        var enemy = new Texture2D(1, 1) { name = "enemy" };
        var plugin = Load(Path.Combine(AppContext.BaseDirectory, "data"));

        Frame(plugin);
        Assert.Equal(1, hero.width);

        Frame(plugin, KeyCode.F5);
        Assert.Equal((4, 3), (hero.width, hero.height));
        Assert.Equal((1, 1), (enemy.width, enemy.height));
    }
}
