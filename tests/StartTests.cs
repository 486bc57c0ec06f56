using System;
using System.IO;
using Drarario;
using SLua;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    /// <summary>
    /// Each test gets its own temp root under the system temp folder, and Dispose deletes the whole
    /// tree.
    /// </summary>
    public class StartTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
        string Streaming { get { return Path.Combine(root, "streaming"); } }
        string Persistent { get { return Path.Combine(root, "persistent"); } }

        public StartTests()
        {
            // Reset comes before the paths are set, so nothing from a previous test's scene runs
            // against this test's folders.
            EngineHost.Reset();
            Application.streamingAssetsPath = Streaming;
            Application.persistentDataPath = Persistent;
            Directory.CreateDirectory(Persistent);
            Write(Streaming, "abs/version.json", "{\"version\": \"shipped\"}");
            // main.lua stores tostring(directInit) in the global startedWith, which StartGame
            // reads back afterwards.
            Write(Streaming, "lua/main.lua", "local m = {} function m:start(directInit) startedWith = tostring(directInit) end return m");
        }

        public void Dispose()
        {
            EngineHost.Reset();
            Directory.Delete(root, true);
        }

        static void Write(string dir, string name, string text)
        {
            string file = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        string StartGame()
        {
            // A replaced LuaState is the sign that startup finished, so the state from before the
            // start is kept to compare against.
            LuaState before = LuaEngine.Instance.LuaState;
            new GameObject("GameRoot").AddComponent<GameRoot>();
            new GameObject("AppStart").AddComponent<AppStart>();
            // If the state is never replaced within the limit, the assert fails here instead of
            // the test hanging.
            Assert.True(EngineHost.RunUntil(() => LuaEngine.Instance.LuaState != before, 5));
            return (string)LuaEngine.Instance.LuaState.doString("return startedWith");
        }

        [Fact]
        public void StartCopiesTheVersionFileAndRunsMain()
        {
            Assert.Equal("false", StartGame());
            Assert.Equal("{\"version\": \"shipped\"}", File.ReadAllText(Path.Combine(Persistent, "abs/version.json")));
            // The first start leaves a marker file named after the short version.
            Assert.True(File.Exists(Path.Combine(Persistent, PlatformUtil.getShortVersion())));
        }

        [Fact]
        public void SecondStartKeepsTheVersionFileThatIsThere()
        {
            // With the marker already present, this start is not a first start, so the updated
            // version.json must survive.
            File.Create(Path.Combine(Persistent, PlatformUtil.getShortVersion())).Close();
            Write(Persistent, "abs/version.json", "{\"version\": \"updated\"}");

            Assert.Equal("false", StartGame());
            Assert.Equal("{\"version\": \"updated\"}", File.ReadAllText(Path.Combine(Persistent, "abs/version.json")));
        }

        [Fact]
        public void LuaProxyBindsFieldsRunsLuaHooksAndRefusesQuickClicks()
        {
            GameObject page = new GameObject("page");
            page.SetActive(false);
            GameObject title = new GameObject("title");
            Text text = title.AddComponent<Text>();
            LuaProxy proxy = page.AddComponent<LuaProxy>();
            proxy.fields = new LuaProxy.LuaField[] {
                new LuaProxy.LuaField { name = "title", type = FieldType.Text, go = title },
                new LuaProxy.LuaField { name = "gone", type = FieldType.Image, go = null },
            };
            int awakes = 0, updates = 0, clicks = 0;
            proxy.OnAwake = () => awakes++;
            proxy.OnUpdate = () => updates++;
            proxy.OnEvented = (type, tag) => clicks++;

            // OnAwake runs only on activation, and OnUpdate stays off until closeUpdate is
            // cleared.
            page.SetActive(true);
            EngineHost.Step();
            Assert.Equal(1, awakes);
            Assert.Equal(0, updates);
            proxy.closeUpdate = false;
            EngineHost.Step();
            Assert.Equal(1, updates);

            LuaState state = new LuaState();
            LuaTable t = new LuaTable(state);
            proxy.RegistUIBind(t);
            Assert.Same(text, t["title"]);
            // A field with no GameObject binds as nil instead of throwing.
            Assert.Null(t["gone"]);
            state.Dispose();

            // Three events in quick succession produce only two callbacks, because a rapid repeat
            // is refused.
            proxy.OnEvent("ok");
            proxy.OnEvent("ok");
            proxy.OnEvent("cancel");
            Assert.Equal(2, clicks);
        }

        [Fact]
        public void LabelShowsTheLocalizedTextOfItsKey()
        {
            // The language file must exist before key is set, because setting key looks up the
            // text.
            Write(Streaming, "lang/zh_cn.txt", "hello = 你好\n");
            GameObject go = new GameObject("label");
            Label label = go.AddComponent<Label>();
            label.OrigText = go.AddComponent<Text>();

            label.key = "hello";

            Assert.Equal("你好", label.OrigText.text);
        }
    }
}
