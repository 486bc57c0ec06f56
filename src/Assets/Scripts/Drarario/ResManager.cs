using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

namespace Drarario
{
    /**
     * 资源管理: abs 目录下的 AssetBundle, 热更新目录优先于包内目录
     **/
    public class ResManager : GenericSingleton<ResManager>
    {
        const string bundleDir = "abs";
        const string bundleExt = "*.ab";

        private List<AssetBundle> bundles = new List<AssetBundle>();

        /// <summary>
        /// Reloads every bundle. Unload(false) leaves assets that were already loaded in place.
        /// </summary>
        public void InitAssetBundle()
        {
            for (int i = 0; i < bundles.Count; i++)
            {
                bundles[i].Unload(false);
            }
            bundles.Clear();

            HashSet<string> loaded = new HashSet<string>();
            // loaded holds file names, so a name already found in persistentDataPath is skipped in
            // streamingAssets; e.g. ui.ab in both loads only the first copy.
            foreach (string root in new string[] { Application.persistentDataPath, Application.streamingAssetsPath })
            {
                string dir = Path.Combine(root, bundleDir);
                if (!Directory.Exists(dir))
                {
                    continue;
                }
                foreach (string file in Directory.GetFiles(dir, bundleExt))
                {
                    if (loaded.Add(Path.GetFileName(file)))
                    {
                        AssetBundle bundle = AssetBundle.LoadFromFile(file);
                        // A file that fails to load is skipped, but its name stays taken, so the
                        // other directory's copy is not tried.
                        if (bundle != null)
                        {
                            bundles.Add(bundle);
                        }
                    }
                }
            }
        }

        public T Load<T>(string path) where T : UnityEngine.Object
        {
            return LoadWithType(path, typeof(T)) as T;
        }

        public UnityEngine.Object LoadWithType(string path, Type type)
        {
            // The first bundle that holds the path serves it. Returns null when no bundle does.
            for (int i = 0; i < bundles.Count; i++)
            {
                if (bundles[i].Contains(path))
                {
                    return bundles[i].LoadAsset(path, type);
                }
            }
            return null;
        }
    }
}
