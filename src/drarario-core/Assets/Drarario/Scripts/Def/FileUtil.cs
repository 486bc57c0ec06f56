using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using ICSharpCode.SharpZipLib.Zip;

namespace Drarario
{
    /// <summary>
    /// Static file helpers, also exposed to Lua. Most report a missing file through the return
    /// value (false, null, "" or 0) instead of throwing.
    /// </summary>
    public class FileUtil
    {
        public static bool IsExist(string path)
        {
            return File.Exists(path);
        }

        public static void CopyFile(string sourcePath, string destPath)
        {
            string destDir = Path.GetDirectoryName(destPath);
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            // File.Copy is called without overwrite, so this throws if destPath already exists.
            File.Copy(sourcePath, destPath);
        }

        public static void WriteFile(string filePath, byte[] buffer)
        {
            string destDir = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            // FileMode.Create truncates an existing file, so afterwards the file holds exactly
            // buffer.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Write))
            {
                fs.Flush();
                fs.Write(buffer, 0, buffer.Length);
                fs.Flush();
                CloseFileStream(fs);
            }
        }

        /// <summary>
        /// Returns 32 uppercase hex characters, or "" when the file does not exist.
        /// </summary>
        public static string GetMD5(string filePath)
        {
            if (!IsExist(filePath))
            {
                return "";
            }
            using(HashAlgorithm hash = MD5.Create())
            using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                byte[] byteArray = hash.ComputeHash(fileStream);
                return ByteArrayToString(byteArray);
            }
        }

        public static string GetFileNameWithoutExtension(string filePath)
        {
            return Path.GetFileNameWithoutExtension(filePath);
        }

        /// <summary>
        /// Returns null when the file does not exist, so callers must check before using the
        /// buffer.
        /// </summary>
        public static byte[] ReadFile(string filePath)
        {
            if (!IsExist(filePath))
            {
                return null;
            }
            byte[] buffer;
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                buffer = new byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                CloseFileStream(fs);
            }

            return buffer;
        }

        public static string GetContent(string filePath)
        {
            byte[] buffer = ReadFile(filePath);
            if(buffer != null)
            {
                return Encoding.UTF8.GetString(buffer);
            }
            return null;
        }

        public static void WriteContent(string filePath, string content)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(content);
            WriteFile(filePath, buffer);
        }

        /// <summary>
        /// Returns 0 both for a missing file and for an empty one.
        /// </summary>
        public static int GetSize(string filePath)
        {
            if (!IsExist(filePath))
            {
                return 0;
            }
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return (int)fs.Length;
            }
        }

        /// <summary>
        /// Returns false when the folder already existed and true when it was created here.
        /// </summary>
        public static bool CreateDir(string dirPath)
        {
            if (Directory.Exists(dirPath))
            {
                return false;
            }

            Directory.CreateDirectory(dirPath);
            return true;
        }

        public static bool DelFile(string filePath)
        {
            if (!IsExist(filePath))
            {
                return false;
            }
            FileInfo fileInfo = new FileInfo(filePath);
            fileInfo.Delete();
            return true;
        }

        /// <summary>
        /// Always extracts into an empty destFolder, because any existing contents are deleted
        /// first. A missing zip logs an error and leaves destFolder untouched.
        /// </summary>
        public static void Decompress(string zipFilePath, string destFolder)
        {
            // 判断zip文件是否存在
            if (!File.Exists(zipFilePath))
            {
                LogUtil.LogError("[FileUtil::Decompress] {0} not exist.", zipFilePath);
                return;
            }
            // 判断目录文件夹是否存在
            if (!Directory.Exists(destFolder))
            {
                Directory.CreateDirectory(destFolder);
            }
            else
            {
                Directory.Delete(destFolder, true);
                Directory.CreateDirectory(destFolder);
            }

            using FileStream fileStream = File.OpenRead(zipFilePath);
            using ZipInputStream zipStream = new ZipInputStream(fileStream);
            ZipEntry entry;
            while ((entry = zipStream.GetNextEntry()) != null)
            {
                // An entry that would resolve outside destFolder is logged and skipped, and the
                // rest of the archive still extracts.
                if (!IsEntryInsideFolder(destFolder, entry.Name))
                {
                    LogUtil.LogError("[FileUtil::Decompress] {0} is outside the target folder.", entry.Name);
                    continue;
                }
                // An entry ending in a separator has an empty file name, so it only creates its
                // folder below.
                string directoryName = Path.GetDirectoryName(entry.Name);
                string fileName = Path.GetFileName(entry.Name);
                // 创建zip文件解压的目录文件夹
                if (directoryName.Length > 0)
                {
                    Directory.CreateDirectory(Path.Combine(destFolder, directoryName));
                }
                // 把zip文件中的文件写文件且复制到创建的目录文件夹中
                if (!String.IsNullOrEmpty(fileName))
                {
                    String name = Path.Combine(destFolder, directoryName, fileName);
                    if (name.EndsWith("/"))
                    {
                        Directory.CreateDirectory(name);
                        continue;
                    }
                    using FileStream streamWriter = File.Create(name);
                    int size = 2048;
                    byte[] data = new byte[size];
                    // Read returns 0 at the end of the current entry, not at the end of the whole
                    // archive.
                    while (true)
                    {
                        size = zipStream.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    streamWriter.Flush();
                    streamWriter.Close();

                    // Copies the entry's stored timestamp onto the creation, write and access
                    // times.
                    DateTime dt = entry.DateTime;
                    File.SetCreationTime(name, dt);
                    File.SetLastWriteTime(name, dt);
                    File.SetLastAccessTime(name, dt);
                }
            }

            zipStream.Close();
        }

        /// <summary>
        /// Rejects entry names that escape destFolder once resolved. Example: destFolder /data/out
        /// gives root /data/out/. Entry ../x resolves to /data/x and fails the prefix check.
        /// </summary>
        private static bool IsEntryInsideFolder(string destFolder, string entryName)
        {
            string root = Path.GetFullPath(destFolder);
            // The trailing separator keeps a sibling such as /data/outside from passing as a
            // prefix of /data/out.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string target = Path.GetFullPath(Path.Combine(root, entryName));
            // The comparison is ordinal, so a path that differs only in case counts as outside.
            return target.StartsWith(root, StringComparison.Ordinal);
        }

        private static void CloseFileStream(FileStream fs)
        {
            if (null != fs)
            {
                fs.Flush();
                fs.Close();
                fs.Dispose();
            }
        }

        private static string ByteArrayToString(byte[] arrInput)
        {
            int i;
            StringBuilder sOutput = new StringBuilder(arrInput.Length);
            for (i = 0; i < arrInput.Length; i++)
            {
                // X2 gives two uppercase hex digits per byte, so 10 becomes 0A.
                sOutput.Append(arrInput[i].ToString("X2"));
            }
            return sOutput.ToString();
        }
    }
}
