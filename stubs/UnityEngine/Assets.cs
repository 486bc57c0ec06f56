// Stand-in for the Unity engine (WWW, AssetBundle and the asset types Texture2D, Sprite, AudioClip, TextAsset, Material): not Unity's code; written from the callers in src/.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    // Loads a file:// URL, an http(s):// URL or a plain file path on a background task.
    // LoadFromCacheOrDownload keeps what it loaded by URL and version for the run and answers a later load of both from it.
    public partial class WWW : CustomYieldInstruction, IDisposable
    {
        /// <summary>
        /// Imitates Unity asset loading: WWW reads a URL or a file on a background task,
        /// AssetBundle reads a zip into named entries, and assets are built from entry bytes, with
        /// texture size and clip length read from PNG and WAV headers.
        /// </summary>
        static readonly HttpClient http = new HttpClient();
        static readonly Dictionary<(string, int), byte[]> cache = new Dictionary<(string, int), byte[]>();
        readonly Task task;
        volatile bool done;
        byte[] data;
        string err;
        AssetBundle bundle;

        public WWW(string url) : this(url, null) { }

        WWW(string url, (string, int)? cacheKey)
        {
            this.url = url;
            task = Task.Run(async () =>
            {
                try
                {
                    byte[] cached = null;
                    if (cacheKey != null) lock (cache) cache.TryGetValue(cacheKey.Value, out cached);
                    if (cached != null)
                    {
                        data = cached;
                    }
                    else if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                    {
                        using HttpResponseMessage r = await http.GetAsync(url);
                        data = await r.Content.ReadAsByteArrayAsync();
                        if (!r.IsSuccessStatusCode) err = $"{(int)r.StatusCode} {r.ReasonPhrase}";
                    }
                    else
                    {
                        string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
                        data = File.ReadAllBytes(path);
                    }
                }
                catch (Exception e)
                {
                    err = e.Message;
                    data = null;
                }
                if (cacheKey != null && err == null) lock (cache) cache[cacheKey.Value] = data;
                done = true;
            });
        }

        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url, (url, version));

        public string url { get; }
        public bool isDone => done;
        public override bool keepWaiting => !done;
        public string error => done ? err : null;
        public byte[] bytes => done && data != null ? data : Array.Empty<byte>();
        public string text => Encoding.UTF8.GetString(bytes);
        public AssetBundle assetBundle
        {
            get
            {
                if (bundle == null && done && err == null && data != null) bundle = AssetBundle.LoadFromMemory(data);
                return bundle;
            }
        }
        /// <summary>
        /// Does nothing: the background task still runs to its end, whereas Unity's Dispose stops
        /// the download and frees its data.
        /// </summary>
        public void Dispose() { }
    }

    // A bundle is a zip archive whose entry paths are the asset names; assets are made from the entry bytes by the asked type.
    public partial class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<Object> loaded = new List<Object>();

        AssetBundle(Stream s)
        {
            using var zip = new ZipArchive(s, ZipArchiveMode.Read);
            foreach (ZipArchiveEntry e in zip.Entries)
            {
                if (e.FullName.EndsWith("/")) continue;
                using Stream es = e.Open();
                var ms = new MemoryStream();
                es.CopyTo(ms);
                entries[e.FullName.Replace('\\', '/')] = ms.ToArray();
            }
        }

        public static AssetBundle LoadFromFile(string path)
        {
            try { using FileStream fs = File.OpenRead(path); return new AssetBundle(fs) { name = Path.GetFileName(path) }; }
            catch (Exception e) { Debug.LogError($"Unable to open archive file: {path} ({e.Message})"); return null; }
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            try { return new AssetBundle(new MemoryStream(binary)); }
            catch (Exception e) { Debug.LogError("Unable to load an AssetBundle from memory: " + e.Message); return null; }
        }

        public bool Contains(string name) => !m_destroyed && entries.ContainsKey(name);
        public T LoadAsset<T>(string name) where T : Object => (T)LoadAsset(name, typeof(T));
        public Object LoadAsset(string name, Type type)
        {
            if (m_destroyed || !entries.TryGetValue(name, out byte[] b)) return null;
            Object asset = name.EndsWith(".prefab", StringComparison.OrdinalIgnoreCase) ? MakePrefab(name, b, type, Path.GetFileNameWithoutExtension(name)) : Make(b, type, Path.GetFileNameWithoutExtension(name));
            if (asset != null) loaded.Add(asset);
            return asset;
        }

        static Object Make(byte[] b, Type type, string n)
        {
            Object o;
            if (type == typeof(Texture2D) || type == typeof(Texture)) o = new Texture2D(b);
            else if (type == typeof(Sprite)) { var t = new Texture2D(b) { name = n }; o = Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f)); }
            else if (type == typeof(AudioClip)) o = new AudioClip(b);
            else if (type == typeof(Material)) o = new Material();
            else if (type == typeof(TextAsset) || type == typeof(Object)) o = new TextAsset(b);
            else return null;
            o.name = n;
            return o;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in loaded) o.m_destroyed = true;
            loaded.Clear();
            entries.Clear();
            m_destroyed = true;
        }
    }

    public partial class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    // Size from a PNG header (IHDR); 0x0 for other data.
    public partial class Texture2D : Texture
    {
        internal Texture2D(byte[] b)
        {
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
            {
                width = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                height = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
            }
        }
    }

    public sealed partial class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) =>
            new Sprite { texture = texture, rect = rect, pivot = new Vector2(rect.width * pivot.x, rect.height * pivot.y), name = texture.name };
    }

    // length from a PCM WAV header (byte rate and data chunk size); 0 for other data.
    public sealed partial class AudioClip : Object
    {
        public float length { get; private set; }
        internal AudioClip(byte[] b)
        {
            if (b.Length < 12 || Encoding.ASCII.GetString(b, 0, 4) != "RIFF" || Encoding.ASCII.GetString(b, 8, 4) != "WAVE") return;
            int byteRate = 0;
            for (int p = 12; p + 8 <= b.Length;)
            {
                string id = Encoding.ASCII.GetString(b, p, 4);
                int size = BitConverter.ToInt32(b, p + 4);
                if (id == "fmt " && p + 20 <= b.Length) byteRate = BitConverter.ToInt32(b, p + 16);
                else if (id == "data") { if (byteRate > 0) length = (float)size / byteRate; return; }
                if (size < 0) return;
                p += 8 + size + (size & 1);
            }
        }
    }

    public partial class TextAsset : Object
    {
        readonly byte[] data;
        internal TextAsset(byte[] b) { data = b; }
        public byte[] bytes => data;
        public string text => Encoding.UTF8.GetString(data);
    }

    public partial class Material : Object { }
}
