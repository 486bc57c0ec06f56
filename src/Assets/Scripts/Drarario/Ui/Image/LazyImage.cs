/*
 * Shows a sprite in the attached Image once its asset bundle arrives. Setting Url clears the old
 * sprite and any pending request, derives a lower-case .ab bundle name and registers
 * OnBundleLoaded with LazyBundleManager. loadingBundle holds the pending name until the callback
 * or StopLoading unregisters it, and the sprite is then loaded from the bundle under the Url as
 * given.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace Drarario
{
    // 延迟加载的图片: 设置 Url (如 "Entity/General/Small/200001.png") 后, 通过 LazyBundleManager 从 Constant.ASSET_SERVER_ROOT
    // 下载这张图的包 (每张图一个包, 名为 Url 小写并把扩展名换成 .ab, 包里的资源名就是 Url), 包到了把图放进 Image
    [RequireComponent(typeof(Image))]
    public class LazyImage : MonoBehaviour
    {
        private string url;
        private string loadingBundle;

        public Image Image
        {
            get { return GetComponent<Image>(); }
        }

        public string Url
        {
            get { return url; }
            set
            {
                // Assigning the current Url again returns early, so the sprite is kept and nothing
                // reloads.
                if (value == url)
                {
                    return;
                }
                Clear();
                url = value;
                if (string.IsNullOrEmpty(url) || LazyBundleManager.Instance == null)
                {
                    return;
                }
                // Example: "UI/Icon/A.PNG" becomes "ui/icon/a.ab"; the asset is still looked up
                // under "UI/Icon/A.PNG".
                loadingBundle = Path.ChangeExtension(url, ".ab").ToLowerInvariant();
                LazyBundleManager.Instance.LoadBundle(loadingBundle, OnBundleLoaded);
            }
        }

        public void Clear()
        {
            StopLoading();
            url = null;
            if (Image != null)
            {
                Image.sprite = null;
            }
        }

        private void StopLoading()
        {
            if (loadingBundle != null && LazyBundleManager.Instance != null)
            {
                LazyBundleManager.Instance.UnRegister(loadingBundle, OnBundleLoaded);
            }
            loadingBundle = null;
        }

        private void OnBundleLoaded(AssetBundle ab)
        {
            // Unregisters before loading, so the callback runs once and a later Clear has nothing
            // left to remove.
            StopLoading();
            Image.sprite = ab.LoadAsset<Sprite>(url);
        }

        private void OnDestroy()
        {
            StopLoading();
        }
    }
}
