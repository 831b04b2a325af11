/*
 * Runs the startup resource update as a Unity coroutine and reports when it ends. InitVersion lets
 * only one run happen at a time. A run loads the local version from the stored fingerprint. With
 * an update root set, it fetches the version file with retries, lets FileManager check and
 * download changed files, then fetches any resource packs listed under "res". Progress goes in
 * steps (0, 10, 30, 30–100 while downloading, 100) to the TextMesh on VersionProgress, and Finish
 * calls doOne. Steps and problems collect in two static logs, which each run empties first.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Text;
using VelbeRio.Updater;
using ResTool;

namespace VersionTool
{
    /// <summary>
    /// 热更新：没有配置更新地址时直接结束；有更新地址时通过FileManager检查版本、下载有变化的文件，
    /// 进度写到VersionProgress的TextMesh（0-100），结束后调用doOne。
    /// 更新地址下：version.unity3d（VersionNumberJson，可带资源包列表"res"）、fingerprint.unity3d（FingerprintJson），
    /// 指纹里每个文件去掉后缀加 .unity3d（如 Table/public/Languages.unity3d），资源包为 名字.后缀。
    /// </summary>
    public class VersionMgr : MonoBehaviour
    {
        public delegate void VersionOverHandler();
        //更新结束的回调
        public static VersionOverHandler doOne;
        public static VersionMgr inst;
        //热更新地址根（file:// 或 http://，同AssetBundleManager.SetUrlRoot），为空时不检查更新
        public static string UpdateUrl = null;

        //更新地址后加的查询串，防止取到缓存
        static string randomNum = string.Empty;
        /// <summary>
        /// Static, so the text outlives the component; AddLog appends here and UpdateVersion
        /// empties it at the start of each run.
        /// </summary>
        static StringBuilder versionLog = new StringBuilder();
        /// <summary>
        /// Problems only: AddBug appends here and also logs a Unity warning, unlike AddLog.
        /// </summary>
        static StringBuilder versionBug = new StringBuilder();

        //更新信息同时显示到ShowBugMgr
        public bool showBug = false;
        //当前一段下载的长度（字节），VersionProgress按它播放这一段的进度
        public int secProgressLength = 1;
        //VersionProgress所在物体上的TextMesh，写总进度0-100，"100"为完成
        TextMesh progressText;

        /// <summary>
        /// Set by InitVersion and cleared only in Finish; while it is true, further InitVersion
        /// calls do nothing.
        /// </summary>
        bool m_isUpdating = false;
        /// <summary>
        /// Keeps TrackDownload looping; it is true only while FileManager.DoUpdate runs.
        /// </summary>
        bool m_isDownloading = false;

        public static void SetRandomNum(string num)
        {
            // randomNum is appended verbatim after the file name, so it must carry its own
            // separator, e.g. "?42" gives .../name.unity3d?42.
            randomNum = num ?? string.Empty;
        }

        public static string GetVersion()
        {
            // s_versionNumber first holds the local fingerprint's version and is replaced by the
            // server's after a successful update.
            return VersionNumber.VersionNumberToString(VersionNumber.s_versionNumber);
        }

        public static string GetVersionLog()
        {
            return versionLog.ToString();
        }

        public static string GetVersionBug()
        {
            return versionBug.ToString();
        }

        public void InitVersion()
        {
            if (m_isUpdating)
            {
                return;
            }
            m_isUpdating = true;
            StartCoroutine(UpdateVersion());
        }

        /// <summary>
        /// 清除下载缓存的更新文件
        /// </summary>
        public void ClearVersion()
        {
            // Clears Unity's asset bundle cache, then the .txt files under persistentDataPath; the
            // version number in memory is left unchanged.
            Caching.CleanCache();
            if (Directory.Exists(Application.persistentDataPath))
            {
                FileManager.DeletAllTypeFile(Application.persistentDataPath, "*.txt");
            }
            AddLog("clear version files");
        }

        IEnumerator UpdateVersion()
        {
            versionLog.Length = 0;
            versionBug.Length = 0;
            SetProgress(0);
            //程序的大版本与下载的指纹不同时（装了新程序），删除以前下载的文件
            FileManager.ProcessAssetBundleInit();
            // Reads the stored fingerprint through FileManager; this is the version GetVersion
            // reports unless an update replaces it.
            VersionNumber.s_versionNumber = FingerprintJson.LoadVersion(FileManager.GetFileString(UpdaterDefine.FingerprintFileName));
            AddLog("local version " + GetVersion());

            if (string.IsNullOrEmpty(UpdateUrl))
            {
                if (!ClientMgr.IsLocalRes)
                {
                    AddBug("no update url, resources stay as they are");
                }
                // Waiting one frame keeps doOne from running inside InitVersion's StartCoroutine
                // call, since a coroutine runs synchronously up to its first yield.
                yield return null;
                Finish();
                yield break;
            }

            AssetBundleManager.SetUrlRoot(UpdateUrl);
            bool reachable = false;
            string versionText = null;
            // At most TryTimes requests, stopping at the first one without error; if all fail,
            // versionText holds the last failed response and only local resources are used.
            for (int i = 0; i < UpdaterDefine.TryTimes && !reachable; i++)
            {
                string url = UpdateUrl.TrimEnd('/') + "/" + Path.GetFileNameWithoutExtension(UpdaterDefine.VersionNumberFileName) + ".unity3d" + randomNum;
                WWW www = new WWW(url);
                yield return www;
                reachable = string.IsNullOrEmpty(www.error);
                // At least 1, even for an empty response.
                secProgressLength = Mathf.Max(1, www.bytes.Length);
                // Kept for DownloadRes, which reads the "res" list from it; the version decision
                // itself is made by FileManager.
                versionText = Encoding.UTF8.GetString(www.bytes);
                if (!reachable)
                {
                    AddBug("update url not reachable: " + url + " " + www.error);
                }
            }
            SetProgress(10);

            if (reachable)
            {
                CheckResult checkResult = CheckResult.Error;
                // The lambda carries the coroutine's result out; if it is never called,
                // checkResult stays Error.
                yield return StartCoroutine(FileManager.Inst.NeedUpdate(r => checkResult = r));
                //NeedUpdate只比较大版本和本地文件，服务器上内容版本不同时也要更新
                if (checkResult == CheckResult.VersionOK && VersionNumber.NeedUpdateTable(FileManager.Inst.currentVersionNumber, Fingerprint.s_fingerprint.versionNumber))
                {
                    checkResult = CheckResult.NeedUpdate;
                }
                AddLog("check version: " + checkResult);
                SetProgress(30);
                bool updated = false;
                bool newApp = false;
                if (checkResult == CheckResult.NeedUpdate)
                {
                    UpdateResult updateResult = UpdateResult.Error;
                    m_isDownloading = true;
                    // Started without waiting, so it polls while DoUpdate runs; clearing
                    // m_isDownloading afterwards ends its loop on the next frame.
                    StartCoroutine(TrackDownload());
                    yield return StartCoroutine(FileManager.Inst.DoUpdate(r => updateResult = r));
                    m_isDownloading = false;
                    AddLog("update: " + updateResult);
                    // Done and DoneNoFile both count as updated; UpdateResult.NeedUpdate is taken
                    // to mean that the files can't be patched and a new application is needed.
                    updated = updateResult == UpdateResult.Done || updateResult == UpdateResult.DoneNoFile;
                    if (updateResult == UpdateResult.NeedUpdate)
                    {
                        newApp = true;
                        AddBug("a new application is needed: " + FileManager.Inst.currentVersionNumber.upgradeUrl);
                    }
                    else if (updateResult == UpdateResult.Error)
                    {
                        AddBug("update failed, local resources are used");
                    }
                }
                else if (checkResult == CheckResult.Error)
                {
                    AddBug("version check failed, local resources are used");
                }
                //更新完成后，本地版本即服务器版本
                if (updated && FileManager.Inst.currentVersionNumber != null)
                {
                    VersionNumber.s_versionNumber = FileManager.Inst.currentVersionNumber;
                }
                // Packs are fetched whenever the check didn't error and no new application is
                // required, so also when the version was current or the file update failed.
                if (checkResult != CheckResult.Error && !newApp)
                {
                    yield return StartCoroutine(DownloadRes(versionText));
                }
            }
            // Also reached when the root is unreachable; the run then ends on the local version.
            Finish();
        }

        /// <summary>
        /// 版本文件里的资源包列表 "res":[{"type":"1","name":"Cube","suffix":"ug"}] 放进ResMgr.versionResDatas，
        /// 本地（ResMgr.persistentURL + 名字.后缀）没有的资源包从更新地址下载
        /// </summary>
        IEnumerator DownloadRes(string versionText)
        {
            // Text that isn't a JSON object, or that has no "res" array, ends here and leaves
            // versionResDatas as it was.
            Hashtable script = MiniJSON.jsonDecode(versionText) as Hashtable;
            ArrayList resList = script != null ? script["res"] as ArrayList : null;
            if (resList == null)
            {
                yield break;
            }
            ResMgr.versionResDatas.Clear();
            // Each entry must be an object with type, name and suffix; a missing key gives null,
            // and ToString on it throws.
            foreach (Hashtable item in resList)
            {
                VersionResData data = new VersionResData();
                data.resType = item["type"].ToString();
                data.resName = item["name"].ToString();
                data.suffix = item["suffix"].ToString();
                ResMgr.versionResDatas.Add(data);
                // The parts are joined without a separator, e.g. persistentURL "P/" with Cube and
                // ug gives P/Cube.ug, so persistentURL needs its trailing separator.
                string path = ResMgr.persistentURL + data.resName + "." + data.suffix;
                // A pack already on disk makes no request; otherwise there are up to TryTimes
                // attempts, stopping once a write succeeds.
                for (int i = 0; i < UpdaterDefine.TryTimes && !File.Exists(path); i++)
                {
                    WWW www = new WWW(UpdateUrl.TrimEnd('/') + "/" + data.resName + "." + data.suffix + randomNum);
                    yield return www;
                    if (string.IsNullOrEmpty(www.error))
                    {
                        // Creates any missing folders of the path before writing.
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path, www.bytes);
                    }
                    else
                    {
                        // A pack that never downloads stays listed in versionResDatas; the failure
                        // is only logged.
                        AddBug("download failed: " + path + " " + www.error);
                    }
                }
            }
        }

        //下载无效文件时，按剩余文件数计算进度 30-100
        IEnumerator TrackDownload()
        {
            // total keeps the highest count seen, so progress is measured against the largest list
            // as it gets shorter.
            int total = 0;
            while (m_isDownloading)
            {
                int left = FileManager.Inst.invalidFiles.Count;
                if (left > total)
                {
                    total = left;
                }
                if (total > 0)
                {
                    // Multiplying before dividing keeps integer division from dropping to zero:
                    // total 20, left 5 gives 30 + 1050 / 20 = 82. The total > 0 check avoids
                    // dividing by zero before the list fills.
                    SetProgress(30 + 70 * (total - left) / total);
                }
                yield return null;
            }
        }

        void SetProgress(int progress)
        {
            // The object is looked up on first use and again on each call until it is found;
            // without the object or a TextMesh, progress is dropped silently.
            if (progressText == null)
            {
                GameObject go = GameObject.Find("VersionProgress");
                progressText = go != null ? go.GetComponent<TextMesh>() : null;
            }
            if (progressText != null)
            {
                progressText.text = progress.ToString();
            }
        }

        void Finish()
        {
            SetProgress(100);
            // Cleared before doOne, so the callback can start a new run through InitVersion.
            m_isUpdating = false;
            AddLog("version " + GetVersion());
            if (doOne != null)
            {
                doOne();
            }
        }

        void AddLog(string text)
        {
            versionLog.AppendLine(text);
            if (showBug && ShowBugMgr.inst != null)
            {
                ShowBugMgr.inst.ShowBug(text);
            }
        }

        void AddBug(string text)
        {
            versionBug.AppendLine(text);
            Debug.LogWarning(text);
            if (showBug && ShowBugMgr.inst != null)
            {
                ShowBugMgr.inst.ShowBug(text);
            }
        }
    }
}
