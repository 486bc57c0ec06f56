using System;
using System.IO;
using System.Runtime.CompilerServices;
using Drarario;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class EngineLuaTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "enginelua-" + Guid.NewGuid().ToString("N"));

        public EngineLuaTests()
        {
            EngineHost.Reset();
            string shipped = Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "src", "Assets", "StreamingAssets");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                string copy = Path.Combine(root, "streaming", Path.GetRelativePath(shipped, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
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

        static string SourceFile([CallerFilePath] string file = null) { return file; }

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

            Assert.True(Convert.ToDouble(lua.doString("return avatar.transform.position.x")) > 0.5);
            Assert.Equal("Walk", lua.doString("return avatar:GetComponent('Animator').currentState"));
            Assert.Equal(true, lua.doString("PoolUtils.Despawn(go, 1) return not go.activeSelf and PoolUtils.Spawn('Prefabs/Avatar.prefab', 1) == go"));
        }
    }
}
