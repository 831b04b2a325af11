/*
 * Decodes fingerprint JSON through MiniJSON into a Hashtable and builds either a VersionNumber or
 * a full Fingerprint, which is stored in the static Fingerprint.s_fingerprint. Both public entry
 * points share the private LoadVersion. It reads version, content_revision and build through
 * GetInt and keeps the defaults of a new VersionNumber for missing or non-integer fields. LoadData
 * accepts a null or partial document: sha falls back to an empty string and the file list to an
 * empty array.
 */
using System.Collections;

/// <summary>
/// 指纹文件的Json解析：
/// {"version":1,"content_revision":0,"build":0,"url":"","sha":"...","files":[{"file":"Table/public/Languages.txt","sha":"..."}]}
/// 版本字段同version文件（VersionNumberJson）。
/// </summary>
public class FingerprintJson
{
    //解析出版本号，没有内容或格式不对时为默认版本号(-1)
    public static VersionNumber LoadVersion(string json)
    {
        return LoadVersion(MiniJSON.jsonDecode(json) as Hashtable);
    }

    //解析到Fingerprint.s_fingerprint
    public static void LoadData(string json)
    {
        Hashtable script = MiniJSON.jsonDecode(json) as Hashtable;
        Fingerprint fingerprint = new Fingerprint();
        // LoadVersion handles a null script itself, so this call can run before the null check
        // below.
        fingerprint.versionNumber = LoadVersion(script);
        fingerprint.sha = string.Empty;
        fingerprint.filePrints = new Fingerprint.FilePrint[0];
        if (script != null)
        {
            if (script["sha"] != null)
            {
                fingerprint.sha = script["sha"].ToString();
            }
            ArrayList files = script["files"] as ArrayList;
            if (files != null)
            {
                // There is one entry per array element, including elements that are not objects;
                // those get an empty file and sha, so indexes still match the JSON list.
                fingerprint.filePrints = new Fingerprint.FilePrint[files.Count];
                for (int i = 0; i < files.Count; i++)
                {
                    Hashtable item = files[i] as Hashtable;
                    Fingerprint.FilePrint filePrint = new Fingerprint.FilePrint();
                    filePrint.file = (item != null && item["file"] != null) ? item["file"].ToString() : string.Empty;
                    filePrint.sha = (item != null && item["sha"] != null) ? item["sha"].ToString() : string.Empty;
                    fingerprint.filePrints[i] = filePrint;
                }
            }
        }
        // This runs even when the JSON did not decode, and then stores a fingerprint with the
        // default version and empty fields.
        Fingerprint.s_fingerprint = fingerprint;
    }

    static VersionNumber LoadVersion(Hashtable script)
    {
        VersionNumber versionNumber = new VersionNumber();
        if (script == null)
        {
            return versionNumber;
        }
        versionNumber.version = GetInt(script, "version", versionNumber.version);
        versionNumber.content_revision = GetInt(script, "content_revision", versionNumber.content_revision);
        versionNumber.build = GetInt(script, "build", versionNumber.build);
        if (script["url"] != null)
        {
            versionNumber.upgradeUrl = script["url"].ToString();
        }
        return versionNumber;
    }

    static int GetInt(Hashtable script, string key, int defaultValue)
    {
        int value;
        // MiniJSON returns numbers as double, so the value goes through ToString. A double 3
        // becomes "3" and parses, while 1.5 becomes "1.5" and fails, which keeps the default.
        if (script[key] != null && int.TryParse(script[key].ToString(), out value))
        {
            return value;
        }
        return defaultValue;
    }
}
