/*
 * Keeps reusable GameObjects for each EPoolType. A Pool maps a resource name to a loaded prefab,
 * each prefab to its list of inactive copies, and each live copy back to its prefab. LoadPrefab
 * caches prefabs from ResManager, Spawn takes from the free list or instantiates, and Despawn uses
 * the spawned map to find which list an object goes back to. As a result, only objects that came
 * from Spawn with the same pool type are recycled. Delayed despawns run as coroutines on a hidden,
 * persistent holder created on first use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public enum EPoolType
{
    UI = 0,
    Role = 1,
    Effect = 2,
}

/**
 * 对象池: Spawn 优先取回收过的同一 prefab 的对象, 没有再 Instantiate; Despawn 隐藏并回收; 每种 EPoolType 一个池
 **/
public class PoolUtils
{
    class Pool
    {
        public readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        public readonly Dictionary<GameObject, List<GameObject>> free = new Dictionary<GameObject, List<GameObject>>();
        public readonly Dictionary<GameObject, GameObject> spawned = new Dictionary<GameObject, GameObject>();
    }

    class Timer : MonoBehaviour { }

    static readonly Dictionary<EPoolType, Pool> pools = new Dictionary<EPoolType, Pool>();
    static Timer timer;

    static Pool GetPool(EPoolType type)
    {
        Pool pool;
        if (!pools.TryGetValue(type, out pool))
        {
            pool = new Pool();
            pools[type] = pool;
        }
        return pool;
    }

    public static GameObject LoadPrefab(string name, EPoolType type)
    {
        Pool pool = GetPool(type);
        GameObject prefab;
        // Unity's == reports a destroyed prefab as null, so such a cached entry is reloaded
        // instead of returned.
        if (!pool.prefabs.TryGetValue(name, out prefab) || prefab == null)
        {
            prefab = Drarario.ResManager.Instance.Load<GameObject>(name);
            if (prefab == null)
            {
                Debug.LogWarning("PoolUtils: no prefab " + name);
                return null;
            }
            pool.prefabs[name] = prefab;
        }
        return prefab;
    }

    public static GameObject Spawn(string name, EPoolType type)
    {
        GameObject prefab = LoadPrefab(name, type);
        return prefab == null ? null : Spawn(prefab, type);
    }

    public static GameObject Spawn(GameObject prefab, EPoolType type)
    {
        Pool pool = GetPool(type);
        List<GameObject> list;
        if (!pool.free.TryGetValue(prefab, out list))
        {
            list = new List<GameObject>();
            pool.free[prefab] = list;
        }
        // Copies destroyed outside the pool stay in the list as dead references; removing them
        // first stops Spawn from returning one.
        list.RemoveAll(o => o == null);
        GameObject go;
        if (list.Count > 0)
        {
            // Taking the last entry avoids shifting the list, so the most recently despawned copy
            // is reused first.
            go = list[list.Count - 1];
            list.RemoveAt(list.Count - 1);
        }
        else
        {
            go = Object.Instantiate(prefab);
        }
        // This mapping is how Despawn later finds the object's prefab, and through it the free
        // list.
        pool.spawned[go] = prefab;
        go.SetActive(true);
        return go;
    }

    public static void Despawn(GameObject go, EPoolType type)
    {
        Pool pool = GetPool(type);
        GameObject prefab;
        // ReferenceEquals rejects a real null before the lookup. An object Unity has already
        // destroyed still passes and is found, so its spawned entry is cleared below.
        if (ReferenceEquals(go, null) || !pool.spawned.TryGetValue(go, out prefab))
        {
            return;
        }
        pool.spawned.Remove(go);
        //在池外被销毁的对象不再回收
        if (go == null)
        {
            return;
        }
        go.SetActive(false);
        // free[prefab] exists because Spawn created it before the object entered spawned.
        pool.free[prefab].Add(go);
    }

    public static void Despawn(GameObject go, float delay, EPoolType type)
    {
        if (timer == null)
        {
            GameObject holder = new GameObject("PoolUtils");
            Object.DontDestroyOnLoad(holder);
            timer = holder.AddComponent<Timer>();
        }
        timer.StartCoroutine(DespawnLater(go, delay, type));
    }

    static IEnumerator DespawnLater(GameObject go, float delay, EPoolType type)
    {
        yield return new WaitForSeconds(delay);
        Despawn(go, type);
    }

    public static void DespawnAll()
    {
        foreach (KeyValuePair<EPoolType, Pool> kv in pools)
        {
            // The keys are copied first because Despawn removes entries from spawned while the
            // loop runs; the copy in Destroy is made for the same reason.
            foreach (GameObject go in new List<GameObject>(kv.Value.spawned.Keys))
            {
                Despawn(go, kv.Key);
            }
        }
    }

    //销毁 name 对应 prefab 的所有对象, 并忘掉这个 prefab
    public static bool Destroy(string name, EPoolType type)
    {
        Pool pool = GetPool(type);
        GameObject prefab;
        if (!pool.prefabs.TryGetValue(name, out prefab))
        {
            return false;
        }
        pool.prefabs.Remove(name);
        foreach (KeyValuePair<GameObject, GameObject> kv in new List<KeyValuePair<GameObject, GameObject>>(pool.spawned))
        {
            if (kv.Value == prefab)
            {
                pool.spawned.Remove(kv.Key);
                Object.Destroy(kv.Key);
            }
        }
        List<GameObject> list;
        if (pool.free.TryGetValue(prefab, out list))
        {
            list.ForEach(Object.Destroy);
            pool.free.Remove(prefab);
        }
        return true;
    }
}
