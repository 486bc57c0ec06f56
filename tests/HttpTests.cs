using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using Drarario;
using GameServer;
using SLua;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class HttpTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "http-" + Guid.NewGuid().ToString("N"));
        readonly HttpServer server;
        readonly LuaState lua = new LuaState();
        /// <summary>
        /// Port 0 lets the OS choose. Nothing ever accepts on this listener, so requests to it get
        /// no answer and run into the timeout.
        /// </summary>
        readonly TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Both static roots are saved here and restored in Dispose, because the tests overwrite
        /// them.
        /// </summary>
        readonly string serverRoot = Constant.SERVER_ROOT, assetRoot = Constant.ASSET_SERVER_ROOT;

        public HttpTests()
        {
            EngineHost.Reset();
            Directory.CreateDirectory(root);
            server = new HttpServer(0, root);
            server.Start();
            silent.Start();
            // Only Constant and HttpManager are registered in this LuaState.
            Lua_Drarario_Constant.reg(lua.L);
            Lua_Drarario_HttpManager.reg(lua.L);
            // Assets are fetched from the local server, which serves files out of root.
            Constant.ASSET_SERVER_ROOT = Root;
        }

        public void Dispose()
        {
            // Requests are aborted before timeOut is restored, so none outlives the test. Tests
            // shorten timeOut, and 10f is put back.
            HttpManager.Instance.AbortAll();
            HttpManager.timeOut = 10f;
            Constant.SERVER_ROOT = serverRoot;
            Constant.ASSET_SERVER_ROOT = assetRoot;
            EngineHost.Reset();
            lua.Dispose();
            silent.Stop();
            server.Stop();
            Directory.Delete(root, true);
        }

        string Root
        {
            get { return "http://127.0.0.1:" + server.Port; }
        }

        // Sends a request from Lua; its callbacks set the globals answer (text) or failed (code).
        void Send(string serverRoot, string module)
        {
            // Both globals are cleared first, so Answered waits for this request and not for an
            // earlier one.
            lua.doString("answer, failed = nil, nil Drarario.Constant.SERVER_ROOT = '" + serverRoot + "'");
            lua.doString("Drarario.HttpManager.Instance:LuaSend('" + module + "', 'login', true, true, {name = 'ann', lv = 3}, "
                + "function(text) answer = text end, function(code, msg) failed = code end)");
        }

        object Answered()
        {
            // Either callback ends the wait: answer holds the text, failed holds the code.
            Assert.True(EngineHost.RunUntil(() => lua.doString("return answer or failed") != null));
            return lua.doString("return answer or failed");
        }

        string SaveTo(string name)
        {
            return Path.Combine(root, "saved", name);
        }

        [Fact]
        public void LuaSendPostsItsTableAndGetsTheAnswer()
        {
            HttpManager.Str_s_key = "k1";
            Send(Root + "/api", "user");
            JsonElement answer = JsonDocument.Parse((string)Answered()).RootElement;
            Assert.Equal("POST", answer.GetProperty("method").GetString());
            Assert.Equal("/api/user/login", answer.GetProperty("path").GetString());
            Assert.Equal("ann", answer.GetProperty("params").GetProperty("name").GetString());
            // lv was the number 3 in Lua but arrives as the string "3". s_key is added to the
            // table's fields.
            Assert.Equal("3", answer.GetProperty("params").GetProperty("lv").GetString());
            Assert.Equal("k1", answer.GetProperty("params").GetProperty("s_key").GetString());
        }

        [Fact]
        public void LuaSendReportsTheStatusTheServerReturns()
        {
            Send(Root, "nowhere");
            // Lua numbers come back as long, so the status is compared as 404L.
            Assert.Equal(404L, Answered());
        }

        [Fact]
        public void LuaSendFailsWhenTheServerDoesNotAnswerInTime()
        {
            HttpManager.timeOut = 0.5f;
            Send("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port, "user");
            Assert.Equal((long)DownLoadErrCode.TimeOut, Answered());
        }

        [Fact]
        public void AbortAllDropsRunningAndQueuedRequests()
        {
            HttpManager.timeOut = 0.5f;
            // With one request at a time, the second Send waits in the queue behind the first.
            HttpManager.Instance.maxRequest = 1;
            Send("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port, "user");
            Send("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port, "user");
            EngineHost.Run(3);
            HttpManager.Instance.AbortAll();
            // Sleeping 800 ms passes the 0.5 s timeout. If either request survived AbortAll, the
            // frames that follow would run its failure callback.
            Thread.Sleep(800);
            EngineHost.Run(10);
            Assert.Null(lua.doString("return answer or failed"));

            // After AbortAll the manager still takes new requests.
            Send(Root + "/api", "user");
            Assert.IsType<string>(Answered());
        }

        [Fact]
        public void DownloadWritesTheFileAndCallsBack()
        {
            byte[] data = new byte[300000];
            // The fixed seed 5 gives the same 300000 bytes on every run.
            new System.Random(5).NextBytes(data);
            Directory.CreateDirectory(Path.Combine(root, "files"));
            File.WriteAllBytes(Path.Combine(root, "files", "data.bin"), data);
            int progress = 0, succeeded = 0, failed = 0;
            // srcPath is relative here. The next test passes a full URL instead.
            DownloadTask task = new DownloadTask { taskID = 7, srcPath = "files/data.bin", savePath = SaveTo("data.bin"),
                onProgress = () => progress++, onSucceed = () => succeeded++, onFailed = () => failed++ };
            HttpDownloader downloader = new HttpDownloader();

            downloader.StartTask(task);
            Assert.True(downloader.IsDownloading);
            Assert.Equal(7, downloader.GetCurTaskID());
            Assert.True(EngineHost.RunUntil(() => succeeded + failed > 0));
            Assert.Equal(1, succeeded);
            Assert.Equal(0, failed);
            Assert.True(progress >= 1);
            Assert.Equal(data, File.ReadAllBytes(SaveTo("data.bin")));
            Assert.Equal(data.Length, task.response.totalSize);
            Assert.False(downloader.IsDownloading);
        }

        [Fact]
        public void DownloadOfAMissingFileFails()
        {
            int succeeded = 0, failed = 0;
            DownloadTask task = new DownloadTask { taskID = 8, srcPath = Root + "/files/none.bin", savePath = SaveTo("none.bin"),
                onSucceed = () => succeeded++, onFailed = () => failed++ };

            new HttpDownloader().StartTask(task);
            Assert.True(EngineHost.RunUntil(() => succeeded + failed > 0));
            Assert.Equal(1, failed);
            Assert.Equal(DownLoadErrCode.Error, task.response.errCode);
            // A failed download leaves no file at savePath.
            Assert.False(File.Exists(SaveTo("none.bin")));
        }

        // The bundle of the picture entity 200001 (a general, small size), holding a 64x32 PNG.
        void ServeGeneralBundle()
        {
            string file = Path.Combine(root, "assetbundles_android/raw/entity/general/small/200001.ab");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry("Entity/General/Small/200001.png").Open())
            {
                byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 64, 0, 0, 0, 32, 8, 6, 0, 0, 0 };
                s.Write(png, 0, png.Length);
            }
            new GameObject("GameRoot").AddComponent<GameRoot>();
        }

        [Fact]
        public void LazyEntityImageShowsThePictureOfItsEntity()
        {
            ServeGeneralBundle();
            LazyEntityImage icon = new GameObject("icon").AddComponent<LazyEntityImage>();

            icon.EntityId = 200001;
            // Url is derived from EntityId: 200001 gives Entity/General/Small/200001.png.
            Assert.Equal("Entity/General/Small/200001.png", icon.Url);
            Assert.True(EngineHost.RunUntil(() => icon.Image.sprite != null));
            Assert.Equal(64, icon.Image.sprite.texture.width);
            Assert.Equal(32, icon.Image.sprite.texture.height);
        }

        [Fact]
        public void AnImageOnAnAlreadyLoadedBundleTakesItFromTheCache()
        {
            ServeGeneralBundle();
            LazyEntityImage first = new GameObject("first").AddComponent<LazyEntityImage>();
            LazyEntityImage second = new GameObject("second").AddComponent<LazyEntityImage>();
            first.EntityId = 200001;
            Assert.True(EngineHost.RunUntil(() => first.Image.sprite != null));

            File.Delete(Path.Combine(root, "assetbundles_android/raw/entity/general/small/200001.ab")); // a second request would fail
            second.EntityId = 200001;
            Assert.True(EngineHost.RunUntil(() => second.Image.sprite != null));
        }

        [Fact]
        public void ClearWhileTheBundleLoadsLeavesTheImageEmpty()
        {
            ServeGeneralBundle();
            LazyEntityImage cleared = new GameObject("cleared").AddComponent<LazyEntityImage>();
            LazyEntityImage other = new GameObject("other").AddComponent<LazyEntityImage>();

            cleared.EntityId = 200001;
            other.EntityId = 200001;
            // Clear is called while the shared load is still running. The other image still gets
            // its sprite, and the cleared one keeps a null sprite and Url.
            cleared.Clear();
            Assert.True(EngineHost.RunUntil(() => other.Image.sprite != null));
            Assert.Null(cleared.Image.sprite);
            Assert.Null(cleared.Url);
        }

        [Fact]
        public void AManagerFoundBeforeItsOwnAwakeOutlivesTheNextScene()
        {
            GameObject managers = new GameObject("Managers");
            // The object stays inactive until both components are added. LuaProxy, added first,
            // then wakes first and reads HttpManager.Instance before HttpManager's own Awake has
            // run.
            managers.SetActive(false);
            managers.AddComponent<LuaProxy>().OnAwake = () => Assert.NotNull(HttpManager.Instance);
            HttpManager http = managers.AddComponent<HttpManager>();
            managers.SetActive(true);

            UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("UIScene");
            EngineHost.Run(2);
            // A destroyed UnityEngine.Object converts to false, so this checks that the manager
            // survived the scene load.
            Assert.True(http);
            Assert.Same(http, HttpManager.Instance);
        }
    }
}
