using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using Drarario;
using SLua;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    /// <summary>
    /// Each test runs against its own copy of the shipped StreamingAssets under a fresh temp root.
    /// Tests can then add bundles or language files without touching the source tree, and Dispose
    /// removes everything.
    /// </summary>
    public class EngineLuaTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "enginelua-" + Guid.NewGuid().ToString("N"));

        public EngineLuaTests()
        {
            EngineHost.Reset();
            // SourceFile yields this file's compile-time path, so the shipped assets are found
            // relative to the source tree rather than to the working directory.
            string shipped = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "src", "Assets", "StreamingAssets");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(root, "streaming", Path.GetRelativePath(shipped, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            // Both paths point into the temp root before InitAssetBundle and ResetEngine are
            // called.
            Application.streamingAssetsPath = Path.Combine(root, "streaming");
            Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(root, "persistent")).FullName;
            ResManager.Instance.InitAssetBundle();
            LuaEngine.Instance.ResetEngine();
        }

        public void Dispose()
        {
            EngineHost.Reset();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// CallerFilePath fills in the path of this source file when no argument is passed.
        /// </summary>
        static string SourceFile([CallerFilePath] string file = null) { return file; }

        [Fact]
        public void LuaListenersOfAButtonAreCalledUntilRemoved()
        {
            var lua = LuaEngine.Instance.LuaState;
            lua.doString(@"
                local btn = UnityEngine.GameObject('btn'):AddComponent('Button')
                local a = function() calls = calls .. 'a' end
                calls = ''
                btn.onClick:AddListener(a)
                btn.onClick:AddListener(function() calls = calls .. 'b' end)
                btn.onClick:Invoke()
                btn.onClick:RemoveListener(a)
                btn.onClick:Invoke()");
            // "abb": the first Invoke runs both listeners; the second runs only the anonymous one,
            // because a was removed.
            Assert.Equal("abb", lua.doString("return calls"));
        }

        [Fact]
        public void APagePrefabBindsItsFieldsToLuaAndWiresItsButton()
        {
            // The page's Label looks up the key hello, and the test expects this line to make
            // view.title.text read "你好".
            File.WriteAllText(Directory.CreateDirectory(Path.Combine(root, "streaming", "lang")).FullName + "/zh_cn.txt", "hello = 你好\n");
            // The bundle is written as a zip holding a text prefab. InitAssetBundle is called
            // again after it, so ui.ab is picked up.
            using (ZipArchive zip = ZipFile.Open(Path.Combine(root, "streaming", "abs", "ui.ab"), ZipArchiveMode.Create))
            using (StreamWriter w = new StreamWriter(zip.CreateEntry("Prefabs/Page.prefab").Open()))
            {
                w.Write(@"
                    : LuaProxy
                    : LuaProxy.isPage = true
                    : LuaProxy.fields = [{name = title, type = Text, go = title}, {name = ok, type = Button, go = ok}]
                    title: Text, Label
                    title: Label.OrigText = title
                    title: Label.Key = hello
                    ok: Image, Button, Bridge
                    ok: Bridge.target =
                    ok: Button.onClick = ok:Bridge.OnAnyEnvent(ok)
                    ani: Animator
                    ani: Animator.states = [PageEnter, PageExit]");
            }
            ResManager.Instance.InitAssetBundle();
            var lua = LuaEngine.Instance.LuaState;
            lua.doString(@"
                page = UnityEngine.Object.Instantiate(Drarario.ResManager.Instance:LoadWithType('Prefabs/Page.prefab', 'UnityEngine.GameObject'))
                proxy = page:GetComponent('LuaProxy')
                view, clicks = {}, 0
                proxy:RegistUIBind(view)
                proxy.OnEvented = function(type, tag) clicks = clicks + 1 end
                view.ok.onClick:Invoke()
                view.ok.onClick:Invoke()");

            Assert.Equal(1L, lua.doString("return clicks"));
            Assert.Equal("你好", lua.doString("return view.title.text"));
            Assert.Equal(true, lua.doString("return proxy:PlayPageAni(1)"));
            Assert.Equal("Base Layer.PageEnter", lua.doString("return page.transform:Find('ani'):GetComponent('Animator').currentState"));
            // A proxy added at runtime has no fields, so RegistUIBind leaves the table empty.
            Assert.Equal(0L, lua.doString("local t = {} UnityEngine.GameObject('added'):AddComponent('LuaProxy'):RegistUIBind(t) return #t"));
        }

        [Fact]
        public void SoundsStillPlayAfterAReload()
        {
            new GameObject("GameRoot").AddComponent<GameRoot>();
            LuaState before = LuaEngine.Instance.LuaState;
            AudioManager.Instance.PlayEffect("click");
            // An incomplete update.ab sits in persistent data during the reload. Sounds must still
            // play afterwards.
            File.WriteAllText(Directory.CreateDirectory(Path.Combine(root, "persistent", "abs")).FullName + "/update.ab", "partly downloaded");
            GameRoot.Instance.appManager.Reload(false);
            // The reload replaces the LuaState, so a different instance marks its end. The wait is
            // limited to 5.
            Assert.True(EngineHost.RunUntil(() => LuaEngine.Instance.LuaState != before, 5));

            AudioManager.Instance.PlayEffect("click");
            AudioManager.Instance.PlayBgMusic("bgm");
            Assert.Contains(AudioManager.Instance.GetComponentsInChildren<AudioSource>(), s => s.isPlaying && s.clip.name == "click");
            Assert.Contains(AudioManager.Instance.GetComponentsInChildren<AudioSource>(), s => s.isPlaying && s.clip.name == "bgm");
        }

        [Fact]
        public void LuaSpawnsTheAvatarPrefabWalksItOnTheMapAndPoolsIt()
        {
            var lua = LuaEngine.Instance.LuaState;
            lua.doString(@"
                local map = UnityEngine.GameObject('map'):AddComponent('MapManager')
                go = PoolUtils.Spawn('Prefabs/Avatar.prefab', 1)
                avatar = go:GetComponent('HomeAvatar')
                avatar.Speed = 2
                avatar:Init(1, function(id) end, function() end, function() end)
                avatar:Spawn(map, map:GetPosition(0, 0, 0), map:GetPosition(10, 0, 0))
                avatar:EnableAI()");
            EngineHost.Run(30);

            // Thirty frames at Speed 2 toward x = 10 must carry the avatar past x = 0.5.
            Assert.True(Convert.ToDouble(lua.doString("return avatar.transform.position.x")) > 0.5);
            Assert.Equal("Walk", lua.doString("return avatar:GetComponent('Animator').currentState"));
            // Despawn deactivates the object, and the next spawn from pool 1 hands back that same
            // object.
            Assert.Equal(true, lua.doString("PoolUtils.Despawn(go, 1) return not go.activeSelf and PoolUtils.Spawn('Prefabs/Avatar.prefab', 1) == go"));
        }
    }
}
