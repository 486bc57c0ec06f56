using System;
using System.IO;
using SLua;
using Xunit;

namespace Tests
{
    public class LuaBindingTests
    {
        [Fact]
        public void LuaCallsFileUtilAndFailingCallsRaiseLuaErrors()
        {
            string dir = Path.Combine(Path.GetTempPath(), "luafile-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "a.txt");
            LuaState state = new LuaState();
            try
            {
                // Only FileUtil is registered in this state.
                Lua_Drarario_FileUtil.reg(state.L);

                // The [[ ]] long strings keep backslashes in Windows paths from being read as
                // escapes.
                state.doString("Drarario.FileUtil.WriteContent([[" + file + "]], 'from lua')");
                Assert.Equal("from lua", File.ReadAllText(file));
                Assert.Equal(8, Convert.ToInt32(state.doString("return Drarario.FileUtil.GetSize([[" + file + "]])")));

                string missing = Path.Combine(dir, "missing.txt");
                // Under pcall a failing call returns false and a message naming the file. Without
                // pcall, doString throws an Exception.
                string result = (string)state.doString("local ok, err = pcall(Drarario.FileUtil.CopyFile, [[" + missing + "]], [[" + file + "]]) return tostring(ok) .. ' ' .. tostring(err)");
                Assert.StartsWith("false ", result);
                Assert.Contains("missing.txt", result);
                Assert.Throws<Exception>(() => state.doString("Drarario.FileUtil.CopyFile([[" + missing + "]], [[" + file + "]])"));
            }
            finally
            {
                state.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
