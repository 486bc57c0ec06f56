using System.Collections.Generic;
using System.IO;

using UnityEngine;
using Drarario;

/**
 * 多语言文本: StreamingAssets/lang/<locale>.txt, 每行 key=value
 **/
public class Localization : GenericSingleton<Localization>
{
    private Dictionary<string, string> texts;

    public string Get(string key)
    {
        // Loaded on the first lookup for the locale at that moment. A later locale change is not
        // picked up.
        if (texts == null)
        {
            Load();
        }
        string text;
        // An unknown key returns the key itself, and a null key returns null.
        return key != null && texts.TryGetValue(key, out text) ? text : key;
    }

    void Load()
    {
        texts = new Dictionary<string, string>();
        string file = Path.Combine(Application.streamingAssetsPath, "lang", Constant.Locale + ".txt");
        if (!File.Exists(file))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(file))
        {
            int i = line.IndexOf('=');
            // Splits at the first '=', so values may contain '='. Lines with no key are skipped;
            // e.g. "a = b=c" maps a to "b=c".
            if (i > 0)
            {
                texts[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
        }
    }
}
