/*
 * LuaSend turns a Lua table into string pairs, builds the URL, and starts the Send coroutine. Send
 * waits for a free slot, builds a GET or POST request, and polls the Fetch task each frame, so
 * callbacks run in the frame loop. Fetch runs on the shared HttpClient, folds timeouts and
 * exceptions into an Answer instead of throwing, and disposes the request on every path. The
 * running counter, the abort source and clientServerTime are shared by all requests of the
 * singleton.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using SLua;
using UnityEngine;

namespace Drarario
{
    // Lua 的 HTTP 请求: 发到 Constant.SERVER_ROOT/module/action, 参数表 (带 s_key 时加上 Str_s_key) 作为表单 (post) 或查询串;
    // 请求在后台进行, 最多同时 maxRequest 个, 回调在帧循环里 (协程) 调用.
    // 成功 (2xx) 回调应答正文; 失败回调 (HTTP 状态码, 正文), timeOut 秒内无应答为 (DownLoadErrCode.TimeOut, ...), 连不上为 (DownLoadErrCode.Error, ...)
    public class HttpManager : PersistentSingleton<HttpManager>
    {
        class Answer
        {
            public int code;
            public string text;
            public DateTimeOffset? date;
        }

        /// <summary>
        /// The client never times out on its own; each request's limit comes from the linked token
        /// in Fetch, so timeOut can change without rebuilding the client.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        public static float timeOut = 10f;
        // 服务器时间减本地时间 (秒), 取自最近一次应答的 Date
        public static int clientServerTime;
        public static string Str_s_key = string.Empty;

        public int maxRequest = 5;

        int running;
        CancellationTokenSource abort = new CancellationTokenSource();

        public void LuaSend(string module, string action, bool post, bool withKey, LuaTable args, Action<string> onSucceed, Action<int, string> onFailed)
        {
            var fields = new List<KeyValuePair<string, string>>();
            if (args != null)
            {
                foreach (LuaTable.TablePair p in args)
                {
                    // Keys and values both go through ToText; for example, a Lua number 1.5
                    // becomes "1.5" whatever the device culture.
                    fields.Add(new KeyValuePair<string, string>(ToText(p.key), ToText(p.value)));
                }
            }
            if (withKey)
            {
                fields.Add(new KeyValuePair<string, string>("s_key", Str_s_key));
            }
            // A trailing '/' on the root is trimmed first, so module "user" with action "login"
            // appends "/user/login"; a null or empty action appends only "/user".
            string url = Constant.SERVER_ROOT.TrimEnd('/') + "/" + module + (string.IsNullOrEmpty(action) ? "" : "/" + action);
            StartCoroutine(Send(url, post, fields, onSucceed, onFailed));
        }

        // 放弃所有请求 (排队的和进行中的), 不再回调
        public void AbortAll()
        {
            // Cancel reaches every Send and Fetch holding the old token. A fresh source is then
            // made so that later LuaSend calls do not start out cancelled.
            abort.Cancel();
            abort = new CancellationTokenSource();
        }

        static string ToText(object o)
        {
            if (o is bool)
            {
                return (bool)o ? "true" : "false";
            }
            return Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        IEnumerator Send(string url, bool post, List<KeyValuePair<string, string>> fields, Action<string> onSucceed, Action<int, string> onFailed)
        {
            // The token is captured once, so a later AbortAll still cancels this request even
            // though abort is replaced.
            CancellationToken token = abort.Token;
            while (running >= maxRequest && !token.IsCancellationRequested)
            {
                yield return null;
            }
            if (token.IsCancellationRequested)
            {
                yield break;
            }
            running++;
            var content = new FormUrlEncodedContent(fields);
            HttpRequestMessage req = post ? new HttpRequestMessage(HttpMethod.Post, url) { Content = content }
                : new HttpRequestMessage(HttpMethod.Get, url + (fields.Count > 0 ? "?" + content.ReadAsStringAsync().Result : ""));
            Task<Answer> task = Fetch(req, token);
            while (!task.IsCompleted)
            {
                yield return null;
            }
            running--;
            Answer a = task.Result;
            // This check comes after running-- so an aborted request still frees its slot; only
            // the callbacks are skipped.
            if (token.IsCancellationRequested)
            {
                yield break;
            }
            if (a.date.HasValue)
            {
                // Stores server Date minus local now, rounded to whole seconds; for example, a
                // Date 3.4 s ahead stores 3. HTTP error replies that carry a Date update it too.
                clientServerTime = (int)Math.Round((a.date.Value - DateTimeOffset.UtcNow).TotalSeconds);
            }
            // TimeOut and Error answers use codes 3 and 1, which fall outside 200–299 and go to
            // onFailed like HTTP errors.
            if (a.code >= 200 && a.code < 300)
            {
                if (onSucceed != null) onSucceed(a.text);
            }
            else if (onFailed != null)
            {
                onFailed(a.code, a.text);
            }
        }

        static async Task<Answer> Fetch(HttpRequestMessage req, CancellationToken token)
        {
            using (var timer = CancellationTokenSource.CreateLinkedTokenSource(token))
            {
                // The linked source fires on either AbortAll or the timeOut deadline. Both surface
                // as OperationCanceledException and yield the TimeOut answer; Send then drops the
                // aborted ones by checking its own token.
                timer.CancelAfter(TimeSpan.FromSeconds(timeOut));
                try
                {
                    using (HttpResponseMessage r = await client.SendAsync(req, timer.Token))
                    {
                        string text = await r.Content.ReadAsStringAsync(timer.Token);
                        return new Answer { code = (int)r.StatusCode, text = text.Length > 0 ? text : r.ReasonPhrase, date = r.Headers.Date };
                    }
                }
                catch (OperationCanceledException)
                {
                    return new Answer { code = (int)DownLoadErrCode.TimeOut, text = "no answer within " + timeOut + "s: " + req.RequestUri };
                }
                catch (Exception e)
                {
                    return new Answer { code = (int)DownLoadErrCode.Error, text = e.Message };
                }
                finally
                {
                    req.Dispose();
                }
            }
        }
    }
}
