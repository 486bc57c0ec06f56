using System.Collections;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace Drarario
{
    public class AppManager : MonoBehaviour
    {
        /// <summary>
        /// Resolves through GameRoot's field rather than holding its own static instance.
        /// </summary>
        public static AppManager Instance
        {
            get{
                return GameRoot.Instance.appManager;
            }
        }

        public AppManager()
        {
        }


        public void Reload(bool directInit = false)
        {

            ResManager.Instance.InitAssetBundle();
            StartCoroutine(LoadLevel(directInit));

        }

        /// <summary>
        /// The Lua engine is reset only after UIScene has finished loading. Then main:start
        /// receives directInit as a literal true or false.
        /// </summary>
        IEnumerator LoadLevel(bool directInit)
        {
            AsyncOperation operation = SceneManager.LoadSceneAsync("UIScene");

            yield return operation;

            LuaEngine.Instance.ResetEngine();
            if (directInit)
            {
                LuaEngine.Instance.LuaState.doString(@"require(""main""):start(true)");
            }
            else
            {
                LuaEngine.Instance.LuaState.doString(@"require(""main""):start(false)");
            }

        }

    }
}
