/*
 * Checks and updates downloadable text data against a fingerprint of SHA values. A singleton
 * MonoBehaviour loads the fingerprint text from the persistent cache or from Resources, downloads
 * a version file with retries, compares versions and then verifies each listed file's SHA.
 * DoUpdate also re-downloads the fingerprint and every file whose SHA does not match, caching them
 * under persistentDataPath, where GetFileString looks first. All downloads go through
 * AssetBundleManager, and results arrive through handlers attached to its shared downloadHandler
 * around each request. All retry phases share one counter.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using VelbeRio.Updater;

namespace  VelbeRio.Updater
{
    public class FileManager : MonoBehaviour
    {
        /// <summary>
        /// Set by VersionNumberDownloadHandler after a successful parse; the version loops in
        /// NeedUpdate and DoUpdate repeat until it is true.
        /// </summary>
        bool bVersionDownLoadOK = false;
        /// <summary>
        /// Version parsed from the downloaded version file, compared against the fingerprint's
        /// version.
        /// </summary>
        public VersionNumber currentVersionNumber;
        static FileManager _inst;

        /// <summary>
        /// Lazily creates a GameObject with this component when no instance exists yet; Awake then
        /// registers it.
        /// </summary>
        public static FileManager Inst
        {
            get
            {
                if (_inst == null)
                {
                    GameObject go = new GameObject("FileManager");
                    _inst = go.AddComponent<FileManager>();
                }
                return FileManager._inst;
            }
        }

        /// <summary>
        /// Files whose cached or built-in text fails the SHA check. CheckFileFingerprint fills the
        /// list and InvalidFileDownloadHandler empties it as downloads return.
        /// </summary>
        public List<string> invalidFiles = new List<string>();
        /// <summary>
        /// Remaining attempts, shared by whichever retry phase is running. DecRetryTimes consumes
        /// them and ResetRetryTimes restores them.
        /// </summary>
        private int mRetryTimes = UpdaterDefine.TryTimes;

        void Awake()
        {
            // The first instance wins; a later duplicate destroys its own GameObject.
            if (_inst == this || _inst == null)
            {
                _inst = this;
                if (DebugController.Inst.updaterDebug)
                {
                    UnityEngine.Debug.Log("persis " + Application.persistentDataPath);
                    UnityEngine.Debug.Log("data " + Application.dataPath);
                }
            }
            else
            {
                Destroy(gameObject);
            }
        }
        public void OnEnable()
        {
            // Subscribing here, paired with the removal in OnDisable, means a disabled manager
            // stops logging results.
            AssetBundleManager.downloadHandler += DownloadHandler;
        }
        public void OnDisable()
        {
            AssetBundleManager.downloadHandler -= DownloadHandler;
        }

        public void InitFingerprintFile()
        {
            Caching.CleanCache();
            //初始化的时候，便是在下载中心服务器上最新完整的bundle资源
            //默认从服务器上下载最新的指纹文件，而不是内部的
            string fingerprintString = GetFileString(UpdaterDefine.FingerprintFileName, true);
            string defaultFingerString = GetFileString(UpdaterDefine.FingerprintFileName, false);
            VersionNumber persistVersion = FingerprintJson.LoadVersion(fingerprintString);
            VersionNumber defaultVersion = FingerprintJson.LoadVersion(defaultFingerString);
            //如果固件版本比从服务器下载的版本要高，那么就是用固件
            if (VersionNumber.NeedUpdateApp(persistVersion, defaultVersion))
            {
                FingerprintJson.LoadData(fingerprintString);
            }
            else
            {
                //否则用服务器上下载的
                FingerprintJson.LoadData(defaultFingerString);
            }
        }

        public static string GetFileString(string _file, bool forceInnerFile = false)
        {
            string _fileString = null;
            // Example: data/a.bytes becomes data/a. It is looked up as
            // persistentDataPath/data/a.txt, and otherwise as the Resources asset data/a.
            string path = Path.Combine(Path.GetDirectoryName(_file), Path.GetFileNameWithoutExtension(_file));
            path = path.Replace("\\", "/");
            string cachePath = Path.Combine(Application.persistentDataPath, path + ".txt");
            // forceInnerFile skips the cache, so the built-in copy is read even when a cached one
            // exists.
            if (!forceInnerFile && File.Exists(cachePath))
            {
                return File.ReadAllText(cachePath);
            }
            TextAsset ta = Resources.Load(path) as TextAsset;
            if (ta != null)
            {
                _fileString = ta.text;
                // The text is copied before the asset is unloaded; a missing asset returns null.
                Resources.UnloadAsset(ta);
            }
            return _fileString;
        }

        public void UpdateAllInvalidFile(int _version)
        {
            if (invalidFiles.Count > 0)
            {
                // Plain assignment replaces every other subscriber, including the logging
                // DownloadHandler, so only InvalidFileDownloadHandler receives these downloads.
                AssetBundleManager.downloadHandler = InvalidFileDownloadHandler;
            }
            foreach (string file in invalidFiles)
            {
                // The extension is stripped here because AssetBundleManager adds .unity3d when it
                // builds the URL.
                string name = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file));
                // Each file gets its own coroutine, all started at once with the same version.
                StartCoroutine(AssetBundleManager.downloadAssetBundle(name, _version, FileType.FTText));
            }
        }
        public bool CheckFileFingerprint()
        {
            invalidFiles.Clear();
            // Each entry's text is fetched with the cache preferred, so a file cached by an
            // earlier download is the one that gets checked.
            foreach (Fingerprint.FilePrint filePrint in Fingerprint.s_fingerprint.filePrints)
            {
                if (!UpdaterUtil.CheckFileSha(GetFileString(filePrint.file, false), filePrint.sha))
                {
                    invalidFiles.Add(filePrint.file);
                }
            }
            // True only when every listed file matches; an empty list also counts as valid.
            return invalidFiles.Count == 0;
        }
        public delegate void CheckHandler(CheckResult _checkResult);

        /// <summary>
        /// Reports exactly one CheckResult through the handler. It reports Error when version
        /// attempts run out, NeedUpdate for an app version gap or any SHA mismatch, and VersionOK
        /// otherwise.
        /// </summary>
        public IEnumerator NeedUpdate(CheckHandler _checkHandler)
        {
            // The fingerprint is reloaded first so that the version and file list compared below
            // are current.
            Inst.InitFingerprintFile();
            ResetRetryTimes();
            bVersionDownLoadOK = false;
            // Each pass spends one retry. With a TryTimes of 3, the counter goes to 2, 1 and 0,
            // and the fourth call drops it to -1 and reports Error.
            while (!bVersionDownLoadOK)
            {
                if (!DecRetryTimes("update version"))
                {
                    _checkHandler(CheckResult.Error);
                    yield break;
                }
                // The handler is attached only around this request, so a version result is never
                // mistaken for another download.
                AssetBundleManager.downloadHandler += VersionNumberDownloadHandler;
                yield return StartCoroutine(AssetBundleManager.downloadAssetBundle(Path.GetFileNameWithoutExtension(UpdaterDefine.VersionNumberFileName), 0, FileType.FTText));
                AssetBundleManager.downloadHandler -= VersionNumberDownloadHandler;
            }
            // A version gap that needs a new app ends the check before any file SHA is computed.
            if (VersionNumber.NeedUpdateApp(currentVersionNumber, Fingerprint.s_fingerprint.versionNumber))
            {
                UnityEngine.Debug.Log("need update : currentVersionNumber: " + VersionNumber.VersionNumberToString(currentVersionNumber) + " Fingerprint.version : " + VersionNumber.VersionNumberToString(Fingerprint.s_fingerprint.versionNumber));
                _checkHandler(CheckResult.NeedUpdate);
                yield break;
            }
            bool haveInvalidFile = !CheckFileFingerprint();
            if (haveInvalidFile)
            {
                _checkHandler(CheckResult.NeedUpdate);
            }
            else
            {
                _checkHandler(CheckResult.VersionOK);
            }
        }

        /// <summary>
        /// Set by ProcessAssetBundleInit when built-in assets should be used, and reset to false at
        /// the start of each call.
        /// </summary>
        public static bool bIsNeedUseInner = false;

        public delegate void UpdateHandler(UpdateResult _updateResult);
        /// <summary>
        /// Reports one UpdateResult. It reports Error when any phase runs out of retries,
        /// NeedUpdate on an app version gap, and Done or DoneNoFile otherwise.
        /// </summary>
        public IEnumerator DoUpdate(UpdateHandler _updateHandler)
        {
            //first we need check the fingerprint from server 
            //1:asset builder will apply to update fingerprint to version control server . 
            //2:if need update .app ,the fingerprint is updated when the app installed. so we just consider update use this situtaion.
             yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            Inst.InitFingerprintFile();
            ResetRetryTimes();
            bVersionDownLoadOK = false;
            //从内嵌文件或本地文件加载版本文件，第一次默认的都是内嵌的文件，不管是不是Debug
            //第一次数外服务器上下载下来的文件，直接通过默认位置去下载
            //避免用户在本地修改，我们永远使用云下来的此版本指纹作为判断标准
            //这个指纹在上传打包后的各个平台，AB文件发布的时候必须重新生成一次
            //应该每个平台一个指纹，本地指纹必须和发布的此指纹一致才行
            //更新的时候，发布平台的指纹是最重要的，内嵌的各平台给出的指纹，都会被服务器中的同个平台产生的指纹所覆盖
            while (!bVersionDownLoadOK)
            {
                if (!DecRetryTimes("update version"))
                {
                    _updateHandler(UpdateResult.Error);
                    yield break;
                }
                AssetBundleManager.downloadHandler += VersionNumberDownloadHandler;
                yield return StartCoroutine(AssetBundleManager.downloadAssetBundle(Path.GetFileNameWithoutExtension(UpdaterDefine.VersionNumberFileName), 0, FileType.FTText));
                AssetBundleManager.downloadHandler -= VersionNumberDownloadHandler;
            }
            if (VersionNumber.NeedUpdateApp(currentVersionNumber, Fingerprint.s_fingerprint.versionNumber))
            {
                UnityEngine.Debug.Log("need update : currentVersionNumber: " + VersionNumber.VersionNumberToString(currentVersionNumber) + " Fingerprint.version : " + VersionNumber.VersionNumberToString(Fingerprint.s_fingerprint.versionNumber));
                _updateHandler(UpdateResult.NeedUpdate);
                yield break;
            }
            // Each phase starts with a fresh retry budget.
            ResetRetryTimes();
            bool haveInvalidFile = !CheckFileFingerprint();
            // haveInvalidFile can force only the first fingerprint download; after that the loop
            // continues only while NeedUpdateTable still holds.
            while (VersionNumber.NeedUpdateTable(currentVersionNumber, Fingerprint.s_fingerprint.versionNumber) || haveInvalidFile)
            {
                haveInvalidFile = false;
                if (!DecRetryTimes("update fingerprint"))
                {
                    _updateHandler(UpdateResult.Error);
                    yield break;
                }
                // FingerprintFileDownloadHandler writes the downloaded text into the persistent
                // cache, which InitFingerprintFile then prefers.
                AssetBundleManager.downloadHandler += FingerprintFileDownloadHandler;
                //第一次服务器上
                //因为用户更改了本地的指纹文件，无论怎么更改，只要版本号小于服务器版本，那么指纹文件一定会被下载下来的
                yield return StartCoroutine(AssetBundleManager.downloadAssetBundle(Path.GetFileNameWithoutExtension(UpdaterDefine.FingerprintFileName), 0, FileType.FTText));
                AssetBundleManager.downloadHandler -= FingerprintFileDownloadHandler;
                //重新加载指纹文件
                Inst.InitFingerprintFile();
            }
            ResetRetryTimes();
            bool notifyInvalidFile = false;
            // Repeats until every file matches; a file that downloads but still fails its SHA is
            // fetched again on the next pass.
            while (!CheckFileFingerprint())
            {
                notifyInvalidFile = true;
                //重新计算好无效文件
                string strLog = string.Empty;
                foreach (var file in invalidFiles)
                {
                    strLog += "\n" + file;
                }
                if (!DecRetryTimes(strLog))
                {
                    _updateHandler(UpdateResult.Error);
                    yield break;
                }
                // Version 0 is passed for every file, matching the version used for the version
                // and fingerprint downloads.
                UpdateAllInvalidFile(0);
                // InvalidFileDownloadHandler removes one entry per returned download, failures
                // included, so this wait ends once every request has come back.
                while (invalidFiles.Count != 0)
                {
                    //一只等到把bundle下载下来，才会执行
                    yield return null;
                }
            }
            //表示全部下载完成了
            UnityEngine.Debug.Log("all file update ok, just start game " + _updateHandler);
            if (_updateHandler != null)
            {
                // Done means at least one file was downloaded; DoneNoFile means everything already
                // matched.
                if (notifyInvalidFile)
                {
                    _updateHandler(UpdateResult.Done);
                }
                else
                {
                    //外面半完成，那么此UpdateFileNotifier对象就会被销毁掉，不再更新资源
                    _updateHandler(UpdateResult.DoneNoFile);
                }
            }
        }
        void DownloadHandler(string _file, FileType _type, WWW _www, DownloadResult _downloadResult, string _msg)
        {
            UnityEngine.Debug.Log("DownloadHandler " + _file + " " + _msg + " " + _downloadResult);
        }
        void VersionNumberDownloadHandler(string _file, FileType _type, WWW _www, DownloadResult _downloadResult, string _msg)
        {
            UnityEngine.Debug.Log("VersionNumberDownloadHandler " + _file + " " + _msg + " " + _downloadResult);
            switch (_downloadResult)
            {
                case DownloadResult.DROk:
                    {
                        // The asset inside the bundle is expected to share the bundle file's name
                        // without its extension.
                        TextAsset ta = _www.assetBundle.LoadAsset(Path.GetFileNameWithoutExtension(_file), typeof(TextAsset)) as TextAsset;
                        currentVersionNumber = VersionNumberJson.LoadData(ta);
                        // Unloading with true also destroys the TextAsset, so the version is
                        // parsed first.
                        _www.assetBundle.Unload(true);
                        bVersionDownLoadOK = true;
                        break;
                    }
                // A failure leaves bVersionDownLoadOK false, so the loop retries while attempts
                // remain.
                case DownloadResult.DRFailed:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        void FingerprintFileDownloadHandler(string _file, FileType _type, WWW _www, DownloadResult _downloadResult, string _msg)
        {
            UnityEngine.Debug.Log("FingerprintFileDownloadHandler " + _file + " " + _msg + " " + _downloadResult);
            switch (_downloadResult)
            {
                case DownloadResult.DROk:
                    {
                        TextAsset ta = _www.assetBundle.LoadAsset(Path.GetFileNameWithoutExtension(_file), typeof(TextAsset)) as TextAsset;
                       // Caching under the file's own path lets GetFileString find it by the same
                       // name.
                       CacheFile(_file, ta.bytes, _type);
                        _www.assetBundle.Unload(true);
                        break;
                    }
                case DownloadResult.DRFailed:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        void InvalidFileDownloadHandler(string _file, FileType _type, WWW _www, DownloadResult _downloadResult, string _msg)
        {
            UnityEngine.Debug.Log("InvalidFileDownloadHandler " + _file + " " + _msg + " " + _downloadResult);
            string nameNoExt = Path.GetFileNameWithoutExtension(_file);
            foreach (string str in invalidFiles)
            {
                string file = Path.GetFileNameWithoutExtension(_file);
                if (file.Equals(nameNoExt))
                {
                    invalidFiles.Remove(str);
                    break;
                }
            }
            switch (_downloadResult)
            {
                case DownloadResult.DROk:
                    {
                        TextAsset ta = _www.assetBundle.LoadAsset(Path.GetFileNameWithoutExtension(_file), typeof(TextAsset)) as TextAsset;
                        CacheFile(_file, ta.bytes, _type);
                        _www.assetBundle.Unload(true);
                        break;
                    }
                case DownloadResult.DRFailed:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // The handler detaches itself once the last invalid file has returned.
            if (invalidFiles.Count <= 0)
            {
                AssetBundleManager.downloadHandler -= InvalidFileDownloadHandler;
            }
        }

        /// <summary>
        /// Writes the bytes to persistentDataPath/&lt;dir&gt;/&lt;name&gt;.txt, the same path
        /// GetFileString checks first. Only FTText is handled; any other type logs and returns
        /// false.
        /// </summary>
        public static bool CacheFile(string _file, byte[] _bytes, FileType _fileType)
        {
            switch (_fileType)
            {
                case FileType.FTText:
                    {
                        string tempPath = Path.Combine(Application.persistentDataPath, Path.GetDirectoryName(_file));
                        // Directories are created first because FileMode.Create does not create
                        // missing folders.
                        CreateDir(tempPath);
                        string dest = Path.Combine(tempPath, Path.GetFileNameWithoutExtension(_file) + ".txt");
                        // FileMode.Create overwrites an existing cached copy.
                        FileStream tempStream = new FileStream(dest, FileMode.Create);
                        if (tempStream != null)
                        {
                            UnityEngine.Debug.Log("Cache dest : " + dest);
                            tempStream.Write(_bytes, 0, _bytes.Length);
                            tempStream.Close();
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

        public static void CreateDir(string _filefullpath)
        {
            // Example: /data/app/Config splits into '', data, app and Config. The loop then builds
            // /data, /data/app and /data/app/Config, creating each one that is missing.
            if (!File.Exists(_filefullpath))
            {
                string filefullpath = _filefullpath;
                // A trailing separator is cut first so that the split does not end in an empty
                // segment.
                if (filefullpath[filefullpath.Length - 1].Equals(System.IO.Path.DirectorySeparatorChar))
                {
                    filefullpath = _filefullpath.Substring(0, _filefullpath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                }
                string[] dirArr = filefullpath.Split(System.IO.Path.DirectorySeparatorChar);
                if (dirArr.Length > 1)
                {
                    string tempDir = dirArr[0];
                    for (int i = 1; i < dirArr.Length; i++)
                    {
                        tempDir = tempDir + System.IO.Path.DirectorySeparatorChar + dirArr[i];
                        if (!Directory.Exists(tempDir))
                        {
                            Directory.CreateDirectory(tempDir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decides at start-up between clearing cached text and using built-in assets, based on the
        /// built-in and cached fingerprint versions.
        /// </summary>
        public static void ProcessAssetBundleInit()
        {
            bIsNeedUseInner = false;
            Caching.CleanCache();
            //线加载此指纹，和本地Persis的指纹进行比较
            string fingerprintString = GetFileString(UpdaterDefine.FingerprintFileName, true);
            string defaultFingerString = GetFileString(UpdaterDefine.FingerprintFileName, false);
            VersionNumber persistVersion = FingerprintJson.LoadVersion(fingerprintString);
            VersionNumber defaultVersion = FingerprintJson.LoadVersion(defaultFingerString);
            //如果固件小于内嵌的Default，那么需要更新App
            //首先本地的固件版本小于服务器上的版本，那么一定会有更新，Updater一定会从服务器上下载
            //进而下载下来的指纹文件，包含的就是最新的版本
            //因为第一次是从内嵌文件中加载出来的，和服务器上一样
            //另外无论用户怎么更改本地的指纹文件，只要小于服务器上的，就会被覆盖掉
            if (VersionNumber.NeedDeletLocalBundle(persistVersion, defaultVersion))
            {
                //有新的Application需要下载
                DeletAllTypeFile(UnityEngine.Application.persistentDataPath, "*.txt");
            }
            else if (VersionNumber.NeedUseInner(persistVersion, defaultVersion))
            {
                //如果固件版本比从服务器下载版本低，那么就启用内嵌的资源
                bIsNeedUseInner = true;
            }

        }

        /// <summary>
        /// Deletes every file under sourceDir, at any depth, whose name matches the fileType search
        /// pattern, such as *.txt.
        /// </summary>
        public static void DeletAllTypeFile(string sourceDir, string fileType)
        {
            List<string> fileList = new List<string>();
            // Top-level matches are gathered first, then the matches in every subdirectory at any
            // depth.
            string[] ss1 = Directory.GetDirectories(sourceDir, "*", SearchOption.AllDirectories);
            string[] ss2 = Directory.GetFiles(sourceDir, fileType);
            for (int i = 0; i < ss2.Length; i++)
            {
                fileList.Add(ss2[i]);
            }
            for (int i = 0; i < ss1.Length; i++)
            {
                ss2 = Directory.GetFiles(ss1[i], fileType);
                for (int j = 0; j < ss2.Length; j++)
                {
                    fileList.Add(ss2[j]);
                }
            }

            foreach (var filename in fileList)
            {
                // The existence check skips files removed since the listing was taken.
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }
            }
        }

        /// <summary>
        /// 当尝试次数减一，小于0，变会返回false
        /// </summary>
        /// <param name="_errorLog"></param>
        /// <returns></returns>
        private bool DecRetryTimes(string _errorLog)
        {
            // Decrements before testing, so a counter reset to N allows N calls that return true.
            mRetryTimes--;
            if (mRetryTimes < 0)
            {
                UnityEngine.Debug.LogError("update file error : " + _errorLog);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 重置尝试值，设置回最初的值
        /// </summary>
        private void ResetRetryTimes()
        {
            mRetryTimes = UpdaterDefine.TryTimes;
        }
       
    }
}
