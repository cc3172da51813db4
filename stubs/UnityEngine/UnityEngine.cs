// Stand-in for the Unity engine: only the members the plug-in uses, so that it builds and runs
// without the engine. PNG decoding is handed to StbImageSharp.
using System;
using System.Collections.Generic;
using System.Linq;
using StbImageSharp;

namespace UnityEngine
{
    public class Object
    {
        // Every object created stays loaded, as in the engine
        internal static readonly List<Object> loaded = new List<Object>();

        public string name { get; set; }

        public Object()
        {
            loaded.Add(this);
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class Texture2D : Object
    {
        public int width { get; private set; }
        public int height { get; private set; }
        private byte[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Takes the PNG's size and pixels; bytes that are no image leave the texture as it was
        public bool LoadImage(byte[] data)
        {
            ImageResult image;
            try
            {
                image = ImageResult.FromMemory(data, ColorComponents.RedGreenBlueAlpha);
            }
            catch (Exception)
            {
                return false;
            }
            width = image.Width;
            height = image.Height;
            pixels = image.Data;
            return true;
        }
    }

    public static class Resources
    {
        // Returns an array whose runtime type is the type asked for, as the engine does
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            Object[] found = Object.loaded.Where(type.IsInstanceOfType).ToArray();
            Object[] typed = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return typed;
        }
    }

    public enum KeyCode
    {
        F5
    }

    public static class Input
    {
        // The keys that the host marks as released in the current frame
        public static readonly HashSet<KeyCode> releasedKeys = new HashSet<KeyCode>();

        public static bool GetKeyUp(KeyCode key)
        {
            return releasedKeys.Contains(key);
        }
    }
}
