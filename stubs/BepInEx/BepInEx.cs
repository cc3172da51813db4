// Stand-in for the BepInEx mod loader: only the members the plug-in uses, so that it builds and runs
// without the loader. The host sets Paths.PluginPath, creates the plug-in and calls Awake.
using System;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
    }

    public static class Paths
    {
        // The plug-ins folder, set by the host at start
        public static string PluginPath { get; set; }
    }

    public static class Utility
    {
        public static bool IsNullOrWhiteSpace(string self)
        {
            return string.IsNullOrWhiteSpace(self);
        }
    }
}
