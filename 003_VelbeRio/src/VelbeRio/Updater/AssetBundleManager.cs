/*
 * Downloads asset bundles with WWW and keeps the loaded ones in a dictionary keyed by the resolved
 * URL plus the version number. GetDownloadUrl turns a bare name into a full address, using an
 * absolute prefix, the configured urlRoot or a platform default, and always appends .unity3d.
 * downloadAssetBundle is a coroutine that stores a successful bundle and then reports every
 * outcome to the shared downloadHandler delegate. getAssetBundle and Unload rebuild the same key
 * to find an entry.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using VelbeRio.Updater;

namespace VelbeRio.Updater
{
    /// <summary>
    /// 后来更改为从指定的服务器上下载bundleasset
    /// </summary>
    public static class AssetBundleManager
    {
        /// <summary>
        /// Callback signature used to report each finished download. Subscribers receive the live
        /// WWW and can load assets from it before it is disposed.
        /// </summary>
        public delegate void DownloadHandler(string _file, FileType _type, WWW _www, DownloadResult _downloadResult, string _msg);
        public static DownloadHandler downloadHandler;
        /// <summary>
        /// Set only while a download is in flight, and cleared to null once it finishes.
        /// </summary>
        public static WWW currentDownloadWWW;
        /// <summary>
        /// 分为bundle遗传key和版本的key
        /// </summary>
        private class AssetBundleRef
        {
            public AssetBundle assetBundle;
            public int version;
            public string url;
            public AssetBundleRef(string strUrlIn, int intVersionIn)
            {
                url = strUrlIn;
                version = intVersionIn;
            }
        }
        /// <summary>
        /// Keys are the download URL with the version number appended; for example, a URL ending in
        /// a.unity3d with version 0 gives a key ending in a.unity3d0.
        /// </summary>
        private static Dictionary<string, AssetBundleRef> dictAssetBundleRefs;

        static AssetBundleManager()
        {
            dictAssetBundleRefs = new Dictionary<string, AssetBundleRef>();
        }
        /// <summary>
        /// 要加载分离的AssetBundle必须加载对应的版本
        /// </summary>
        /// <param name="url"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public static AssetBundle getAssetBundle(string url, int version)
        {
            // The URL must resolve exactly as it did at download time, so changing urlRoot in
            // between gives a different key and a miss.
            string downloadUrl = GetDownloadUrl(url);
            //版本号不同，那么key也就不同，就会到下面的方法里下载bundle（堆资源重新下载）
            string key = downloadUrl + version.ToString();
            AssetBundleRef abRef;
            // Only bundles stored by a successful downloadAssetBundle are found; anything else
            // returns null without starting a download.
            if (dictAssetBundleRefs.TryGetValue(key, out abRef))
            {
                return abRef.assetBundle;
            }
            else
                return null;
        }
        private static string urlRoot = null;
        /// <summary>
        /// 通过url加载assetBundle的绝对路径
        /// 绝对路径分为远程服务器地址和本地地址
        /// </summary>
        /// <param name="_url"></param>
        /// <returns></returns>
        private static string GetDownloadUrl(string _url)
        {
            string downloadUrl = null;
            //如果地址带有"file:///"那么就代表是本地路径,带有http则代表是绝对服务器路径
            //_url不带这些前缀
            //如果是带这两个前缀的，那么直接就是绝对路径
            if (_url.IndexOf("file://") == 0 || _url.IndexOf("http://") == 0)
            {
                // 如果输入地址带有前缀，那么下载地址就是输入的地址
                downloadUrl = _url;
            }
            //否则就不是绝对路径
            //url有两种一种，完全的绝对路径
            //一种是服务器默认的路径，只输入默认路径之外的参数
            //如果urlRoot不为空
            else if (!string.IsNullOrEmpty(urlRoot)
                && (urlRoot.IndexOf("file://") == 0 || urlRoot.IndexOf("http://") == 0))
            {
                // 如果全局变量带有前缀，那么将来的服务器地址就是全局变量加上输入的地址
                downloadUrl = Path.Combine(urlRoot, _url);
            }
            //获得相对于工程的AssetBundle相对路径
            else if (Application.platform == RuntimePlatform.OSXWebPlayer
                || Application.platform == RuntimePlatform.WindowsWebPlayer)
            {
                downloadUrl = Path.Combine("../AssetBundles/", _url);
            }
            else if (Application.platform == RuntimePlatform.OSXEditor
                || Application.platform == RuntimePlatform.WindowsEditor)
            {
                downloadUrl = "file://" + Application.dataPath + "/../AssetBundles/" + _url;
            }
            //在后面假如.unity3d的后缀
            downloadUrl += ".unity3d";
            //去除路径分割符号"\\"的错误，有些平台会产生这个bug
            downloadUrl = downloadUrl.Replace("\\", "/");
            return downloadUrl;
        }


        /// <summary>
        /// Affects every later URL resolution, including the keys computed by getAssetBundle and
        /// Unload.
        /// </summary>
        public static void SetUrlRoot(string _urlRoot)
        {
            urlRoot = _urlRoot;
        }

        /// <summary>
        /// 下载bundle
        /// </summary>
        /// <param name="_file"></param>
        /// <param name="_version"></param>
        /// <returns></returns>
        public static IEnumerator downloadAssetBundle(string _file, int _version, FileType _fileType)
        {
            //得到下载地址
            string downloadUrl = GetDownloadUrl(_file);
            //暂时赋值为null
            currentDownloadWWW = null;
            // The WWW is disposed when this block ends, so handlers are invoked inside it while
            // the bundle is still reachable.
            using (WWW www = new WWW(downloadUrl))
            {
                //通过下载地址和Bundle的版本号创建AssetBundle
                AssetBundleRef abRef = new AssetBundleRef(downloadUrl, _version);
                currentDownloadWWW = www;
                // Yielding the WWW suspends the coroutine until the request completes or fails.
                yield return www;
                string strMsg = string.Empty;
                DownloadResult downloadResult;
                // A transport error is checked first. A download that succeeded but yields no
                // bundle also counts as a failure.
                if (!string.IsNullOrEmpty(www.error))
                {
                    downloadResult = DownloadResult.DRFailed;
                    strMsg = "WWW download:" + www.error;
                }
                else if (www.assetBundle == null)
                {
                    downloadResult = DownloadResult.DRFailed;
                    strMsg = "WWW download: www.assetBundle is null";
                }
                else
                {
                    abRef.assetBundle = www.assetBundle;
                    // Indexer assignment replaces any earlier entry for the same URL and version
                    // instead of throwing.
                    dictAssetBundleRefs[downloadUrl + _version.ToString()] = abRef;
                    downloadResult = DownloadResult.DROk;
                    strMsg = "Download file ok : " + downloadUrl;
                }
                currentDownloadWWW = null;
                if (downloadHandler != null)
                {
                    downloadHandler(_file, _fileType, www, downloadResult, strMsg);
                }
            }
        }

        /// <summary>
        /// 这个方法只是释放内存中的AssetBundle，而且并不会释放从AssetBundle中加载的资源，如果想要释放，可以调用Resources.UnloadUnusedAssets
        /// 是否要在释放了AssetBundle后释放从Bundle中加载的资源。如果是true，那么当前对应的bundle所有加载到内存中的资源将会被销毁。
        /// 如果是false，只有bundle会被释放掉，而bundle中的资源引用依旧会存在，如果是这样，那你必须手动加载或销毁你已经在内存中的资源
        /// 注意：如果所有的bundle的资源都会被销毁，如果之后要加载其中资源，那么他们依然会被重新加载（比如TextAsset，只能加载它们的引用，而不是text）
        /// </summary>
        /// <param name="url"></param>
        /// <param name="version"></param>
        /// <param name="allObjects"></param>
        public static void Unload(string url, int version, bool allObjects)
        {
            string downloadUrl = GetDownloadUrl(url);
            string key = downloadUrl + version.ToString();
            AssetBundleRef abRef;
            if (dictAssetBundleRefs.TryGetValue(key, out abRef))
            {
                // Unloads with the caller's flag, then drops the reference and the entry so the
                // key can be downloaded again.
                abRef.assetBundle.Unload(allObjects);
                abRef.assetBundle = null;
                dictAssetBundleRefs.Remove(key);
            }
        }
        private static bool CacheFile(string _file, WWW _www, FileType _fileType)
        {
            switch (_fileType)
            {
                case FileType.FTText:
                    {
                        string dest = Path.Combine(Application.persistentDataPath, Path.GetFileNameWithoutExtension(_file) + ".txt");
                        FileStream tempStream = new FileStream(dest, FileMode.Create);
                        if (tempStream != null)
                        {
                            UnityEngine.Debug.Log("Cache dest : " + dest);
                            TextAsset ta = _www.assetBundle.LoadAsset(Path.GetFileNameWithoutExtension(_file), typeof(TextAsset)) as TextAsset;
                            tempStream.Write(ta.bytes, 0, ta.bytes.Length);
                            tempStream.Close();
                            _www.assetBundle.Unload(true);
                            return true;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            UnityEngine.Debug.Log("Cache file faild : " + _fileType + " " + _file);
            return false;
        }
    }
}
