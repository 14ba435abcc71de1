// Stand-in for Unity's Resources: an asset is there when src/Resources holds <name>.prefab, which
// the build copies beside the assembly.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            return File.Exists(file) ? new GameObject(path, false) : null;
        }
    }
}
