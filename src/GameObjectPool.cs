using UnityEngine;

/// <summary>
/// A pool of game objects whose objects go back into their pool when they are disabled. Audio
/// objects use pool number 1; the others the name of their prefab.
/// </summary>
internal sealed class GameObjectPool : ObjectPool<GameObject>
{
    const int AudioPool = 1;

    public GameObject AddRecycleOnDisableForAudio()
    {
        GameObject go = new GameObject();
        go.AddComponent<Recycler>().Set(this, AudioPool);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// A copy of the prefab that goes back into the prefab's pool when disabled; with
    /// resetOnRecycle it is also moved back to the origin then.
    /// </summary>
    public GameObject AddRecycleOnDisableForParticlesGO(GameObject prefab, bool resetOnRecycle, bool startInactive)
    {
        return AddRecycler(Object.Instantiate(prefab), prefab.name, resetOnRecycle, startInactive);
    }

    /// <summary>
    /// The object itself goes back into the pool of its name when disabled.
    /// </summary>
    public GameObject AddRecycleOnDisableForGameObject(GameObject go, bool resetOnRecycle, bool startInactive)
    {
        return AddRecycler(go, go.name, resetOnRecycle, startInactive);
    }

    GameObject AddRecycler(GameObject go, string poolName, bool resetOnRecycle, bool startInactive)
    {
        // Disabled before its recycler is added, so that only whoever holds it pools it.
        if (startInactive)
            go.SetActive(false);
        go.AddComponent<Recycler>().Set(this, poolName, resetOnRecycle);
        return go;
    }

    sealed class Recycler : MonoBehaviour
    {
        GameObjectPool _pool;
        string _poolName;
        int _poolNumber;
        bool _reset;

        public void Set(GameObjectPool pool, int poolNumber)
        {
            _pool = pool;
            _poolNumber = poolNumber;
        }

        public void Set(GameObjectPool pool, string poolName, bool reset)
        {
            _pool = pool;
            _poolName = poolName;
            _reset = reset;
        }

        void OnDisable()
        {
            if (_pool == null)
                return;
            if (_reset)
            {
                transform.position = Vector3.zero;
                transform.rotation = Quaternion.identity;
            }
            if (_poolName != null)
                _pool.Recycle(gameObject, _poolName);
            else
                _pool.Recycle(gameObject, _poolNumber);
        }
    }
}
