using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps one observer per bundle name, so repeated requests for a bundle share a single download.
/// </summary>
public class LazyBundleManager : MonoBehaviour {

    public static int MaxCoroutine = 10;

    public static LazyBundleManager Instance
    {
        get
        {
            if (GameRoot.Instance == null)
                return null;
            return GameRoot.Instance.lazyBundleManager;
        }
    }

    public delegate void BundleLoadDelegate(AssetBundle ab);
    class BundleObserver
    {
        public event BundleLoadDelegate delegates;
        public string bundleName;
        public AssetBundle ab;
        public bool isDownloading;

        public void Notify()
        {
            if (delegates == null)
                return;
            delegates(ab);
        }
    }

    int curCount = 0;

    Dictionary<string, BundleObserver> map = new Dictionary<string, BundleObserver>();

    string GetPlatformUrl()
    {
        return Drarario.Constant.ASSET_SERVER_ROOT + "/assetbundles_android/raw/";
    }

    public void LoadBundle(string name, BundleLoadDelegate dele)
    {
        BundleObserver observer;
        if (!map.TryGetValue(name, out observer))
        {
            observer = new BundleObserver();
            observer.bundleName = name;
            map.Add(name, observer);
        }
        // The delegate is added before the downloading check, so a caller who arrives mid-download
        // is still notified.
        observer.delegates += dele;

        if (observer.isDownloading)
            return;

        StartCoroutine(LoadFromCacheOrDownload(observer));
        observer.isDownloading = true;
    }

    private IEnumerator LoadFromCacheOrDownload(BundleObserver observer) {

        // At most MaxCoroutine loads run at once; the rest wait one frame at a time.
        while (curCount >= MaxCoroutine)
        {
            yield return null;
        }
        curCount++;

        while (!Caching.ready)
            yield return null;

        string downUrl = System.IO.Path.Combine(GetPlatformUrl(), observer.bundleName);
        // The version is fixed at 1, so a cached copy is reused for this URL.
        var www = WWW.LoadFromCacheOrDownload(downUrl, 1);
        yield return www;
        // On error the delegates stay registered but are not called, and a later LoadBundle
        // retries.
        if (!string.IsNullOrEmpty(www.error))
        {
            Drarario.Log.W(www.error+" "+ downUrl);
            www.Dispose();
            observer.isDownloading = false;
            // The slot is freed on both paths, so waiting loads can proceed.
            curCount--;
            yield break;
        }

        // Handlers must take their assets during Notify. Unload(false) then drops the bundle but
        // keeps loaded assets, and the delegates remain for later loads.
        observer.ab = www.assetBundle;
        observer.Notify();

        www.assetBundle.Unload(false);
        www.Dispose();
        observer.isDownloading = false;
        curCount--;
    }

    public void UnRegister(string bundleName, BundleLoadDelegate dele)
    {
        if (bundleName == null)
            return;

        BundleObserver observer;
        if (!map.TryGetValue(bundleName, out observer))
            return;
        observer.delegates -= dele;
    }
}
