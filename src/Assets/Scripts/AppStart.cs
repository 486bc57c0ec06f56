using System;
using System.IO;

using UnityEngine;
using UnityEngine.UI;

using Drarario;

public class AppStart : MonoBehaviour, IDrararioEventHandler
{

    public Image logo;
    public Image mask;

    public Canvas canvas;

    public Transform anounce;

    public bool loginWithToken = false;
    public string playerToken;

    const string outterJson = "abs/version.json";
    const string innerJson = "abs/version.json";

    private string cachePath;
    void Start()
    {
        cachePath = UnityEngine.Application.persistentDataPath;
        CopyInnerVersionToOutter();
        DidExtractResources();

        SDKInterface.Instance.Init();
    }



    /// <summary>
    /// The marker file named after the short app version shows that version.json was already copied
    /// for this version. If it is missing (new install or upgrade), the whole abs folder is wiped
    /// and recopied.
    /// </summary>
    public void CopyInnerVersionToOutter()
    {
        string version = PlatformUtil.getShortVersion();

        string ver_path = Path.Combine(cachePath, version);
        string dir_path = Path.Combine(cachePath, "abs");
        if (!File.Exists(ver_path))
        {
            if (Directory.Exists(dir_path))
            {
                Directory.Delete(dir_path, true);
            }
            FileUtil.CreateDir(dir_path);
            CopyFileFromStreamingAssetsToPersistentDataPath(innerJson, outterJson);
            // The marker is created only after the copy, so a copy that throws leaves no marker
            // and the copy is retried on the next start.
            FileStream fs = File.Create(ver_path);
            fs.Close();
        }
        else
        {
            // Same version but no version.json: restore that one file and keep the rest of abs.
            FileUtil.CreateDir(dir_path);
            string json_path = Path.Combine(cachePath, outterJson);
            if (!File.Exists(json_path))
            {
                CopyFileFromStreamingAssetsToPersistentDataPath(innerJson, outterJson);
            }
        }
    }

    private void CopyFileFromStreamingAssetsToPersistentDataPath(String inner, String outter)
    {
        string oldFilePath = Path.Combine(Application.streamingAssetsPath, inner);
        string newFilePath = Path.Combine(cachePath, outter);

        WWW www = new WWW(oldFilePath);
        while (!www.isDone)
        {

        }

        FileUtil.WriteFile(newFilePath, www.bytes);

    }

    void DidExtractResources()
    {
        Drarario.AppManager.Instance.Reload();
    }

    #region IDrararioEventHandler implementation

    public void OnEvent(string eventName)
    {
    }

    public void OnEvented(int type, string eventName)
    {
    }

    #endregion
}
