using System;
using System.Globalization;
using System.IO;
using Drarario;
using Facebook.Unity;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class BindingTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "bind-" + Guid.NewGuid().ToString("N"));

        public BindingTests()
        {
            EngineHost.Reset();
            Application.streamingAssetsPath = Path.Combine(root, "streaming");
            Application.persistentDataPath = Path.Combine(root, "persistent");
            Directory.CreateDirectory(Application.persistentDataPath);
            FB.SetUser(null, null);
            FB.LogOut();
        }

        public void Dispose()
        {
            FB.SetUser(null, null);
            FB.LogOut();
            EngineHost.Reset();
            Directory.Delete(root, true);
        }

        static LuaState NewEngine()
        {
            LuaEngine.Instance.ResetEngine();
            return LuaEngine.Instance.LuaState;
        }

        static int Int(LuaState state, string expr)
        {
            return Convert.ToInt32(state.doString("return " + expr));
        }

        [Fact]
        public void EveryBindingOfTheListIsReachableFromLua()
        {
            LuaState state = NewEngine();
            Action<IntPtr>[] list = BindCustom.GetBindList();
            Assert.Equal(62, list.Length);
            foreach (Action<IntPtr> reg in list)
            {
                // Lua_Drarario_DownloadTask binds Drarario.DownloadTask
                string path = reg.Method.DeclaringType.Name.Substring(4).Replace('_', '.');
                Assert.Equal(path + " table", state.doString("local t = _G for k in ('" + path + "'):gmatch('[^.]+') do t = t[k] end return '" + path + " ' .. type(t)"));
            }

            // statics and enums
            Assert.Equal(Constant.SERVER_ROOT, state.doString("return Drarario.Constant.SERVER_ROOT"));
            Assert.Equal(GooGameUtil.Ach_30, state.doString("return GooGameUtil.Ach_30"));
            Assert.Equal((int)MotionState.Run, Int(state, "MotionState.Run"));
            Assert.Equal((int)DG.Tweening.Ease.InOutFlash, Int(state, "DG.Tweening.Ease.InOutFlash"));

            // a constructor, and a delegate field that C# calls back into Lua
            DownloadTask task = (DownloadTask)state.doString("local t = Drarario.DownloadTask() t.taskID = 7 t.srcPath = 'a.zip' t.onSucceed = function() done = t.srcPath end return t");
            Assert.Equal(7, task.taskID);
            task.onSucceed();
            Assert.Equal("a.zip", state.doString("return done"));

            // instances handed over by C#
            GameObject card = new GameObject("card");
            Label label = card.AddComponent<Label>();
            DragDropEvent drag = card.AddComponent<DragDropEvent>();
            LuaTable box = (LuaTable)state.doString("box = {} return box");
            box["label"] = label;
            box["drag"] = drag;
            state.doString("box.label.text = 'hello' box.drag.clickListener = function(go) clicks = (clicks or 0) + 1 end box.drag.dragListener = function(go, d) dy = d.y end");
            Assert.Equal("hello", label.text);
            Assert.Equal("hello", state.doString("return box.label.text"));
            PointerEventData data = new PointerEventData(null) { pointerDrag = card, pointerEnter = card, delta = new Vector2(3, 4) };
            drag.OnPointerClick(data);
            drag.OnDrag(data);
            Assert.Equal(1, Int(state, "clicks"));
            Assert.Equal(4, Int(state, "dy"));
        }

        [Fact]
        public void FacebookLoginAndApiAnswerLuaThroughTheSdk()
        {
            new GameObject("GameRoot").AddComponent<GameRoot>();
            Assert.NotNull(GameRoot.Instance.facebookUtil);
            LuaState state = NewEngine();
            const string login = "FacebookUtil.Instance:Login(function(t) ec, uid = t.ec, t.uid end)";
            const string api = "FacebookUtil.Instance:API('/me', 'get', {fields = 'id'}, function(code, res) apiEc, apiRes = code, res end)";

            state.doString(login);
            Assert.Equal(1, Int(state, "ec"));
            state.doString(api);
            Assert.Equal(1, Int(state, "apiEc"));

            FB.SetUser("u1", "tok");
            state.doString(login);
            Assert.Equal(0, Int(state, "ec"));
            Assert.Equal("u1", state.doString("return uid"));
            state.doString(api);
            Assert.Equal(0, Int(state, "apiEc"));
            string res = (string)state.doString("return apiRes");
            Assert.Contains("\"id\":\"u1\"", res);
            Assert.Contains("\"fields\":\"id\"", res);
        }

        // A device in Germany, in China's time zone: revenue keeps its decimal point, time since 1970 is UTC's.
        [Fact]
        public void PurchaseTrackingAndClockIgnoreTheDevicesLocaleAndZone()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            string zone = Environment.GetEnvironmentVariable("TZ");
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                Environment.SetEnvironmentVariable("TZ", "Asia/Shanghai");
                TimeZoneInfo.ClearCachedData();
                LuaState state = NewEngine();
                AppsFlyer.TrackedEvents.Clear();
                state.doString("AppFlyer.OnPay('EUR', 9.5) AppFlyer.TrackRichEvent('af_purchase', {af_revenue = 1.25})");
                Assert.Equal("9.5", AppsFlyer.TrackedEvents[0].Value["af_revenue"]);
                Assert.Equal("1.25", AppsFlyer.TrackedEvents[1].Value["af_revenue"]);
                double ms = (double)state.doString("return Drarario.Constant.GetMillisecondsSince1970()");
                Assert.InRange(ms - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), -60000, 60000);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
