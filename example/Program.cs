// Plays the hosts' part: BepInEx loads the plug-in, the game holds textures, F5 is released.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using UnityEngine;

// Needs the plug-ins folder and at least one texture name.
if (args.Length < 2)
{
    Console.WriteLine("usage: dotnet run --project example -- PLUGIN_PATH NAME...");
    return;
}

Paths.PluginPath = args[0];
// Each name becomes a 1x1 texture, which the stub Object constructor adds to the loaded list that
// Resources.FindObjectsOfTypeAll searches.
Texture2D[] textures = args.Skip(1).Select(name => new Texture2D(1, 1) { name = name }).ToArray();

var plugin = new texture_replacer_for_AlienQuest.texture_replacer_for_AlienQuest();
plugin.Awake();

Input.releasedKeys.Add(KeyCode.F5);
// Update is non-public, so reflection calls it as one frame.
plugin.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);
Input.releasedKeys.Clear();

foreach (Texture2D texture in textures)
    Console.WriteLine("{0}: {1}x{2}", texture.name, texture.width, texture.height);
