-- 游戏的 Lua 入口: AppManager 调用 require("main"):start(directInit)
local main = {}

function main:start(directInit)
    local msg = "main.lua: game started, directInit=" .. tostring(directInit)
    if Drarario and Drarario.Log then
        Drarario.Log.LuaNative(msg)
    else
        print(msg)
    end
end

return main
