/*
 * Loads asset bundles out of one zip archive on the device, finding them through a resource
 * database read from a Thrift JSON file. Load must run first, to fill resDB and open zf. The
 * LoadAssetBundle coroutine loads a resource's dependencies before the resource itself and caches
 * each bundle in abRefDict by resource ID, where GetAssetBundle reads it. The unload methods
 * release bundles and drop their entries, and Unload or OnDestroy closes the archive.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;
using ICSharpCode.SharpZipLib.Zip;

public class AssetBundleManager : MonoBehaviour
{
	/// <summary>
	/// Prefix for hero IDs; model "h01" gives "Assets/Resource/Hero/h01.prefab".
	/// </summary>
	public static readonly string HeroAssetBundlePath = "Assets/Resource/Hero/";
	public static readonly string DiceAssetBundlePath = "Assets/Resource/Dice/";
	
	public static readonly string AssetBundleExt = ".unity";
	public static readonly string ModelExt = ".prefab";
	
	private ResourceDatabase resDB = null;
	private ZipFile zf = null;
	
	// key: resID, value: AB and Resource 
	private Dictionary<string, AssetBundleRef> abRefDict = new Dictionary<string, AssetBundleRef>();
	
	/// <summary>
	/// Never loads anything: the ID must already be in abRefDict from a LoadAssetBundle coroutine
	/// that has finished.
	/// </summary>
	public UnityEngine.AssetBundle GetAssetBundle(string resID)
	{
		Debug.Log("ResID: " + resID);
		AssetBundleRef abRef = null;
		LogModule.LogAssert(abRefDict.TryGetValue(resID, out abRef), "No Found AssetBundle ID: " + resID);
		LogModule.LogAssert(abRef.assetBundle.mainAsset != null, "AssetBundle Reference MainAsset is NULL");
		return abRef.assetBundle;
	}
	
	public UnityEngine.AssetBundle GetHeroAssetBundle(string heroModelID)
	{
		StringBuilder sb = new StringBuilder(HeroAssetBundlePath);
		sb.Append(heroModelID);
		sb.Append(ModelExt);
		return GetAssetBundle(sb.ToString());
	}
	
	public UnityEngine.AssetBundle GetDiceAssetBundle(string diceModelID)
	{
		StringBuilder sb = new StringBuilder(DiceAssetBundlePath);
		sb.Append(diceModelID);
		sb.Append(ModelExt);
		return GetAssetBundle(sb.ToString());
	}
	
	/// <summary>
	/// Run this through StartCoroutine. An ID that is already cached just yields one frame.
	/// Otherwise the cache entry is written only after the bundle has been created.
	/// </summary>
	public IEnumerator LoadAssetBundle(string resID)
	{
		// abRefDict club in resID
		if(abRefDict.ContainsKey(resID))
		{
			yield return null;
		}
		else
		{
			Resource res = null;
			LogModule.LogAssert(resDB.ResDict.TryGetValue(resID, out res), "No Resource ID: " + resID);
			// 优先加载依赖
			if(res.__isset.dependenceResIDList)
			{
				// Each dependency is awaited in order and recursively, so if A needs B and B needs
				// C, the bundles are created C, then B, then A.
				for(int i = 0; i < res.DependenceResIDList.Count; i++)
				{
					string dependency = res.DependenceResIDList[i];
					yield return StartCoroutine(LoadAssetBundle(dependency));
				}
			}
			
			// 加载自己
			ZipEntry entry = zf.GetEntry(res.ZipPath);
			Stream stream = zf.GetInputStream(entry);
			// ZipEntry.Size is the uncompressed length. Read may return fewer bytes than asked, so
			// the loop keeps reading until the buffer is full or the stream reports no more data.
			byte[] bytes = new byte[entry.Size];
			int readTotal = 0;
			while(readTotal < bytes.Length)
			{
				int readCount = stream.Read(bytes, readTotal, bytes.Length - readTotal);
				if(readCount <= 0)
				{
					break;
				}
				readTotal += readCount;
			}
			AssetBundleCreateRequest abReq = AssetBundle.CreateFromMemory(bytes);
			yield return abReq;	
			
			AssetBundleRef abRef = new AssetBundleRef(abReq.assetBundle, res);
			abRefDict[resID] = abRef;
		}
	}
	
	public IEnumerator LoadHeroAssetBundle(string heroModelID)
	{
		LogModule.LogAssert(!string.IsNullOrEmpty(heroModelID), "Hero Model ID is NULL");
		
		StringBuilder sb = new StringBuilder(HeroAssetBundlePath);
		sb.Append(heroModelID);
		sb.Append(ModelExt);
		yield return StartCoroutine(LoadAssetBundle(sb.ToString()));
	}
	
	public IEnumerator LoadDiceAssetBundle(string diceModelID)
	{
		LogModule.LogAssert(!string.IsNullOrEmpty(diceModelID), "Dice Model ID is NULL");
		
		StringBuilder sb = new StringBuilder(DiceAssetBundlePath);
		sb.Append(diceModelID);
		sb.Append(ModelExt);
		yield return StartCoroutine(LoadAssetBundle(sb.ToString()));
	}
	
	/// <summary>
	/// Unknown IDs are ignored. With allObjs true, Unity also destroys objects already loaded from
	/// the bundle. After removal, GetAssetBundle fails for this ID and LoadAssetBundle loads it
	/// again.
	/// </summary>
	public void UnloadAssetBundle(string resID, bool allObjs = false)
	{
		AssetBundleRef abRef = null;
		if(!abRefDict.TryGetValue(resID, out abRef))
		{
			return;
		}
		abRef.assetBundle.Unload(allObjs);
		abRef.assetBundle = null;
		abRefDict.Remove(resID);
	}
	
	public void UnloadHeroAssetBundle(string heroModelID, bool allObjs = false)
	{
		StringBuilder sb = new StringBuilder(HeroAssetBundlePath);
		sb.Append(heroModelID);
		sb.Append(ModelExt);
		UnloadAssetBundle(sb.ToString(), allObjs);
	}
	
	public void UnloadDiceAssetBundle(string diceModelID, bool allObjs = false)
	{
		StringBuilder sb = new StringBuilder(DiceAssetBundlePath);
		sb.Append(diceModelID);
		sb.Append(ModelExt);
		UnloadAssetBundle(sb.ToString(), allObjs);
	}
	
	public void UnloadAllAssetBundle()
	{
		// The keys are copied because UnloadAssetBundle removes entries, and changing a Dictionary
		// while enumerating its Keys throws.
		List<string> keys = new List<string>(abRefDict.Keys);
		for(int i = 0; i < keys.Count; i++)
		{
			string resID = keys[i];
			UnloadAssetBundle(resID, true);
		}
	}
	
	public void Load()
	{
		// Load Res DB
		resDB = new ResourceDatabase();
		using(FileStream stream = File.OpenRead(
			Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ResourceDBName)))
		{
			TProtocol p = new TJSONProtocol(
				new TStreamTransport(stream, null));
			resDB.Read(p);
		}
        // The archive stays open so later LoadAssetBundle calls can read entries from it.
        zf = new ZipFile(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.AssetBundleName));
    }
	
	public void Unload()
	{
		UnloadAllAssetBundle();
		if(zf != null)
		{
			zf.IsStreamOwner = true;
			zf.Close();
		}
	}
	
	/// <summary>
	/// Every '/' and every '.' is replaced, then ".unity" is added:
	/// "Assets/Resource/Hero/h01.prefab" becomes "Assets_Resource_Hero_h01-prefab.unity".
	/// </summary>
	public static string GetAssetBundleName(string resPath)
	{
		string tResName = resPath.Replace('/', '_');
		string fileName = tResName.Replace('.', '-') + AssetBundleExt; // Use - for .unity in AssetBundleBuilder
		return fileName;
	}
	
	public Resource GetResource(string resID)
	{
		Resource res = null;
		LogModule.LogAssert(resDB.ResDict.TryGetValue(resID, out res), "No Resource: " + resID);
		return res;
	}
	
	void Awake()
	{
		// Each Awake overwrites the instance, so the last component to wake wins; Instance()
		// returns null before any Awake and after OnDestroy.
		instance = this;
	}
	
	void OnDestroy()
	{
		if(zf != null)
		{
			zf.IsStreamOwner = true; // makes close also shut the underlying stream
			zf.Close(); // ensure we release resources
		}
		instance = null;
	}
	
	private static AssetBundleManager instance;
	public static AssetBundleManager Instance()
	{
		return instance;
	}
}

public class AssetBundleRef
{
	public AssetBundle assetBundle;
	public Resource resource;
	
	public AssetBundleRef(AssetBundle ab, Resource res)
	{
		this.assetBundle = ab;
		this.resource = res;
	}
}
