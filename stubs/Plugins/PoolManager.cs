// Stand-in for PathologicalGames PoolManager: named spawn pools that reuse despawned instances and instantiate new ones.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> _pools = new Dictionary<string, SpawnPool>();

		public int Count
		{
			get { return _pools.Count; }
		}

		public SpawnPool this[string key]
		{
			get
			{
				SpawnPool pool;
				if (!_pools.TryGetValue(key, out pool))
					throw new KeyNotFoundException("A SpawnPool with the name '" + key + "' not found.");
				return pool;
			}
		}

		// A new pool on a new object named poolName + "Pool"; the pool takes its name from it.
		public SpawnPool Create(string poolName)
		{
			GameObject owner = new GameObject(poolName + "Pool");
			return owner.AddComponent<SpawnPool>();
		}

		public bool Destroy(string poolName)
		{
			SpawnPool spawnPool;
			if (!_pools.TryGetValue(poolName, out spawnPool))
			{
				Debug.LogError("PoolManager: Unable to destroy '" + poolName + "'. Not in PoolManager");
				return false;
			}
			Object.Destroy(spawnPool.gameObject);
			_pools.Remove(poolName);
			return true;
		}

		public bool ContainsKey(string poolName)
		{
			return _pools.ContainsKey(poolName);
		}

		public bool TryGetValue(string poolName, out SpawnPool spawnPool)
		{
			return _pools.TryGetValue(poolName, out spawnPool);
		}

		internal void Add(SpawnPool spawnPool)
		{
			_pools[spawnPool.poolName] = spawnPool;
		}

		internal void Remove(SpawnPool spawnPool)
		{
			SpawnPool registered;
			if (_pools.TryGetValue(spawnPool.poolName, out registered) && registered == spawnPool)
				_pools.Remove(spawnPool.poolName);
		}
	}

	public class PrefabsDict
	{
		readonly Dictionary<string, Transform> _prefabs = new Dictionary<string, Transform>();

		public Transform this[string key]
		{
			get { return _prefabs[key]; }
		}

		public bool ContainsKey(string prefabName)
		{
			return _prefabs.ContainsKey(prefabName);
		}

		internal void Add(string prefabName, Transform prefab)
		{
			_prefabs[prefabName] = prefab;
		}
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName = "";
		public PrefabsDict prefabs = new PrefabsDict();
		public List<Transform> _spawned = new List<Transform>();

		readonly List<PrefabPool> _prefabPools = new List<PrefabPool>();
		bool _dontDestroyOnLoad;

		public bool dontDestroyOnLoad
		{
			get { return _dontDestroyOnLoad; }
			set
			{
				_dontDestroyOnLoad = value;
				if (value) DontDestroyOnLoad(gameObject);
			}
		}

		void Awake()
		{
			if (poolName == "") poolName = gameObject.name.Replace("Pool", "").Replace("(Clone)", "");
			PoolManager.Pools.Add(this);
		}

		void OnDestroy()
		{
			PoolManager.Pools.Remove(this);
		}

		public void CreatePrefabPool(PrefabPool prefabPool)
		{
			if (GetPrefabPool(prefabPool.prefab) != null) return;
			prefabPool.spawnPool = this;
			_prefabPools.Add(prefabPool);
			prefabs.Add(prefabPool.prefab.name, prefabPool.prefab);
			prefabPool.PreloadInstances();
		}

		/// <summary>
		/// A reused instance keeps the position it had when it was despawned. PoolManager's
		/// Spawn(prefab) places it at the origin with no rotation.
		/// </summary>
		public Transform Spawn(Transform prefab)
		{
			PrefabPool prefabPool = GetPrefabPool(prefab);
			if (prefabPool == null)
			{
				prefabPool = new PrefabPool(prefab);
				CreatePrefabPool(prefabPool);
			}
			Transform inst = prefabPool.SpawnInstance();
			if (inst == null) return null;
			_spawned.Add(inst);
			return inst;
		}

		// Plays the spawned source; one that does not loop goes back to the pool when it stops.
		public AudioSource Spawn(AudioSource prefab, bool loop)
		{
			Transform inst = Spawn(prefab.transform);
			if (inst == null) return null;
			AudioSource src = inst.GetComponent<AudioSource>();
			src.loop = loop;
			src.Play();
			if (!loop) StartCoroutine(ListenForAudioStop(src));
			return src;
		}

		IEnumerator ListenForAudioStop(AudioSource src)
		{
			yield return null;
			while (src.isPlaying) yield return null;
			if (IsSpawned(src.transform)) Despawn(src.transform);
		}

		public void Despawn(Transform instance)
		{
			foreach (PrefabPool prefabPool in _prefabPools)
			{
				if (prefabPool.DespawnInstance(instance))
				{
					_spawned.Remove(instance);
					return;
				}
			}
			Debug.LogError("SpawnPool " + poolName + ": " + instance.name + " has not been spawned by this pool.");
		}

		public bool IsSpawned(Transform instance)
		{
			return _spawned.Contains(instance);
		}

		PrefabPool GetPrefabPool(Transform prefab)
		{
			foreach (PrefabPool prefabPool in _prefabPools)
				if (prefabPool.prefab == prefab) return prefabPool;
			return null;
		}
	}

	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		public bool limitInstances = false;
		public int limitAmount = 100;

		internal SpawnPool spawnPool;
		readonly List<Transform> _spawned = new List<Transform>();
		readonly List<Transform> _despawned = new List<Transform>();

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}

		int totalCount
		{
			get { return _spawned.Count + _despawned.Count; }
		}

		internal void PreloadInstances()
		{
			while (totalCount < preloadAmount)
			{
				Transform inst = SpawnNew();
				if (inst == null) break;
				_spawned.Remove(inst);
				inst.gameObject.SetActive(false);
				_despawned.Add(inst);
			}
		}

		internal Transform SpawnInstance()
		{
			Transform inst;
			if (_despawned.Count == 0)
			{
				if (limitInstances && totalCount >= limitAmount) return null;
				inst = SpawnNew();
			}
			else
			{
				inst = _despawned[0];
				_despawned.RemoveAt(0);
				_spawned.Add(inst);
			}
			inst.gameObject.SetActive(true);
			return inst;
		}

		internal bool DespawnInstance(Transform instance)
		{
			if (!_spawned.Remove(instance)) return false;
			_despawned.Add(instance);
			instance.gameObject.SetActive(false);
			return true;
		}

		Transform SpawnNew()
		{
			Transform inst = (Transform)Object.Instantiate(prefab);
			inst.name = prefab.name + (totalCount + 1).ToString("#000");
			inst.parent = spawnPool.transform;
			_spawned.Add(inst);
			return inst;
		}
	}
}
