/*
 * Lazily created singleton that, on its first Instance() call, picks local and server resource
 * locations for the running platform. It stores them in static fields, and it also holds the
 * current client version and a shared WebClient. PackageResPath points at resources shipped with
 * the build and DeviceResPath at a writable location. The server URLs are built from GameBeh's
 * update base URL plus a platform folder suffix, with the version file and resource list names
 * appended. Since only the private constructor assigns these statics, they stay null until
 * Instance() has run once.
 */
using UnityEngine;
using System.Net;


public class ResourceModule: AbsAsynchModule
{
    /// <summary>
    /// Folder suffixes appended to GameBeh's ResourceUpdateURL to select the server directory for a
    /// platform; the constructor picks among the Android, IOS and Win ones.
    /// </summary>
    public static readonly string AndroidABPlatform = "Android_AB";
	public static readonly string Android2ABPlatform = "Android2_AB";
    public static readonly string IOSABPlatform = "IOS_AB";
	public static readonly string IOSPBABPlatform = "IOSPB_AB";
	public static readonly string WinABPlatform = "Win_AB";

	/// <summary>
	/// File names joined with "/" onto ServerResourceURL to form the version and resource-list
	/// URLs.
	/// </summary>
	public static readonly string ClientVersionName = "ClientVersion.txt";
	public static readonly string ResourceDBName = "ResourceDatabase.txt";

	public static readonly string AssetBundleName = "AssetBundle.zip";
    public static readonly string APKRelativePath = "assets";                   // We use Unzip, so the relative path is Right.

    /// <summary>
    /// Static, but assigned only inside the private constructor, so read them after Instance() has
    /// been called.
    /// </summary>
    public static string PackageResPath;
    public static string DeviceResPath ;

	public static string ServerResourceURL;
	public static string ServerClientVersionURL;
	public static string ServerResourceListURL;

	
	public ClientVersion curClientVersion;

	/// <summary>
	/// Assigned only for the macOS editor, iPhone and Android; on other platforms it stays null.
	/// </summary>
	public static string NotificationURL;
    private static ResourceModule instance = null;
    private WebClient webclient = new WebClient();

    private ResourceModule()
    {
		// Example: on Android with ResourceUpdateURL "U/", ServerResourceURL becomes
		// "U/Android_AB" and ServerClientVersionURL "U/Android_AB/ClientVersion.txt"; no separator
		// is added after the base URL, so it must carry its own.
		switch(Application.platform)
		{
		case RuntimePlatform.WindowsEditor:
		case RuntimePlatform.WindowsPlayer:
			{
				PackageResPath = Application.dataPath + "/StreamingAssets";
                DeviceResPath = "D://AssetBundle";	// For clean debug 
				ServerResourceURL = GameBeh.Instance().ResourceUpdateURL + WinABPlatform;
				ServerClientVersionURL = ServerResourceURL + "/" + ClientVersionName;
				ServerResourceListURL = ServerResourceURL + "/" + ResourceDBName;
                break;
			}

		case RuntimePlatform.OSXEditor:
			{
				PackageResPath = Application.dataPath + "/StreamingAssets";
				DeviceResPath = Application.persistentDataPath;
				// Both macOS targets reuse the Windows bundle folder on the server; only their
				// local package paths differ.
				ServerResourceURL = GameBeh.Instance().ResourceUpdateURL + WinABPlatform;
				ServerClientVersionURL = ServerResourceURL + "/"  + ClientVersionName;
				ServerResourceListURL = ServerResourceURL + "/" + ResourceDBName;
                NotificationURL = "http://notice.game.example:8080/Notice/android-release0723.html";
                break;
			}   

		case RuntimePlatform.OSXPlayer:
			{
                PackageResPath = Application.dataPath + "/Data/StreamingAssets";
                DeviceResPath = Application.persistentDataPath;
				ServerResourceURL = GameBeh.Instance().ResourceUpdateURL + WinABPlatform;
				ServerClientVersionURL = ServerResourceURL + "/"  + ClientVersionName;
				ServerResourceListURL = ServerResourceURL + "/" + ResourceDBName;
                break;
			}

		case RuntimePlatform.IPhonePlayer:
			{
				// Different From the Android, there the resource path is "Application.dataPath + /Apk/assets";
				PackageResPath = Application.dataPath + "/Raw";
				// iOS keeps device-side resources in the temporary cache rather than the
				// persistent data path used elsewhere.
				DeviceResPath = Application.temporaryCachePath;
				ServerResourceURL = GameBeh.Instance().ResourceUpdateURL + IOSABPlatform;
                NotificationURL = "http://notice.game.example:8080/Notice/appstore-release0808.html";
                ServerClientVersionURL = ServerResourceURL + "/" + ClientVersionName;
				ServerResourceListURL = ServerResourceURL + "/" + ResourceDBName;
				break;
			}
			
		case RuntimePlatform.Android:
			{
                PackageResPath = Application.dataPath;
                DeviceResPath = Application.persistentDataPath;
                NotificationURL = "http://notice.game.example:8080/Notice/android-release0723.html";
                ServerResourceURL = GameBeh.Instance().ResourceUpdateURL + AndroidABPlatform;	
				ServerClientVersionURL = ServerResourceURL + "/" + ClientVersionName;
				ServerResourceListURL = ServerResourceURL + "/" + ResourceDBName;
                break;
			}

		default:
			{
                // An unsupported platform only logs an assertion; construction goes on, leaving
                // the path and URL fields null.
                LogModule.LogAssert(false, "Not Support Platform: " + Application.platform);
				break;
			}
		}
		
		// Default ClientVersion
		curClientVersion = new ClientVersion();
		// Starts at 0.0.0 until something else replaces these values.
		curClientVersion.PrimaryVersion = 0;
		curClientVersion.SecondaryVersion = 0;
		curClientVersion.ResourceVersion = 0;
    }

    protected override void StartOKCallback()
    {
        base.StartOKCallback();
        LogModule.Log("ResourceModule Start!");
    }

    protected override void StartExceptionCallback(System.Exception ex)
    {
        base.StartExceptionCallback(ex);
        Debug.Log("ResourceModule Exception");
    }

    public WebClient Webclient
    {
        get
        {
            return webclient;
        }
    }

	public string GetClientVersion()
	{
		if(curClientVersion == null)
		{
			// Matches the constructor's default, so callers get the same string before and after
			// construction.
			return "0.0.0";		// Default ClientVersion
		}
		// For example, versions 1, 2 and 15 give "1.2.15".
		return curClientVersion.PrimaryVersion + "." + curClientVersion.SecondaryVersion + "." + curClientVersion.ResourceVersion;
	}

    public override void Shutdown()
    {
        base.Shutdown();
        LogModule.Log("ResourceModule over!");
    }

    // Load Type According the path
    public static Object LoadObj(string path)
    {
        // Resources.Load searches only Resources folders and returns null when nothing matches;
        // the assertion logs but null is still returned, so callers must check it.
        Object obj = Resources.Load(path);
        LogModule.LogAssert(obj != null, "Error Object path: " + path);
        return obj;
    }

    public static ResourceModule Instance()
    {
        // The first call builds the instance, and that constructor reads GameBeh.Instance(), which
        // therefore must already be usable.
        if (instance == null)
        {
            instance = new ResourceModule();
        }
        return instance;
    }

}
