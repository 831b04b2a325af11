using UnityEngine;
using System.Collections.Generic;
using System.IO;
#if UNITY_EDITOR
using UnityEditor;
#endif



/// <summary>
/// 项目打包的一些设定，包括资源替换。
/// </summary>

public class BuildSettings : ScriptableObject
{
	public enum NameType
	{
		Walnut_English,
		Walnut_China
	}

	public enum IconType_Android
	{
		Walnut,
	}

	public enum IconType_IOS
	{
		Walnut,
		Branolix_Korea,
        Branolix_GAT
	}

	public enum FontType
	{
		FangZhengZhengCuHei,
		FangZhengCuYuanTaiwan
	}

	public enum ExportType
	{
		Apk,
		Obb,
		Eclipse
	}

	public enum PackageVersion
	{
		Walnut_IOS,
		Walnut_Android,
		Walnut_MiGu,
		Walnut_Play,
		Walnut_Wo,
	}

	public enum SmcsEdition_Walnut
	{
		TEST_EDITION_1,
		TEST_EDITION_2,
		China_MiGu,
		China_Play,
		China_Ios,
		China_Wo
	}

	private const string buildSettingsAssetName = "BuildSettings";
	private const string buildSettingsPath = "BuildTool/Resources";
	private const string buildSettingsAssetExtension = ".asset";

	private static BuildSettings instance;

	/// <summary>
	/// 默认androidicon。
	/// </summary>
	[SerializeField] private IconType_Android default_iconType_android;

	/// <summary>
	/// 默认iosIcon。
	/// </summary>
	[SerializeField] private IconType_IOS default_iconType_ios;

	/// <summary>
	/// 默认游戏名称。
	/// </summary>
	[SerializeField] private NameType default_nameType = NameType.Walnut_China;

	/// <summary>
	/// Walnut-英文名称/
	/// </summary>
	private string name_walnut_english = "Master";

	/// <summary>
	/// Walnut-中文名称
	/// </summary>
	private string name_walnut_chinese = "Master";
	
	/// <summary>
	/// 默认字体。
	/// </summary>
	[SerializeField] private FontType default_fontType;

	/// <summary>
	/// 默认导出类型。
	/// </summary>
	[SerializeField] private ExportType default_exportType;

	/// <summary>
	/// ios默认icons。
	/// </summary>
	private string[] icons_ios = {
		"152.png",
		"144.png",
		"120.png",
		"114.png",
		"76.png",
		"72.png",
		"57.png"
	};

	/// <summary>
	/// android默认icons。
	/// </summary>
	private string[] icons_android = {
		"144.png",
		"96.png",
		"72.png",
		"48.png",
		"36.png"
	};

	private string iconRootPath_default = "Assets/Artwork/Logo/Icon";
	
	/// <summary>
	/// iso－splash源。
	/// </summary>
	private string walnut_ios_splash = "Artwork/Splash/walnutIos/Splash.png";
	
	/// <summary>
	/// android-splash源。
	/// </summary>
	private string walnut_android_splash = "Artwork/Splash/walnutAndroid/Splash.png";
	
	/// <summary>
	/// android-splash源。
	/// </summary>
	private string walnut_MiGu_splash = "Artwork/Splash/MiGu/Splash.png";
	
	/// <summary>
	/// android-splash源。
	/// </summary>
	private string walnut_play_splash = "Artwork/Splash/Play/Splash.png";
	
	/// <summary>
	/// android-splash源。
	/// </summary>
	private string walnut_wo_splash = "Artwork/Splash/Wo/Splash.png";

	/// <summary>
	/// 统一splashde 位置。
	/// </summary>
	private string splashDest = "Artwork/Splash/Splash.png";
	
	/// <summary>
	/// 字体－方正整粗黑。
	/// </summary>
	private string font_FangZhengZhengCuHei = "Assets/Fonts/Walnut.ttf";
	
	/// <summary>
	/// 字体－方正粗圆台湾版。
	/// </summary>
	private string font_FangZhengCuYuanTaiwan = "Assets/Fonts/Taiwan.ttf";
	
	/// <summary>
	/// 语言包枚举。
	/// </summary>
	[SerializeField] private SmcsEdition_Walnut walnut_smcs_type;

	/// <summary>
	/// 语言包目标位置。
	/// </summary>
	private string smcsDest = "smcs.rsp";

	/// <summary>
	/// 语言包文件夹。
	/// </summary>
	private string smcsRootPath = "Smcs";

	/// <summary>
	/// pushplist目标位置。
	/// </summary>
	private string pushPlistDest = "Plugins/BaiduPush/BPushConfig.plist";

	/// <summary>
	/// pushplist文件夹。
	/// </summary>
	private string pushPlistRootPath = "Plugins/BaiduPush";

	/// <summary>
	/// androidmanifest目标位置。
	/// </summary>
	private string manifestDest = "Plugins/Android/AndroidManifest.xml";

	/// <summary>
	/// android-manifest文件夹。
	/// </summary>
	private string manifestRootPath = "Plugins/Android/AndroidManifests";

	/// <summary>
	/// android插件目标位置。
	/// </summary>
	private string androidPluginDest = "/Plugins/Android";

	/// <summary>
	/// 所有android-sdk的root文件夹。
	/// </summary>
	private string android_Plugin_SdkRoot = "/SdkRes/Android";

	#region WalnutEnglish

	/// <summary>
	/// ios包名。
	/// </summary>
	private string walnut_ios_bundleIdentifier = "com.example.yesmylord";

	/// <summary>
	/// ios版本号。
	/// </summary>
	[SerializeField] private string walnut_ios_bundleVersionName = "1.0.0";

	/// <summary>
	/// ios资源替换-PushPlist
	/// </summary>
	private string walnut_ios_pushPlist = "BPushConfig_Original.plist";


	/// <summary>
	/// ios资源替换-Smcs-TestEdition-1.
	/// </summary>
	private string walnut_ios_smcs_test_1 = "smcs_Walnut_Test_1.rsp";

	/// <summary>
	/// ios资源替换-Smcs-TestEdition-2.
	/// </summary>
	private string walnut_ios_smcs_test_2 = "smcs_Walnut_Test_2.rsp";

	/// <summary>
	/// ios资源替换-Smcs-China-Ios.
	/// </summary>
	private string walnut_ios_smcs_china = "smcs_Walnut_China_Ios.rsp";
	
	/// <summary>
	/// android包名CN.
	/// </summary>
	private string walnut_android_bundleIdentifier = "com.example.eod";

	/// <summary>
	/// android包名CN_MiGu
	/// </summary>
	private string walnut_android_bundleIdentifier_MiGu = "com.examplegame.master.migu";
	
	/// <summary>
	/// android包名CN_Play
	/// </summary>
	private string walnut_android_bundleIdentifier_play = "com.examplegame.master.play";
	
	/// <summary>
	/// android包名CN_Wo
	/// </summary>
	private string walnut_android_bundleIdentifier_wo = "com.examplegame.master.wo";


	/// <summary>
	/// android版本version。
	/// </summary>
	[SerializeField] private string walnut_android_bundleVersionName = "1.0.0";

	/// <summary>
	/// android版本code。
	/// </summary>
	[SerializeField] private int walnut_android_bundleVersionCode = 1;

	/// <summary>
	/// android资源替换-Manifest.
	/// </summary>
	private string walnut_android_manifest = "AndroidManifest_Original.xml";

	/// <summary>
	/// android该版本的sdk路径。
	/// </summary>
	private string walnut_androidSdkPath = "/WalnutTest";
	
	/// <summary>
	/// 资源替换-Smcs-TestEdition-1.
	/// </summary>
	private string walnut_android_smcs_test_1 = "smcs_Walnut_Test_1.rsp";

	/// <summary>
	/// 资源替换-Smcs-TestEdition-2.
	/// </summary>
	private string walnut_android_smcs_test_2 = "smcs_Walnut_Test_2.rsp";
	
	/// <summary>
	/// 资源替换-Smcs-China-MiGu.
	/// </summary>
	private string walnut_android_smcs_china_MiGu = "smcs_Walnut_China_MiGu.rsp";

	/// <summary>
	/// android该版本的sdk路径。
	/// </summary>
	private string walnut_MiGu_sdk_path = "/migu";

	/// <summary>
	/// 资源替换-Smcs-China-Play.
	/// </summary>
	private string walnut_android_smcs_china_play = "smcs_Walnut_China_Play.rsp";
	
	/// <summary>
	/// android该版本的sdk路径。
	/// </summary>
	private string walnut_play_sdk_path = "/play";
	
	/// <summary>
	/// 资源替换-Smcs-China-Wo.
	/// </summary>
	private string walnut_android_smcs_china_wo = "smcs_Walnut_China_Wo.rsp";
	
	/// <summary>
	/// android该版本的sdk路径。
	/// </summary>
	private string walnut_wo_sdk_path = "/wo";
	#endregion


    #region BranolixGat
    private string branolix_gat_ios_bundleIdentifier = "com.publisher.yesmylordtw";

    [SerializeField] private string branolix_gat_ios_bundleVersionName = "1.0.0";

    private string branolix_gat_ios_smcs = "smcs_BranoLix_GAT_IOS.rsp";

    private string branolix_gat_ios_smcs_alpha = "smcs_BranoLix_GAT_IOS(Alpha).rsp";
    #endregion

	/// <summary>
	/// BuildSettings单例属性
	/// </summary>
	/// <value>The instance.</value>
	private static BuildSettings Instance {
		get {
			if (instance == null) {
				instance = Resources.Load (buildSettingsAssetName) as BuildSettings;

				if (instance == null) {
					//创建scriptableObject.
					instance = ScriptableObject.CreateInstance<BuildSettings>();
				}
			}
			return instance;
		}
	}
	
	//通知编辑器资源被更改
	private static void DirtyEditor() {
#if UNITY_EDITOR
		EditorUtility.SetDirty (Instance);
#endif
	}

	public string GetSmcs_Walnut(PackageVersion version, SmcsEdition_Walnut smcsEdition)
	{
		return GetSmcs(version,smcsEdition);
	}



	/// <summary>
	/// 获取特定包的Smcs资源(根据版本)。
	/// </summary>
	/// <returns>The smcs.</returns>
	/// <param name="version">Version.</param>
	public string GetSmcs(PackageVersion version,SmcsEdition_Walnut edition_Walnut = SmcsEdition_Walnut.TEST_EDITION_1)
	{
		string path = string.Empty;
		switch (version)
		{
			case PackageVersion.Walnut_IOS:
				if(edition_Walnut == SmcsEdition_Walnut.TEST_EDITION_1)
				{
					path = Instance.Walnut_IOS_Smcs_Test_1;
				}
				else if(edition_Walnut == SmcsEdition_Walnut.TEST_EDITION_2)
				{
					path = Instance.Walnut_IOS_Smcs_Test_2;
				}
				else if(edition_Walnut == SmcsEdition_Walnut.China_Ios)
				{
					path = Instance.Walnut_IOS_Smcs_China;
				}
				break;
			case PackageVersion.Walnut_Android:
				if(edition_Walnut == SmcsEdition_Walnut.TEST_EDITION_1)
				{
					path = Instance.Walnut_Android_Smcs_Test_1;
				}
				else if(edition_Walnut == SmcsEdition_Walnut.TEST_EDITION_2)
				{
					path = Instance.Walnut_Android_Smcs_Test_2;
				}
				else if(edition_Walnut == SmcsEdition_Walnut.China_MiGu)
				{
					path = Instance.Walnut_Android_Smcs_china_MiGu;
				}
				else if(edition_Walnut == SmcsEdition_Walnut.China_Play)
				{
					path = Instance.Walnut_Android_Smcs_China_Play;
				}
				else if(edition_Walnut == SmcsEdition_Walnut.China_Wo)
				{
					path = Instance.Walnut_Android_Smcs_China_Wo;
				}
				break;
		}

		return path;
	}

	/// <summary>
	/// 获取pushplist资源。
	/// </summary>
	/// <returns>The push plist.</returns>
	/// <param name="version">Version.</param>
	public string GetPushPlist(PackageVersion version)
	{
		string path = string.Empty;
		switch(version)
		{
		case PackageVersion.Walnut_IOS:
			path = Instance.Walnut_IOS_PushPlist;
			break;
		}
		return path;
	}

	/// <summary>
	/// 获取Splash。
	/// </summary>
	/// <returns>The splash.</returns>
	/// <param name="version">Version.</param>
	public string GetSplash(PackageVersion version)
	{
		string path = string.Empty;
		string dataPath = Application.dataPath;
		switch(version)
		{
			case PackageVersion.Walnut_IOS:
				path = Walnut_ios_splash;
				break;
			case PackageVersion.Walnut_Android:
				path = Walnut_android_splash;
				break;
			case PackageVersion.Walnut_MiGu:
				path = Walnut_MiGu_splash;
				break;
			case PackageVersion.Walnut_Play:
				path = Walnut_Play_Splash;
				break;
			case PackageVersion.Walnut_Wo:
				path = Walnut_Wo_Splash;
				break;
		}
		return path;
	}

	/// <summary>
	/// 获取AndroidManifest.
	/// </summary>
	/// <returns>The manifest.</returns>
	/// <param name="version">Version.</param>
	public string GetManifest(PackageVersion version)
	{
		string path = string.Empty;
		switch(version)
		{
		case PackageVersion.Walnut_Android:
			path = Instance.Walnut_Android_Manifest;
			break;
		}
		return path;
	}

	/// <summary>
	/// (工具类)获取该平台的sdk路径。
	/// </summary>
	/// <returns>The sdk path.</returns>
	/// <param name="version">Version.</param>
	public string GetSdkPath(PackageVersion version)
	{
		Debug.Log (version.ToString());
		string path = string.Empty;
		switch(version)
		{
		case PackageVersion.Walnut_Android:
				path = Instance.Walnut_android_sdk_path;
				break;
		case PackageVersion.Walnut_MiGu:
				path = Instance.Walnut_MiGu_sdk_path;
				break;
		case PackageVersion.Walnut_Play:
				path = Instance.Walnut_Play_sdk_path;
				break;
		case PackageVersion.Walnut_Wo:
				path = Instance.Walnut_Wo_sdk_path;
				break;
		}
		return path;
	}	

	public string GetFont(FontType fontType)
	{
		string fontPath = string.Empty;
		switch(fontType)
		{
		case FontType.FangZhengZhengCuHei:
			fontPath = Instance.Font_FangZhengZhengCuHei;
			break;
		case FontType.FangZhengCuYuanTaiwan:
			fontPath = Instance.Font_FangZhengCuYuanTaiwan;
			break;
		}

		return fontPath;
	}

	public List<string> GetIconsIOS(IconType_IOS iconType)
	{
		List<string> paths = new List<string>();
		switch (iconType)
		{
		case IconType_IOS.Walnut:
			for(int i = 0; i < icons_ios.Length;i++)
			{
				paths.Add(Path.Combine(Instance.IconRootPath_Default,icons_ios[i]));
			}
			break;
		}
		return paths;
	}

	public List<string> GetIconsAndroid(IconType_Android iconType)
	{
		List<string> paths = new List<string>();
		switch (iconType)
		{
		case IconType_Android.Walnut:
			for(int i = 0; i < icons_android.Length;i++)
			{
				paths.Add(Path.Combine(Instance.IconRootPath_Default,icons_android[i]));
			}
			break;
		}
		return paths;
	}

	public string GetName(NameType nameType)
	{
		string name = string.Empty;
		switch(nameType)
		{
			case NameType.Walnut_English:
				name = name_walnut_english;
				break;
			case NameType.Walnut_China:
				name = name_walnut_chinese;
				break;
		}
		return name;
	}

	#region property 
	public NameType Default_NameType
	{
		set {
			if (default_nameType != value)
			{
				default_nameType = value;
				DirtyEditor();
			}
		}
		get { return default_nameType; }
	}

	public IconType_Android Default_IconType_Android
	{
		set {
			if (default_iconType_android != value)
			{
				default_iconType_android = value;
				DirtyEditor();
			}
		}
		get { return default_iconType_android; }
	}

	public IconType_IOS Default_IconType_IOS
	{
		set {
			if (default_iconType_ios != value)
			{
				default_iconType_ios = value;
				DirtyEditor();
			}
		}
		get { return default_iconType_ios; }
	}

	public string IconRootPath_Default
	{
		get {return iconRootPath_default;}
	}

	public string Walnut_ios_splash
	{
		get{ return Path.Combine(Application.dataPath , walnut_ios_splash); }
	}

	public string Walnut_android_splash
	{
		get { return Path.Combine(Application.dataPath , walnut_android_splash); }
	}

	public string Walnut_MiGu_splash
	{
		get { return Path.Combine(Application.dataPath , walnut_MiGu_splash); }
	}

	public string Walnut_Play_Splash
	{
		get { return Path.Combine(Application.dataPath , walnut_play_splash); }
	}

	public string Walnut_Wo_Splash
	{
		get { return Path.Combine(Application.dataPath , walnut_wo_splash); }
	}

	public string SplashDest
	{
		get { return Path.Combine (Application.dataPath, splashDest);}
	}

	public FontType Default_FontType
	{
		set {
			if (default_fontType != value)
			{
				default_fontType = value;
				DirtyEditor();
			}
		}
		get { return default_fontType; }
	}

	public string Font_FangZhengZhengCuHei
	{
		get { return font_FangZhengZhengCuHei; }
	}

	public string Font_FangZhengCuYuanTaiwan
	{
		get { return font_FangZhengCuYuanTaiwan; }
	}

	public ExportType Default_ExportType
	{
		set {
			if (default_exportType != value)
			{
				default_exportType = value;
				DirtyEditor();
			}
		}
		get { return default_exportType; }
	}

	public SmcsEdition_Walnut Walnut_Smcs_Type
	{
		set {
			if (walnut_smcs_type != value)
			{
				walnut_smcs_type = value;
				DirtyEditor();
			}
		}
		get { return walnut_smcs_type; }
	}

	public string SmcsDest
	{
		get{ return Path.Combine(Application.dataPath, smcsDest);}
	}

	public string SmcsRootPath
	{
		get { return Path.Combine(Application.dataPath, smcsRootPath);}
	}

	public string PushPlistDest
	{
		get { return Path.Combine(Application.dataPath,pushPlistDest);}
	}
	public string PushPlistRootPath
	{
		get { return Path.Combine(Application.dataPath, pushPlistRootPath);}
	}
	public string ManifestDest
	{
		get { return Path.Combine(Application.dataPath, manifestDest);}
	}

	public string ManifestRootPath
	{
		get { return Path.Combine(Application.dataPath, manifestRootPath);}
	}

	public string AndroidPluginDest
	{
		get { return Application.dataPath + androidPluginDest;}
	}

	public string AndroidPluginSdkRoot
	{
		get { return Application.dataPath + android_Plugin_SdkRoot;}
	}

	#region WalnutEnglish
	/// <summary>
	/// ios包名．
	/// </summary>
	/// <value>The walnuts bundle identifier.</value>
	public string Walnut_IOS_BundleIdentifier
	{
		get { return walnut_ios_bundleIdentifier; }
	}

	/// <summary>
	/// ios游戏版本。
	/// </summary>
	/// <value>The walnut bundle version.</value>
	public string Walnut_IOS_BundleVersionName
	{
		set {
			if (walnut_ios_bundleVersionName != value)
			{
				walnut_ios_bundleVersionName = value;
				DirtyEditor();
			}
		}
		get { return walnut_ios_bundleVersionName; }
	}

	/// <summary>
	/// ios资源替换-PushPlist。
	/// </summary>
	public string Walnut_IOS_PushPlist{
		get {
			return Path.Combine(Instance.PushPlistRootPath,walnut_ios_pushPlist);
		}
	}

	/// <summary>
	/// ios资源替换-Smcs-TestEdition-1.
	/// </summary>
	public string Walnut_IOS_Smcs_Test_1 {
		get {
			return Path.Combine(Instance.SmcsRootPath, walnut_ios_smcs_test_1);
		}
	}

	/// <summary>
	/// ios资源替换-Smcs-TestEdition-2.
	/// </summary>
	/// <value>The smcs1.</value>
	public string Walnut_IOS_Smcs_Test_2 {
		get {
			return Path.Combine(Instance.SmcsRootPath, walnut_ios_smcs_test_2);
		}
	}

	/// <summary>
	/// ios资源替换-Smcs-China-Ios.
	/// </summary>
	public string Walnut_IOS_Smcs_China {
		get {
			return Path.Combine(Instance.SmcsRootPath, walnut_ios_smcs_china);
		}
	}
	
	/// <summary>
	/// android包名.
	/// </summary>
	/// <value>The walnuta bundle identifier.</value>
	public string Walnut_Android_BundleIdentifier
	{
		get { return walnut_android_bundleIdentifier; }
	}
	
	/// <summary>
	/// android包名. MiGu
	/// </summary>
	/// <value>The walnuta bundle identifier.</value>
	public string Walnut_Android_BundleIdentifier_MiGu
	{
		get { return walnut_android_bundleIdentifier_MiGu; }
	}
	
	/// <summary>
	/// android包名. Play
	/// </summary>
	/// <value>The walnuta bundle identifier.</value>
	public string Walnut_Android_BundleIdentifier_Play
	{ 
		get { return walnut_android_bundleIdentifier_play; }
	}
	
	/// <summary>
	/// android包名. Wo
	/// </summary>
	/// <value>The walnuta bundle identifier.</value>
	public string Walnut_Android_BundleIdentifier_Wo
	{
		get { return walnut_android_bundleIdentifier_wo; }
	}
	
	/// <summary>
	/// android版本．
	/// </summary>
	/// <value>The walnut bundle version.</value>
	public string Walnut_Android_BundleVersionName
	{
		set {
			if (walnut_android_bundleVersionName != value)
			{
				walnut_android_bundleVersionName = value;
				DirtyEditor();
			}
		}
		get { return walnut_android_bundleVersionName; }
	}
	
	/// <summary>
	/// android code.
	/// </summary>
	public int Walnut_Android_BundleVersionCode
	{
		set {
			if (value>0 && walnut_android_bundleVersionCode != value)
			{
				walnut_android_bundleVersionCode = value;
				DirtyEditor();
			}
		}
		get { return walnut_android_bundleVersionCode; }
	}

	/// <summary>
	/// android资源替换-Manifest.
	/// </summary>
	public string Walnut_Android_Manifest{
		get {
			return Path.Combine(Instance.ManifestRootPath, walnut_android_manifest);
		}
	}

	/// <summary>
	/// android该版本的sdk路径。
	/// </summary>
	public string Walnut_android_sdk_path {
		get {
			return Instance.AndroidPluginSdkRoot + walnut_androidSdkPath;
		}
	}
	/// <summary>
	/// android资源替换-Smcs-TestEdition-1.
	/// </summary>
	public string Walnut_Android_Smcs_Test_1 {
		get {
			return Path.Combine(Instance.SmcsRootPath , walnut_android_smcs_test_1);
		}
	}

	/// <summary>
	/// android资源替换-Smcs-TestEdition-2.
	/// </summary>
	public string Walnut_Android_Smcs_Test_2 {
		get {
			return Path.Combine(Instance.SmcsRootPath , walnut_android_smcs_test_2);
		}
	}
	
	/// <summary>
	/// android资源替换-Smcs-China-MiGu.
	/// </summary>
	public string Walnut_Android_Smcs_china_MiGu {
		get {
			return Path.Combine(Instance.SmcsRootPath , walnut_android_smcs_china_MiGu);
		}
	}
	
	/// <summary>
	/// android该版本的sdk路径。MiGu
	/// </summary>
	public string Walnut_MiGu_sdk_path {
		get {
			return Instance.AndroidPluginSdkRoot + walnut_MiGu_sdk_path;
		}
	}
	
	/// <summary>
	/// android资源替换-Smcs-China-Play.
	/// </summary>
	public string Walnut_Android_Smcs_China_Play {
		get {
			return Path.Combine(Instance.SmcsRootPath , walnut_android_smcs_china_play);
		}
	}
	
	/// <summary>
	/// android该版本的sdk路径。Play
	/// </summary>
	public string Walnut_Play_sdk_path {
		get {
			return Instance.AndroidPluginSdkRoot + walnut_play_sdk_path;
		}
	}
	
	/// <summary>
	/// android资源替换-Smcs-China-Wo.
	/// </summary>
	public string Walnut_Android_Smcs_China_Wo {
		get {
			return Path.Combine(Instance.SmcsRootPath , walnut_android_smcs_china_wo);
		}
	}
	
	/// <summary>
	/// android该版本的sdk路径。Wo
	/// </summary>
	public string Walnut_Wo_sdk_path {
		get {
			return Instance.AndroidPluginSdkRoot + walnut_wo_sdk_path;
		}
	}
	#endregion

    #region BranolixGat

    public string Branolix_GAT_IOS_BundleIdentifier
    {
        get { return branolix_gat_ios_bundleIdentifier; }
    }

    public string Branolix_GAT_IOS_BundleVersionName
    {
        set
        {
            if (branolix_gat_ios_bundleVersionName != value)
            {
                branolix_gat_ios_bundleVersionName = value;
                DirtyEditor();
            }
        }
        get { return branolix_gat_ios_bundleVersionName; }
    }

    public string Branolix_GAT_IOS_Smcs
    {
        get { return Path.Combine(Instance.SmcsRootPath, branolix_gat_ios_smcs); }
    }

    public string Branolix_GAT_IOS_Smcs_Alpha
    {
        get { return Path.Combine(Instance.SmcsRootPath, branolix_gat_ios_smcs_alpha); }
    }

    #endregion
	#endregion
}
