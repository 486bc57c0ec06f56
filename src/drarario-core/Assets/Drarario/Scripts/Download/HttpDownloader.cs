using System;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace Drarario
{
    #region 数据结构
    /// <summary>
    /// A single download request. Its response is replaced with a fresh DownloadResponse each time
    /// the task starts.
    /// </summary>
    public class DownloadTask
    {
        public int taskID;
        public string srcPath;
        public string savePath;
        public Action onProgress;
        public Action onSucceed;
        public Action onFailed;
        public DownloadResponse response;
    }
    #endregion

    // 一次下载一个任务: 后台线程把 srcPath (相对路径则在 Constant.ASSET_SERVER_ROOT 下) 写到 savePath,
    // 回调在帧循环里 (HttpManager 上的协程) 调用; 连接或读数据超过 HttpManager.timeOut 秒算超时
    public class HttpDownloader
    {
        /// <summary>
        /// The client-level timeout is disabled because timing is done per task by the linked token
        /// in Download.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        DownloadTask curTask;
        CancellationTokenSource stop;

        public bool IsDownloading { get; set; }

        /// <summary>
        /// Starting a task aborts any current one. The old task's Watch loop then ends without
        /// calling its callbacks.
        /// </summary>
        public void StartTask(DownloadTask task)
        {
            StopTask();
            curTask = task;
            task.response = new DownloadResponse();
            stop = new CancellationTokenSource();
            IsDownloading = true;
            // A path containing :// is used as a full URL. Any other path is joined to the server
            // root with exactly one slash.
            string url = task.srcPath.Contains("://") ? task.srcPath : Constant.ASSET_SERVER_ROOT.TrimEnd('/') + "/" + task.srcPath.TrimStart('/');
            Task job = Download(url, task.savePath, task.response, stop.Token);
            HttpManager.Instance.StartCoroutine(Watch(task, job));
        }

        public void StopTask()
        {
            if (curTask == null)
            {
                return;
            }
            // Abort is set here at once. Watch then sees that curTask has changed and calls no
            // callback.
            stop.Cancel();
            curTask.response.errCode = DownLoadErrCode.Abort;
            curTask = null;
            IsDownloading = false;
        }

        public int GetCurTaskID()
        {
            // Returns 0 when idle.
            return curTask != null ? curTask.taskID : 0;
        }

        IEnumerator Watch(DownloadTask task, Task job)
        {
            int reported = 0;
            while (curTask == task)
            {
                // Completion is sampled before the progress check, so the last bytes are reported
                // before the success or failure callback.
                bool done = job.IsCompleted;
                if (task.response.size != reported)
                {
                    reported = task.response.size;
                    if (task.onProgress != null) task.onProgress();
                }
                if (done)
                {
                    curTask = null;
                    IsDownloading = false;
                    Action callback = task.response.errCode == DownLoadErrCode.Success ? task.onSucceed : task.onFailed;
                    if (callback != null) callback();
                    yield break;
                }
                yield return null;
            }
        }

        static async Task Download(string url, string savePath, DownloadResponse res, CancellationToken token)
        {
            // Data goes to a .tmp file and is moved over savePath only after the whole body is
            // read, so savePath never holds a partial download.
            string tmp = savePath + ".tmp";
            bool connected = false;
            using (var timer = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                try
                {
                    timer.CancelAfter(TimeSpan.FromSeconds(HttpManager.timeOut));
                    using (HttpResponseMessage r = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, timer.Token))
                    {
                        connected = true;
                        r.EnsureSuccessStatusCode();
                        // Set to -1 when the server sends no Content-Length.
                        res.totalSize = (int)(r.Content.Headers.ContentLength ?? -1);
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(savePath)));
                        using (Stream src = await r.Content.ReadAsStreamAsync(timer.Token))
                        using (FileStream dst = File.Create(tmp))
                        {
                            byte[] buf = new byte[64 * 1024];
                            int n;
                            // The timer is re-armed after every chunk, so timeOut limits the gap
                            // between reads, not the total time. Example: with 10, a download that
                            // gets a chunk every 5 seconds never times out.
                            timer.CancelAfter(TimeSpan.FromSeconds(HttpManager.timeOut));
                            while ((n = await src.ReadAsync(buf, 0, buf.Length, timer.Token)) > 0)
                            {
                                dst.Write(buf, 0, n);
                                res.size += n;
                                timer.CancelAfter(TimeSpan.FromSeconds(HttpManager.timeOut));
                            }
                        }
                    }
                    File.Move(tmp, savePath, true);
                    res.errCode = DownLoadErrCode.Success;
                    return;
                }
                catch (OperationCanceledException e)
                {
                    // Caller cancellation counts as Abort. A timer expiry before the headers
                    // arrive is ConnectTimeOut, and after them it is TimeOut.
                    res.errCode = token.IsCancellationRequested ? DownLoadErrCode.Abort : connected ? DownLoadErrCode.TimeOut : DownLoadErrCode.ConnectTimeOut;
                    res.error = e.Message;
                }
                catch (Exception e)
                {
                    res.errCode = DownLoadErrCode.Error;
                    res.error = e.Message;
                }
            }
            // Only reached on failure. Removes any partial temp file.
            if (File.Exists(tmp)) File.Delete(tmp);
        }
    }
}
