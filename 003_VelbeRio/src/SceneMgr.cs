using UnityEngine;
using System;
using System.Collections;

public class SceneMgr:MonoBehaviour 
{
    /// <summary>
    /// Static so RestartCurrentLevel still knows the last level requested through LoadLevel.
    /// </summary>
    static string curLevel = string.Empty;

    public static SceneMgr
        Get()
    {

        return s_instance;
    }

    public void RestartCurrentLevel()
    {
        // Only LoadLevel records curLevel, so a restart after a LoadLevelImmediate reloads the
        // earlier level.
        LoadLevelImmediate(curLevel);
    }

    public void LoadLevel(string level, bool manualActivation = false)
    {
        // Reset the already loaded flag: we've loaded.
        curLevel = level;
        m_isAlreadyLoaded = false;

        if (Application.isLoadingLevel)
        {
            // If Unity is already in the process of loading a level, we can't load a new one.  Ignore the request
            // and return immediately.
            return;
        }

        // The proxy always returns null, so m_asop stays null and the manual activation branch
        // below never runs.
        m_asop = _LoadLevelAsyncProxy(level);

        if (m_asop != null)
        {
            // Turn off automatic scene activation, if desired - Unity will finish 99% of the load process,
            // (that's where the 0.9 you see for asop.progress comes from), but it won't automatically activate
            // the new scene until allowSceneActivation is set to true.  Client code is then responsible for
            // checking on status, then turning on allowSceneActivation.
            m_asop.allowSceneActivation = !manualActivation;
            Application.backgroundLoadingPriority = ThreadPriority.High;
        }
    }

    public void LoadLevelImmediate(string level)
    {
        // Reset the already loaded flag: we've loaded.
        m_isAlreadyLoaded = false;

        if (Application.isLoadingLevel)
        {
            // If Unity is already in the process of loading a level, we can't load a new one.  Ignore the request
            // and return immediately.
            Debug.LogError("Call attempted to LoadLevel while a level is already in the process of loading; ignoring the load request...");
            return;
        }

        _LoadLevelImmediateProxy(level);
    }

    public void ActivateLoadedLevel()
    {
        if (m_asop != null)
        {
            m_asop.allowSceneActivation = true;
        }
        else
        {
            Debug.LogWarning("SceneMgr::ActivateLoadedLevel was called, but there is no inactive scene to activate!");
        }
    }

    public int GetLoadProcess()
    {
        int process = 0;
        if (m_asop != null)
        {
            // progress is 0 to 1, so 0.9 becomes 90.
            process = (int)(m_asop.progress * 100);
        }

        // After a scene finishes loading the result is always 100, whatever the operation reports.
        if (m_isAlreadyLoaded)
            process = 100;

        return process;
    }

    public bool IsLoadFinished()
    {
        if (m_asop != null)
        {
            // An async load with activation held stops at 0.9, so reaching it counts as finished;
            // with no operation this is always false.
            if (m_asop.progress >= 0.9f)
                return true;
        }
        return false;
    }

    private static AsyncOperation _LoadLevelAsyncProxy(string level)
    {
        // These scene names load through Application.LoadLevel; every other name goes through
        // LoadAssetsMgr.
        if (level.Equals("SelectChapterTest") ||
            level.Equals("LoadingScene") || level.Equals("Loading"))
        {
            Application.LoadLevel(level);
        }
        else
        {
            LoadAssetsMgr.LoadLevel(level);
        }

        return null;
    }


    private static void _LoadLevelImmediateProxy(string level)
    {
        if (level.Equals("SelectChapterTest") ||
            level.Equals("LoadingScene") || level.Equals("Loading")) 
        {
            Application.LoadLevel(level);
        }
        else
        {
            LoadAssetsMgr.LoadLevel(level);
        }
    }


    /// <summary>
    /// The instance is registered in the constructor, so Get can return it before Awake has run.
    /// </summary>
    public SceneMgr()
    {
        s_instance = this;
    }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void OnEnable()
    {
    }

    IEnumerator OnLevelWasLoaded(int level)
    {
        // Mark our new level as loaded, that way any systems which are standing by will know to proceed.
        m_isAlreadyLoaded = true;

        // If we're in manual activation mode, wait until the load process is finished before we clear out
        // the current AsyncOperation.
        while (m_asop != null && m_asop.allowSceneActivation == false)
        {
            yield return null;
        }

        // If we had an AsyncOperation, it's been 100% complete for a while now, so clear it out.
        m_asop = null;
    }
    
    void OnApplicationQuit()
    {
        // This is a pretty ugly hack to get around the fact that if you call LoadLevelAssync and then
        // attempt to shut down your game, Unity will crash.  Evidently the crash is related to the fact
        // that the underlying scene is still loading in a background thread somewhere, and when it finishes
        // loading (or fails to load, since we're shutting down), and attempts to do somethnig, it invokes
        // an error.  Since we're shutting down at this point, we don't really care.  So instead of letting
        // Unity quit, we abort the quit process, and remember that we're waiting for a load to complete.

        if (m_asop != null)
        {
            m_quitAfterCurrentLoad = true;
            // Quitting is cancelled while an async load is pending, and m_quitAfterCurrentLoad
            // records that a quit was asked for.
            Application.CancelQuit();
            Debug.Log("OnApplicationQuit : CancelQuit! Attempting to quit while a scene is loading; quitting after scene load finishes. Called from: " + this.name);
        }
        else
        {
            Debug.Log("OnApplicationQuit : Shutting down. Called from: " + this.name);
            s_instance = null;
        }
    }

    static SceneMgr s_instance;
    private AsyncOperation m_asop;                  // Reference to the current Unity load level operation.
    private bool m_quitAfterCurrentLoad;            // Set to true if we intercept a quit request, so we know to quit after level finishes loading.
    private bool m_isAlreadyLoaded;                 // Set to true when a load finishes.
}
