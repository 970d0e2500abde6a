/*
 * Brings device resources up to date with the server, then loads config, audio and the main scene.
 * Start copies the packaged version file, resource list and asset zip to device storage if no
 * device version file exists, then checks server state and runs UpdateResourceCoroutine. That
 * coroutine takes the newer of the package and device versions and compares it with the server's.
 * It then loads config, stops, or patches an in-memory copy of the device zip and rewrites the
 * three device files. LoadConfig's callback then calls Load, which starts audio pooling and the
 * base scene load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using zillionaire.module.main;
using config;
using icemoon.iceloader;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using SimpleJSON;
using PathologicalGames;
using protocol;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

public class MainLoadingSceneBeh : AbsLoadingSceneBeh
{
    /// <summary>
    /// Result of CompareServerRes; UpdateResourceCoroutine switches on it to choose between loading
    /// config, stopping, or downloading resources.
    /// </summary>
    public enum CheckVersionResult
    {
        NetError,
        Lastest,
        ClientOutOfDate,
        ResOutOfDate
    }

    /// <summary>
    /// Shown whenever a request or download fails; its retry button calls UpdateResource again,
    /// which restarts the whole version check.
    /// </summary>
    public UpdateResErrorPanelBeh errorPanel;

    public UISlider progressBar;

    /// <summary>
    /// Status image whose sprite name is swapped at each stage: version check, download and
    /// loading.
    /// </summary>
    public UISprite sprite;

    protected override string LoadSceneName
    {
        get
        {
            return "Athena_Main";
        }
    }

    /// <summary>
    /// Reached from OnConfigLoadDoneDele after config has loaded, which PreloadAudio depends on
    /// because every sound name is read from config. Starts the base scene load and the audio pool
    /// build, and applies the saved music setting.
    /// </summary>
    public override void Load()
    {
        base.Load();
        StartCoroutine(PreloadAudio());
        GameBeh.Instance().EnableAudio(MainModule.Instance().BGMusicSet);
    }

    private void Start()
    {
        // A missing device version file is treated as a fresh install, so the packaged files are
        // copied to device storage before any version or resource list is read.
        if (!File.Exists(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ClientVersionName)))
        {
            CopyResourceToDevice();
        }

        // The asset bundle manager is added to the shared game object only once; LoadConfig calls
        // its Instance() and needs it to exist.
        if (AssetBundleManager.Instance() == null)
        {
            GameBeh.Instance().gameObject.AddComponent<AssetBundleManager>();
        }

        StartCoroutine(RequestServerState());
    }

    protected override void Update()
    {
        base.Update();
        // Scales progress by 1/100 for the slider's 0 to 1 range; for example, 45 shows as 0.45.
        progressBar.value = (float)progress / 100f;
    }

    /// <summary>
    /// Queries server state while a loading indicator is shown. A failed request shows the error
    /// panel and a non-OK status shows the server's message. In every case UpdateResource still
    /// runs afterwards.
    /// </summary>
    private IEnumerator RequestServerState()
    {
        CommonNotificationBeh.Instance().ShowLoading();
        WWW www = new WWW(GameBeh.Instance().RequestServerStateURL);
        yield return www;
        CommonNotificationBeh.Instance().CloseLoading();

        if (!string.IsNullOrEmpty(www.error))
        {
            errorPanel.Show();
        }
        else
        {
            // The body is percent-encoded UTF-8 JSON, so the bytes are decoded to text, unescaped,
            // then parsed; the string that is logged is the raw, still-escaped text.
            string responseStr = Encoding.UTF8.GetString(www.bytes);
            string responseUTF8 = Uri.UnescapeDataString(responseStr);
            JSONNode resJsonData = JSON.Parse(responseUTF8);

            string result = (string)resJsonData["status"];
            if (result != GameBeh.ServerStatusOK)
            {
                CommonNotificationBeh.Instance().ShowServerState((string)resJsonData["message"]);
                Debug.Log(responseStr);
            }
        }

        UpdateResource();
    }

    public void UpdateResource()
    {
        StartCoroutine(UpdateResourceCoroutine());
    }

    /// <summary>
    /// Chooses the newest local version, then, if checkResUpdate is set, fetches the server version
    /// and branches on CompareServerRes. The bare yields spread the file reads over several frames.
    /// </summary>
    public IEnumerator UpdateResourceCoroutine()
    {
        sprite.SetSpriteNameAndMakePixelPerfect("Login_World_JianChaBanBen");
        ClientVersion pkgCV = GetPkgCV();
        yield return null;
        ClientVersion deviceCV = GetDeviceCV();
        yield return null;
        ClientVersion maxCV = CalculateMaxClientVersion(pkgCV, deviceCV);
        // Recorded before any network work, so curClientVersion holds the local version even if
        // the server check is skipped or fails.
        ResourceModule.Instance().curClientVersion = maxCV;
        yield return null;
        if (GameBeh.Instance().checkResUpdate)
        {
            WWW www = new WWW(ResourceModule.ServerClientVersionURL);
            yield return www;
            // Filled from the server's Thrift JSON; after a full update, this same object is
            // written as the device version file.
            ClientVersion serverCV = new ClientVersion();
            if (!string.IsNullOrEmpty(www.error))
            {
                errorPanel.Show();
            }
            else
            {
                using (MemoryStream serverCVMS = new MemoryStream(www.bytes))
                {
                    TProtocol tp = new TJSONProtocol(new TStreamTransport(serverCVMS, null));
                    serverCV.Read(tp);
                }

                CheckVersionResult result = CompareServerRes(maxCV, serverCV);
                switch (result)
                {
                    case CheckVersionResult.NetError:
                        {
                            errorPanel.Show();
                            break;
                        }
                    case CheckVersionResult.Lastest:
                        {
                            StartCoroutine(LoadConfig());
                            break;
                        }
                    case CheckVersionResult.ClientOutOfDate:
                        {
                            // The flow ends here with this message; no config or scene load is
                            // started.
                            loadingLabel.text = "版本太旧，需要重新下载客户端！";
                            break;
                        }
                    case CheckVersionResult.ResOutOfDate:
                        {
                            // Server resource list, compared entry by entry with the device's list
                            // to find what changed.
                            www = new WWW(ResourceModule.ServerResourceListURL);
                            yield return www;
                            ResourceDatabase serverResList = new ResourceDatabase();
                            if (!string.IsNullOrEmpty(www.error))
                            {
                                errorPanel.Show();
                            }
                            else
                            {
                                using (MemoryStream serverResListMS = new MemoryStream(www.bytes))
                                {
                                    TProtocol tp = new TJSONProtocol(new TStreamTransport(serverResListMS, null));
                                    serverResList.Read(tp);
                                }

                                ResourceDatabase clientResList = new ResourceDatabase();
                                // The device list read here was written either by
                                // CopyResourceToDevice or by an earlier successful update.
                                using (FileStream clientResListFS = File.OpenRead(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ResourceDBName)))
                                {
                                    TProtocol tp = new TJSONProtocol(new TStreamTransport(clientResListFS, null));
                                    clientResList.Read(tp);
                                }
                                yield return null;
                                byte[] buffer = new byte[4096];
                                // The whole device zip is copied into memory and patched there, so
                                // the file on disk is replaced only after every download has
                                // succeeded; a failed download leaves it untouched.
                                MemoryStream deviceResMS = new MemoryStream();
                                using (FileStream deviceZIPFS = File.OpenRead(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.AssetBundleName)))
                                {
                                    StreamUtils.Copy(deviceZIPFS, deviceResMS, buffer);
                                }
                                // Holds new entries and entries whose MD5 differs from the device
                                // copy.
                                List<Resource> needDownloadResList = GetNeedDownloadResList(serverResList, clientResList);
                                sprite.SetSpriteNameAndMakePixelPerfect("Login_Word_GengXin");
                                yield return null;
                                // Declared outside the loop so the check after it can tell a
                                // completed loop from a break on error.
                                int i = 0;
                                for (i = 0; i < needDownloadResList.Count; i++)
                                {
                                    Resource newResItem = needDownloadResList[i];
                                    string resURL = ResourceModule.ServerResourceURL + "/" + newResItem.ZipPath;
                                    www = new WWW(resURL);
                                    yield return www;
                                    LogModule.Log(newResItem.AssetPath + " Done!");
                                    // The first failed download stops the loop; nothing is written
                                    // and config is not loaded, which leaves recovery to the error
                                    // panel's retry.
                                    if (!string.IsNullOrEmpty(www.error))
                                    {
                                        errorPanel.Show();
                                        break;
                                    }
                                    using (MemoryStream newResMS = new MemoryStream(www.bytes))
                                    {
                                        // Adds or replaces the entry named by ZipPath in the
                                        // in-memory zip; the stream is rewound afterwards so the
                                        // next patch reads it from the start.
                                        UpdateZipInMemory(deviceResMS, newResMS, newResItem.ZipPath);
                                        // Updates the in-memory resource list to match; the list
                                        // is written to disk only after the loop, together with
                                        // the zip.
                                        if (clientResList.ResDict.ContainsKey(newResItem.ResID))
                                        {
                                            clientResList.ResDict.Remove(newResItem.ResID);
                                        }
                                        clientResList.ResDict[newResItem.AssetPath] = newResItem;
                                    }
                                }
                                // True only if the loop ran to the end, including the case where
                                // nothing needed downloading.
                                if (i == needDownloadResList.Count)
                                {
                                    // Needed when nothing was downloaded, because the initial copy
                                    // left the stream at its end; otherwise UpdateZipInMemory has
                                    // already rewound it.
                                    deviceResMS.Seek(0, SeekOrigin.Begin);
                                    try
                                    {
                                        // Writes the zip, then the resource list, and the version
                                        // file last. If an earlier write throws, the device keeps
                                        // its old version number, and the next start sees the
                                        // resources as out of date again.
                                        using (FileStream newDeviceResFS = File.Create(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.AssetBundleName)))
                                        {
                                            StreamUtils.Copy(deviceResMS, newDeviceResFS, buffer);
                                        }

                                        using (FileStream deviceResFS = File.Create(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ResourceDBName)))
                                        {
                                            TProtocol tp = new TJSONProtocol(new TStreamTransport(null, deviceResFS));
                                            clientResList.Write(tp);
                                        }

                                        using (FileStream deviceCVFS = File.Create(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ClientVersionName)))
                                        {
                                            TProtocol tp = new TJSONProtocol(new TStreamTransport(null, deviceCVFS));
                                            serverCV.Write(tp);
                                        }
                                        ResourceModule.Instance().curClientVersion = serverCV;
                                    }
                                    catch (Exception e)
                                    {
                                        LogModule.LogException(e.Message, e.StackTrace);
                                    }
                                    yield return StartCoroutine(LoadConfig());
                                }
                            }
                            break;
                        }
                    default:
                        {
                            LogModule.LogException("Check Resoult Exception: " + result, null);
                            break;
                        }
                }
            }
        }
        else
        {
            StartCoroutine(LoadConfig());
        }
    }

    /// <summary>
    /// Reads the packaged version. On Android the package path is a zip archive and the version
    /// file is an entry under APKRelativePath; a missing archive yields version 0.0.0. On other
    /// platforms the package path is a directory and the file is read directly.
    /// </summary>
    private ClientVersion GetPkgCV()
    {
        string pkgResPath = ResourceModule.PackageResPath;
        ClientVersion pkgCV = new ClientVersion();
        if (Application.platform == RuntimePlatform.Android)
        {
            if (!File.Exists(pkgResPath))
            {
                pkgCV = CreateMinimunCV();
            }
            else
            {
                ZipFile zipFile = new ZipFile(pkgResPath);
                ZipEntry ze = zipFile.GetEntry(Path.Combine(ResourceModule.APKRelativePath, ResourceModule.ClientVersionName));
                using (Stream zipInputStream = zipFile.GetInputStream(ze))
                {
                    TProtocol tp = new TJSONProtocol(new TStreamTransport(zipInputStream, null));
                    pkgCV.Read(tp);
                }
                // Makes Close release the archive's underlying file as well.
                zipFile.IsStreamOwner = true;
                zipFile.Close();
            }
        }
        else
        {
            using (FileStream pkgCVFS = File.OpenRead(Path.Combine(pkgResPath, ResourceModule.ClientVersionName)))
            {
                TProtocol tp = new TJSONProtocol(new TStreamTransport(pkgCVFS, null));
                pkgCV.Read(tp);
            }
        }
        return pkgCV;
    }

    /// <summary>
    /// A missing or unreadable device version falls back to 0.0.0, so CalculateMaxClientVersion
    /// then prefers any higher packaged version and recopies the packaged files.
    /// </summary>
    private ClientVersion GetDeviceCV()
    {
        ClientVersion deviceCV = null;
        string versionPath = Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ClientVersionName);
        if (!File.Exists(versionPath))
        {
            deviceCV = CreateMinimunCV();
        }
        else
        {
            try
            {
                deviceCV = new ClientVersion();
                using (FileStream deviceCVFS = File.OpenRead(versionPath))
                {
                    TProtocol tp = new TJSONProtocol(new TStreamTransport(deviceCVFS, null));
                    deviceCV.Read(tp);
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.Message);
                deviceCV = CreateMinimunCV();
            }
        }
        return deviceCV;
    }

    /// <summary>
    /// Version 0.0.0, used when no version can be read; it is below every version with a non-zero
    /// component.
    /// </summary>
    private ClientVersion CreateMinimunCV()
    {
        ClientVersion minimunCV = new ClientVersion() { PrimaryVersion = 0, SecondaryVersion = 0, ResourceVersion = 0 };
        return minimunCV;
    }

    /// <summary>
    /// Overwrites the device's version file, resource list and asset zip with the packaged copies.
    /// On Android each file is streamed out of the package zip; elsewhere the files are copied
    /// directly. An exception is logged and stops the remaining copies, so the device set can end
    /// up partly replaced.
    /// </summary>
    private void CopyResourceToDevice()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            ZipFile zipFile = null;
            try
            {
                byte[] buffer = new byte[4096];
                zipFile = new ZipFile(ResourceModule.PackageResPath);
                ZipEntry ze = zipFile.GetEntry(Path.Combine(ResourceModule.APKRelativePath, ResourceModule.ClientVersionName));
                Stream zipInputStream = zipFile.GetInputStream(ze);
                using (FileStream deviceCVFS = File.Create(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ClientVersionName)))
                {
                    StreamUtils.Copy(zipInputStream, deviceCVFS, buffer);
                }
                ze = zipFile.GetEntry(Path.Combine(ResourceModule.APKRelativePath, ResourceModule.ResourceDBName));
                zipInputStream = zipFile.GetInputStream(ze);
                using (FileStream deviceResFS = File.Create(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ResourceDBName)))
                {
                    StreamUtils.Copy(zipInputStream, deviceResFS, buffer);
                }
                ze = zipFile.GetEntry(Path.Combine(ResourceModule.APKRelativePath, ResourceModule.AssetBundleName));
                zipInputStream = zipFile.GetInputStream(ze);
                using (FileStream deviceZIPFS = File.Create(Path.Combine(ResourceModule.DeviceResPath, ResourceModule.AssetBundleName)))
                {
                    StreamUtils.Copy(zipInputStream, deviceZIPFS, buffer);
                }
            }
            catch (Exception ex)
            {
                LogModule.LogException(ex.Message, ex.StackTrace);
            }
            finally
            {
                if (zipFile != null)
                {
                    zipFile.IsStreamOwner = true;
                    zipFile.Close();
                }
            }
        }
        else
        {
            try
            {
                File.Copy(Path.Combine(ResourceModule.PackageResPath, ResourceModule.AssetBundleName), Path.Combine(ResourceModule.DeviceResPath, ResourceModule.AssetBundleName), true);
                File.Copy(Path.Combine(ResourceModule.PackageResPath, ResourceModule.ResourceDBName), Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ResourceDBName), true);
                File.Copy(Path.Combine(ResourceModule.PackageResPath, ResourceModule.ClientVersionName), Path.Combine(ResourceModule.DeviceResPath, ResourceModule.ClientVersionName), true);
            }
            catch (Exception ex)
            {
                LogModule.LogException(ex.Message, ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// Equal versions keep the package object. Otherwise the newer one wins, and if that is the
    /// package, the device files are overwritten from it. For example, package 1.2.0 with device
    /// 1.1.9 chooses the package and copies it over, while package 1.2.0 with device 1.2.3 keeps
    /// the device files.
    /// </summary>
    private ClientVersion CalculateMaxClientVersion(ClientVersion pkgCV, ClientVersion deviceCV)
    {
        ClientVersion maxCV = null;
        if (CompareClientVersion(pkgCV, deviceCV))
        {
            maxCV = pkgCV;
        }
        else
        {
            maxCV = GetMaxClientVersion(pkgCV, deviceCV);
            if (CompareClientVersion(maxCV, pkgCV))
            {
                CopyResourceToDevice();
            }
        }
        return maxCV;
    }

    private bool CompareClientVersion(ClientVersion cv1, ClientVersion cv2)
    {
        bool flag = cv1.PrimaryVersion == cv2.PrimaryVersion && cv1.SecondaryVersion == cv2.SecondaryVersion && cv1.ResourceVersion == cv2.ResourceVersion;
        return flag;
    }

    /// <summary>
    /// Compares primary, then secondary, then resource version; a full tie returns deviceCV.
    /// </summary>
    private ClientVersion GetMaxClientVersion(ClientVersion pkgCV, ClientVersion deviceCV)
    {
        ClientVersion maxCV = null;
        if (pkgCV.PrimaryVersion > deviceCV.PrimaryVersion)
        {
            maxCV = pkgCV;
        }
        else if (pkgCV.PrimaryVersion < deviceCV.PrimaryVersion)
        {
            maxCV = deviceCV;
        }
        else if (pkgCV.SecondaryVersion > deviceCV.SecondaryVersion)
        {
            maxCV = pkgCV;
        }
        else if (pkgCV.SecondaryVersion < deviceCV.SecondaryVersion)
        {
            maxCV = deviceCV;
        }
        else if (pkgCV.ResourceVersion > deviceCV.ResourceVersion)
        {
            maxCV = pkgCV;
        }
        else
        {
            maxCV = deviceCV;
        }
        return maxCV;
    }

    /// <summary>
    /// A primary or secondary number lower than the server's means the client must be replaced;
    /// otherwise only the resource number decides. For example, local 1.2.5 against server 1.2.7
    /// gives ResOutOfDate, and local 1.2.7 or 1.2.9 against it gives Lastest.
    /// </summary>
    private CheckVersionResult CompareServerRes(ClientVersion maxCV, ClientVersion serverCV)
    {
        if (maxCV.PrimaryVersion < serverCV.PrimaryVersion || maxCV.SecondaryVersion < serverCV.SecondaryVersion)
        {
            return CheckVersionResult.ClientOutOfDate;
        }
        else if (maxCV.ResourceVersion >= serverCV.ResourceVersion)
        {
            return CheckVersionResult.Lastest;
        }
        else
        {
            return CheckVersionResult.ResOutOfDate;
        }
    }

    /// <summary>
    /// Selects server entries that are missing on the device or have a different MD5; entries found
    /// only on the device are not touched. For example, server {a:m1, b:m2} and device {a:m1, b:m9,
    /// c:m3} give [b].
    /// </summary>
    private List<Resource> GetNeedDownloadResList(ResourceDatabase serverResList, ResourceDatabase clientResList)
    {
        List<Resource> needDownloadResList = new List<Resource>();
        foreach (var pair in serverResList.ResDict)
        {
            Resource tmpClientResItem = null;
            bool result = clientResList.ResDict.TryGetValue(pair.Key, out tmpClientResItem);
            if (!result)
            {
                needDownloadResList.Add(pair.Value);
            }
            else
            {
                Resource serverResItem = pair.Value;
                if (serverResItem.ResMD5 != tmpClientResItem.ResMD5)
                {
                    needDownloadResList.Add(pair.Value);
                }
            }
        }
        return needDownloadResList;
    }

    /// <summary>
    /// Adds or replaces one entry in the zip held in zipStream and commits the change into that
    /// same stream.
    /// </summary>
    private void UpdateZipInMemory(Stream zipStream, Stream entryStream, string entryName)
    {
        ZipFile zipFile = new ZipFile(zipStream);
        zipFile.BeginUpdate();
        CustomStaticDataSource memoryDataSource = new CustomStaticDataSource();
        memoryDataSource.SetStream(entryStream);
        zipFile.Add(memoryDataSource, entryName);
        zipFile.CommitUpdate();
        // Close must not dispose zipStream, because the caller keeps patching it and later writes
        // it to disk.
        zipFile.IsStreamOwner = false;
        zipFile.Close();
        // Rewinds so the next ZipFile opened on this stream reads it from the start.
        zipStream.Position = 0;
    }

    /// <summary>
    /// Loads each config asset bundle in turn, waiting for one before starting the next, then
    /// starts parsing config with OnConfigLoadDoneDele as the completion callback.
    /// </summary>
    public IEnumerator LoadConfig()
    {
        sprite.SetSpriteNameAndMakePixelPerfect("Login_Word_JiaZaiZhong");
        AssetBundleManager.Instance().Load();

        var configs = Config.Instance().ConfigDataList;
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigData config = configs[i];
            yield return StartCoroutine(AssetBundleManager.Instance().LoadAssetBundle(config.ResPath));
        }
        StartCoroutine(Config.Instance().Load(OnConfigLoadDoneDele));
    }

    /// <summary>
    /// Expects a scene object named Game; adds GameNoticeBeh to it, then starts the scene load.
    /// </summary>
    private void OnConfigLoadDoneDele()
    {
        GameObject gameObj = GameObject.Find("Game");
        gameObj.AddComponent<GameNoticeBeh>();

        sprite.SetSpriteNameAndMakePixelPerfect("Login_Word_JiaZaiZhong");
        Load();
    }

    /// <summary>
    /// Tears down MainAudio whenever any pool exists, then rebuilds it through CreateAudioPool.
    /// </summary>
    private IEnumerator PreloadAudio()
    {
        if (PoolManager.Pools.Count != 0)
        {
            PoolManager.Pools.Destroy("MainAudio");
        }
        yield return StartCoroutine(CreateAudioPool());
    }
    private IEnumerator CreateAudioPool()
    {
        yield return new WaitForSeconds(0.1f);

        if (!PoolManager.Pools.ContainsKey("MainAudio"))
        {
            SpawnPool audioPool = PoolManager.Pools.Create("MainAudio");
            // Survives scene loads, so the sounds are still pooled after the main scene opens.
            audioPool.dontDestroyOnLoad = true;

            // Three background tracks followed by 25 sound effects, each name read from config.
            List<string> audioResList = new List<string>();
            audioResList.Add(Config.Instance().GetConfigStringValue("BGMMainPage"));
            audioResList.Add(Config.Instance().GetConfigStringValue("BGMLoginPage"));
            audioResList.Add(Config.Instance().GetConfigStringValue("BGMDrawItemPage"));

            //SoundEffect
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0001"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0028"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0029"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0030"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0031"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0032"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0033"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0035"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0036"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0037"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0038"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0039"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0040"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0041"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0042"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0043"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0044"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0045"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0046"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0047"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0048"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0049"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0050"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0051"));
            audioResList.Add(Config.Instance().GetConfigStringValue("SE0052"));

            // preloadCount is 28 here; curPreloadCount holds the index just handled, so it ends at
            // 27 before PreLoadDone. One sound is set up per frame.
            preloadCount = audioResList.Count;
            for (int i = 0; i < audioResList.Count;i++)
            {
                CreateAudioSrcPrefabsTool(audioPool, audioResList[i]);
                curPreloadCount = i;
                yield return null;
            }
            PreLoadDone();
        }
    }

    /// <summary>
    /// Registers one prefab pool per sound loaded from Resources at Prefabs/Sound. A name that is
    /// already pooled is skipped silently, and a missing asset is logged and skipped. Each pool
    /// preloads one instance and has no cap on instances.
    /// </summary>
    private void CreateAudioSrcPrefabsTool(SpawnPool audioPool, string name)
    {
        if (audioPool.prefabs.ContainsKey(name))
        {
            return;
        }

        string resPath = "Prefabs/Sound/" + name;
        Transform audioPrefab = Resources.Load(resPath, typeof(Transform)) as Transform;
        if (audioPrefab == null)
        {
            Debug.Log("Name: " + name + " is NULL");
            return;
        }
        PrefabPool audioPrefabPool = new PrefabPool(audioPrefab);
        audioPrefabPool.preloadAmount = 1;
        audioPrefabPool.limitInstances = false;
        audioPrefabPool.limitAmount = 0;
        audioPool.CreatePrefabPool(audioPrefabPool);
    }

    /// <summary>
    /// Runs once the base scene load completes, and hands control to the window manager's main
    /// scene.
    /// </summary>
    protected override void LoadDoneCallback()
    {
        WindowManagerBeh.Instance().BackToMainScene();
    }

    /// <summary>
    /// Supplies a stream to ZipFile.Add; SetStream rewinds it so the whole stream becomes the
    /// entry's content, and GetSource returns that same stream.
    /// </summary>
    public class CustomStaticDataSource : IStaticDataSource
    {
        private Stream _stream = null;

        public CustomStaticDataSource()
        {
        }

        public Stream GetSource()
        {
            return _stream;
        }

        public void SetStream(Stream inputStream)
        {
            _stream = inputStream;
            _stream.Position = 0;
        }
    }
}
