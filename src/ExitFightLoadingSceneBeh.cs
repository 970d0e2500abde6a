/*
 * Loading screen for returning to the main scene. It loads "Athena_Main" additively through the
 * base class and, in parallel, fills a persistent "MainAudio" spawn pool with sound prefabs, one
 * per frame, while a slider mirrors the combined percentage. Start triggers Load. Once both the
 * scene and the audio preload report done, LoadDoneCallback switches the window manager back to
 * the main scene and starts the main page background music.
 */
using System.Collections;
using PathologicalGames;
using UnityEngine;
using zillionaire.module.main;
using System.Collections.Generic;

public class ExitFightLoadingSceneBeh : AbsLoadingSceneBeh
{
    public UISlider progressBar;

    protected override string LoadSceneName
    {
        get
        {           
            return "Athena_Main";
        }
    }

    public override void Load()
    {
        base.Load();
        // Runs alongside the base scene load; its call to PreLoadDone is the second condition the
        // base class waits for.
        StartCoroutine(PreloadAudio());
        GameBeh.Instance().EnableAudio(MainModule.Instance().BGMusicSet);
    }

    void Start()
    {
        Load();
    }

    protected override void Update()
    {
        base.Update();
        // progress runs from 0 to 100, while the slider takes 0 to 1.
        progressBar.value = progress / 100f;
    }

    IEnumerator PreloadAudio()
    {
        // When any pool at all exists, the "MainAudio" pool is destroyed before the check below
        // decides whether to rebuild it.
        if (PoolManager.Pools.Count != 0)// 深圳的时候，有bug导致出现两个Audio，临时加一个检查
        {
            PoolManager.Pools.Destroy("MainAudio");
        }
        if (!PoolManager.Pools.ContainsKey("MainAudio"))  
        {
            SpawnPool audioPool = PoolManager.Pools.Create("MainAudio");

            // Keeps the pool across later scene loads, so the sounds outlive this loading object.
            audioPool.dontDestroyOnLoad = true;

            List<string> audioResList = new List<string>();

            // Each entry is a config value naming a prefab under Prefabs/Sound. There are 28 names
            // in all, and that count becomes preloadCount.
            audioResList.Add(config.Config.Instance().GetConfigStringValue("BGMMainPage"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("BGMLoginPage"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("BGMDrawItemPage"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0001"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0028"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0029"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0030"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0031"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0032"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0033"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0035"));  
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0036"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0037"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0038"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0039"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0040"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0041"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0042"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0043"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0044"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0045"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0046"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0047"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0048"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0049"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0050"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0051"));
            audioResList.Add(config.Config.Instance().GetConfigStringValue("SE0052"));

            preloadCount = audioResList.Count;

            for(int i = 0; i < audioResList.Count; i++)
            {
                CreateAudioSrcPrefabsTool(audioPool, audioResList[i]);
                // Set after each prefab, so it runs from 0 to 27 here and the preload half peaks
                // at 27/28*50 = 48. The base class raises it to preloadCount, giving the full 50,
                // once both halves are done.
                curPreloadCount = i;
                // Yielding one frame per sound lets Update redraw the progress between loads.
                yield return null;
            }
                 
            PreLoadDone();

        }

    }

    void CreateAudioSrcPrefabsTool(SpawnPool audioPool, string name)
    {
        Debug.Log("Audio Name: " + name);

        // A duplicate name is skipped so each prefab gets one PrefabPool. A missing resource is
        // only logged, and the loop still counts it toward progress.
        if(audioPool.prefabs.ContainsKey(name)) 
        {
            return;
        }
        string filename = "Prefabs/Sound/" + name;
        Transform sound_prefab = Resources.Load(filename, typeof(Transform)) as Transform;

        if(sound_prefab == null)
        {
            Debug.Log("Name: " + name + " is NULL");
            return;
        }

        PrefabPool pool = new PrefabPool(sound_prefab);
        // One instance is preloaded per sound, with no instance cap.
        pool.preloadAmount = 1;

        pool.limitInstances = false;
        pool.limitAmount = 0;

        audioPool.CreatePrefabPool(pool);       
    }

    protected override void LoadDoneCallback()
    {
        WindowManagerBeh.Instance().BackToMainScene();

        GameBeh.Instance().PlayMainBackgroundMusic(
                    config.Config.Instance().GetConfigStringValue("BGMMainPage"), true);        
    }

}
