using System;
using LuaInterface;
using SLua;

/// <summary>
/// FileUtil's static methods are exposed with an _s suffix. Each pushes true first, then its
/// result.
/// </summary>
public class Lua_Drarario_FileUtil : LuaObject
{
    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        try
        {
            Drarario.FileUtil fileUtil = new Drarario.FileUtil();
            pushValue(l, true);
            pushValue(l, fileUtil);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int IsExist_s(IntPtr l)
    {
        try
        {
            string path;
            checkType(l, 1, out path);
            bool exists = Drarario.FileUtil.IsExist(path);
            pushValue(l, true);
            pushValue(l, exists);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CopyFile_s(IntPtr l)
    {
        try
        {
            string sourcePath;
            checkType(l, 1, out sourcePath);
            string destPath;
            checkType(l, 2, out destPath);
            // Throws, and so raises a Lua error, if destPath already exists or sourcePath is
            // missing.
            Drarario.FileUtil.CopyFile(sourcePath, destPath);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int WriteFile_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            byte[] buffer;
            // The byte array is converted from the Lua value at argument 2.
            checkArray<byte>(l, 2, out buffer);
            Drarario.FileUtil.WriteFile(filePath, buffer);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetMD5_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            // Gets "" when the file is missing.
            string md5 = Drarario.FileUtil.GetMD5(filePath);
            pushValue(l, true);
            pushValue(l, md5);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetFileNameWithoutExtension_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            string fileName = Drarario.FileUtil.GetFileNameWithoutExtension(filePath);
            pushValue(l, true);
            pushValue(l, fileName);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ReadFile_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            byte[] buffer = Drarario.FileUtil.ReadFile(filePath);
            pushValue(l, true);
            // Pushes null, which is nil in Lua, when the file is missing.
            pushValue(l, buffer);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetContent_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            string content = Drarario.FileUtil.GetContent(filePath);
            pushValue(l, true);
            // Gets nil when the file is missing, or else the file decoded as UTF-8.
            pushValue(l, content);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int WriteContent_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            string content;
            checkType(l, 2, out content);
            Drarario.FileUtil.WriteContent(filePath, content);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int GetSize_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            // Gets 0 both for a missing file and for an empty one.
            int size = Drarario.FileUtil.GetSize(filePath);
            pushValue(l, true);
            pushValue(l, size);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int CreateDir_s(IntPtr l)
    {
        try
        {
            string dirPath;
            checkType(l, 1, out dirPath);
            // Gets false if the folder already existed.
            bool created = Drarario.FileUtil.CreateDir(dirPath);
            pushValue(l, true);
            pushValue(l, created);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DelFile_s(IntPtr l)
    {
        try
        {
            string filePath;
            checkType(l, 1, out filePath);
            // Gets false if there was nothing to delete.
            bool deleted = Drarario.FileUtil.DelFile(filePath);
            pushValue(l, true);
            pushValue(l, deleted);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [SluaMonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Decompress_s(IntPtr l)
    {
        try
        {
            string zipFilePath;
            checkType(l, 1, out zipFilePath);
            string destFolder;
            checkType(l, 2, out destFolder);
            // Returns true even when the zip is missing, since Decompress only logs that case. Any
            // existing contents of destFolder are deleted first.
            Drarario.FileUtil.Decompress(zipFilePath, destFolder);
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
        getTypeTable(l, "Drarario.FileUtil");
        addMember(l, IsExist_s);
        addMember(l, CopyFile_s);
        addMember(l, WriteFile_s);
        addMember(l, GetMD5_s);
        addMember(l, GetFileNameWithoutExtension_s);
        addMember(l, ReadFile_s);
        addMember(l, GetContent_s);
        addMember(l, WriteContent_s);
        addMember(l, GetSize_s);
        addMember(l, CreateDir_s);
        addMember(l, DelFile_s);
        addMember(l, Decompress_s);
        createTypeMetatable(l, constructor, typeof(Drarario.FileUtil));
    }
}
