// Stand-in for the Unity engine (not Unity itself): Resources.Load reads the files of the Resources
// folder that is copied beside the program.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        // The file under Resources/ whose path without its extension is path, as a Sprite or a
        // TextAsset; null where there is none.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string wanted = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string folder = Path.GetDirectoryName(wanted);
            if (!Directory.Exists(folder))
            {
                return null;
            }
            foreach (string file in Directory.GetFiles(folder, Path.GetFileName(wanted) + ".*"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (systemTypeInstance == typeof(Sprite))
                {
                    return new Sprite { name = name };
                }
                if (systemTypeInstance == typeof(TextAsset))
                {
                    return new TextAsset { name = name, text = File.ReadAllText(file) };
                }
            }
            return null;
        }
    }
}
