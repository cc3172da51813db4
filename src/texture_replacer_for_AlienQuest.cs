/*
 * Replaces loaded game textures with PNG files from a ModImages folder under the plugin path.
 * Awake scans the folder once, maps each file name (minus one trailing underscore) to its full
 * path, and records whether any were found. Pressing F5 walks every loaded Texture2D and reloads
 * each one whose name matches a key from that file. The static dictionary and flag are filled only
 * in Awake, so files added later are not picked up.
 */
using BepInEx;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace texture_replacer_for_AlienQuest
{
    [BepInPlugin(GUID, MODNAME, VERSION)]
    public class texture_replacer_for_AlienQuest : BaseUnityPlugin
    {
        public const string MODNAME = "texture_replacer_for_AlienQuest";
        public const string AUTHOR = "zenleza";
        public const string GUID = "com.zenleza.texture_replacer_for_AlienQuest";
        public const string VERSION = "1.0.0.0";
        public static string imagesPath { get;set; }
        public static bool bUseImages = false;
        private static Dictionary<string, string> unique_keys;
        public void Awake()
        {
            // Save the path of the replacement images folder
            imagesPath = Path.Combine(Paths.PluginPath, "ModImages");

            // Stays false when the folder is missing or holds no PNGs, and then every F5 press
            // does nothing.
            bUseImages = GetImages();
        }

        // Update is called once per frame
        void Update()
        {
            // GetKeyUp fires once on release, so holding F5 runs a single pass.
            if (Input.GetKeyUp(KeyCode.F5))
                replaceImages();
        }

        /// <summary>
        /// GetImages, gets a list of images and their file path.
        /// A trailing underscore in the file name is ignored for the key.
        /// </summary>
        bool GetImages()
        {
            unique_keys = new Dictionary<string, string>();

            if (Directory.Exists(imagesPath))
            {
                string[] sKeys = Directory.GetFiles(imagesPath, "*.png", SearchOption.AllDirectories);

                foreach (string sKey in sKeys)
                {
                    if (sKey.Length > 0)
                    {
                        var fname = Path.GetFileNameWithoutExtension(sKey);
                        // Example: "hero_.png" gives the key "hero", matching a texture named
                        // hero.
                        if (fname.Substring(fname.Length - 1, 1) == "_")
                        {
                            fname = fname.Substring(0, fname.Length - 1);
                        }

                        // When two files give the same key, the first one in the search result is
                        // kept.
                        if (!unique_keys.ContainsKey(fname))
                        {
                            unique_keys.Add(fname, sKey);
                        }
                    }
                }

                Console.WriteLine(string.Format("{0} images loaded.", unique_keys.Count));
            }

            return (unique_keys.Count > 0);
        }

        private static void replaceImages()
        {
            if (bUseImages)
            {
                Texture2D[] sprites = (Texture2D[])Resources.FindObjectsOfTypeAll(typeof(Texture2D));

                if (sprites.Count() > 0)
                {
                    for (int spr = 0; spr < sprites.Count(); spr++)
                    {
                        if (!Utility.IsNullOrWhiteSpace(sprites[spr].name))
                        {
                            Console.WriteLine(sprites[spr].name);
                            if (sprites[spr].name.Length > 0)
                            {
                                if (unique_keys.ContainsKey(sprites[spr].name))
                                {
                                    // LoadImage overwrites the existing texture in place, so
                                    // everything already using it shows the new image.
                                    sprites[spr].LoadImage(File.ReadAllBytes(unique_keys[sprites[spr].name]));
                                    Console.WriteLine(sprites[spr].name + " changed ----------");
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
