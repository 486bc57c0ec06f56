/*
 * Declares the download error codes and a response object holding an error code, error text and
 * byte counts, defaulting to Unknow and an unknown total.
 */
namespace Drarario
{
    public enum DownLoadErrCode
    {
        Success = 0,
        Error = 1,
        ConnectTimeOut = 2,
        TimeOut = 3,
        Abort = 4,
        Unknow = -1,
    }

    // 下载任务的结果和进度 (字节数; totalSize 为 -1 表示服务器没有给出长度)
    public class DownloadResponse
    {
        public DownLoadErrCode errCode = DownLoadErrCode.Unknow;
        public string error;
        public int size;
        public int totalSize = -1;
    }
}
