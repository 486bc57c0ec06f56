using System;
using UnityEngine;

namespace Drarario
{
    #region 数据结构
    public class DownloadTask
    {
        public int taskID;
        public string srcPath;
        public string savePath;
        public Action onProgress;
        public Action onSucceed;
        public Action onFailed;
    }
    #endregion

    public class HttpDownloader
    {
        public bool IsDownloading { get; set; }

        public void StartTask(DownloadTask task)
        {
        }

        public void StopTask()
        {
        }

        public int GetCurTaskID()
        {
            return 0;
        }
    }
}
