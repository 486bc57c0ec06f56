using System;
using System.IO;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
namespace Drarario {

    public class FileUtil {
        public static bool IsExist(String path) {
            return Directory.Exists(path) || File.Exists(path);
        }

        public static void CopyFile(String sourcePath, String destPath) {
            File.Copy(sourcePath, destPath, true);
        }

        public static void WriteFile(String file, byte[] bytes) {
            FileStream stream = new FileStream(file, FileMode.Create);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
            stream.Close();
        }

        public static String GetMD5(String path) {
            if (!IsExist(path)) return String.Empty;
            MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();
            FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 8192);
            md5Hasher.ComputeHash(file);
            file.Close();
            byte[] md5Bytes = md5Hasher.Hash;
            var strBuilder = new System.Text.StringBuilder();
            foreach (byte t in md5Bytes) {
                strBuilder.Append(string.Format("{0:x2}", t));
            }
            return strBuilder.ToString();
        }

        public static String GetFileNameWithoutExtension(string path) {
            return Path.GetFileNameWithoutExtension(path);
        }

        public static byte[] ReadFile(String file) {
            if (IsExist(file)) {
                FileStream stream = File.OpenRead(file);
                byte[] bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                stream.Close();
                return bytes;
            }
            return null;
        }

        public static String GetContent(String file) {
            return File.ReadAllText(file);
        }

        public static void WriteContent(String file, String content) {
            File.WriteAllText(file, content);
        }

        /// <summary>
        /// 获取文件大小(字节)
        /// </summary>
        public static int GetSize(String file) {
            FileInfo info = new FileInfo(file);
            return (int)info.Length;
        }

        /// <summary>
        /// 创建路径
        /// </summary>
        public static bool CreateDir(String path) {
            return !IsExist(path) ? Directory.CreateDirectory(path) != null : true;
        }


        /// <summary>
        /// 删除文件
        /// </summary>
        public static bool DelFile(String file) {
            if (IsExist(file)) {
                File.Delete(file);
            }
            return false;
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        public static void Decompress(String file, String dest) {
            ZipFile zFile = null;
            FileStream fs = null;
            try {
                String baseDir = Path.GetFullPath(String.IsNullOrEmpty(dest) ? "." : dest);
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) {
                    baseDir += Path.DirectorySeparatorChar;
                }
                fs = File.OpenRead(file);
                zFile = new ZipFile(fs);
                foreach (ZipEntry zipEntry in zFile) {
                    if(!zipEntry.IsFile) {
                        continue;
                    }
                    String entryFileName = zipEntry.Name;
                    String fullPath = Path.GetFullPath(Path.Combine(baseDir, entryFileName));
                    if (!fullPath.StartsWith(baseDir, StringComparison.Ordinal)) {
                        continue;
                    }
                    byte[] buffer = new byte[4096];
                    System.IO.Stream zipStream = zFile.GetInputStream(zipEntry);
                    String directoryName = Path.GetDirectoryName(fullPath);
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);
                    using (FileStream streamWriter = File.Create(fullPath)) {
                        StreamUtils.Copy(zipStream, streamWriter, buffer);
                        streamWriter.Close();
                    }
                    zipStream.Close();
                }
            }
            finally {
                if (zFile != null) {
                    zFile.IsStreamOwner = true;
                    zFile.Close();
                }
                if (fs != null) fs.Close();
            }
        }
    }
}
