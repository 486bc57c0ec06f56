using System;
using LuaInterface;
using SLua;
using Drarario;

/// <summary>
/// Lua binding for HttpDownloader. Every call pushes true first, then any result.
/// </summary>
public class Lua_Drarario_HttpDownloader : LuaObject
{
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            HttpDownloader downloader = new HttpDownloader();
            pushValue(l, true);
            pushValue(l, downloader);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StartTask(IntPtr l)
    {
        try
        {
            HttpDownloader self = (HttpDownloader)checkSelf(l);
            DownloadTask task;
            // Argument 2 must be a DownloadTask object. Its response is replaced when the task
            // starts.
            checkType<DownloadTask>(l, 2, out task);
            self.StartTask(task);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StopTask(IntPtr l)
    {
        try
        {
            HttpDownloader self = (HttpDownloader)checkSelf(l);
            // Aborts the current task without calling its failure callback.
            self.StopTask();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetCurTaskID(IntPtr l)
    {
        try
        {
            HttpDownloader self = (HttpDownloader)checkSelf(l);
            // Gets 0 when no task is running.
            int taskID = self.GetCurTaskID();
            pushValue(l, true);
            pushValue(l, taskID);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_IsDownloading(IntPtr l)
    {
        try
        {
            HttpDownloader self = (HttpDownloader)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.IsDownloading);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_IsDownloading(IntPtr l)
    {
        try
        {
            HttpDownloader self = (HttpDownloader)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            // Writes the flag directly, without starting or stopping any download. The next start,
            // stop or finish resets it.
            self.IsDownloading = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    public static void reg(IntPtr l)
    {
        getTypeTable(l, "Drarario.HttpDownloader");
        addMember(l, StartTask);
        addMember(l, StopTask);
        addMember(l, GetCurTaskID);
        // Readable and writable from Lua.
        addMember(l, "IsDownloading", get_IsDownloading, set_IsDownloading, true);
        createTypeMetatable(l, constructor, typeof(HttpDownloader));
    }
}
