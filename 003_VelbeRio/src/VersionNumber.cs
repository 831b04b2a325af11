/*
 * A three-part version number (version, content_revision, build) plus an upgrade URL. It can be
 * parsed from "a.b.c" strings or from a JSON asset. Its comparisons decide between an app upgrade,
 * a content update and keeping bundled data. Each comparison looks at a single field, and build is
 * carried and printed but never compared.
 */
using UnityEngine;
using System;
using System.Collections;

public class VersionNumber
{
    public int version = -1;
    public int content_revision = -1;
    public int build = -1;
    public string upgradeUrl = string.Empty;
    
	/// <summary>
	/// Process-wide instance whose fields start at -1, with an empty URL.
	/// </summary>
	public static VersionNumber s_versionNumber = new VersionNumber();

    public static VersionNumber StringToVersionNumber(string _str)
    {
        VersionNumber versionNumber = new VersionNumber();
        int index1 = _str.IndexOf(".");
        int index2 = _str.LastIndexOf(".");
        
        versionNumber.version = int.Parse(_str.Substring(0, index1));
        versionNumber.content_revision = int.Parse(_str.Substring(index1 + 1, index2 - index1 - 1));
        versionNumber.build = int.Parse(_str.Substring(index2 + 1, _str.Length - index2 - 1));

        return versionNumber;
    }

    public static string VersionNumberToString(VersionNumber _versionNumber)
    {
        return string.Format("{0}.{1}.{2}", _versionNumber.version, _versionNumber.content_revision, _versionNumber.build);
    }

    public static bool NeedUpdateApp(VersionNumber _versionNumber1, VersionNumber _versionNumber2)
    {
        if (_versionNumber1.version != _versionNumber2.version)
            return true;
        else
            return false;
    }

	public static bool NeedDeletLocalBundle(VersionNumber _innerNumber, VersionNumber _localNumber)
	{
		if (_innerNumber.version != _localNumber.version)
			return true;
		else
			return false;
	}

	public static bool NeedUseInner(VersionNumber _innerNumber, VersionNumber _localNumber)
	{
		// Equal revisions also choose the inner copy.
		return _innerNumber.content_revision >= _localNumber.content_revision;
	}
    
    public static bool NeedUpdateTable(VersionNumber _versionNumber1, VersionNumber _versionNumber2)
    {
        Debug.Log("server version " + VersionNumberToString(_versionNumber1));
        Debug.Log("client version " + VersionNumberToString(_versionNumber2));

        if (_versionNumber1.content_revision != _versionNumber2.content_revision)
            return true;
        else
            return false;
    }

}
public class VersionNumberJson
{
	//parse json file to versionNuber
	public static VersionNumber LoadData(UnityEngine.TextAsset _asset)
	{
		VersionNumber versionNumber = new VersionNumber();
		Hashtable script = MiniJSON.jsonDecode(_asset.text) as Hashtable;
		// A missing key makes the Hashtable return null, so ToString throws. A non-numeric value
		// makes int.Parse throw.
		versionNumber.version = int.Parse(script["version"].ToString());
		versionNumber.content_revision = int.Parse(script["content_revision"].ToString());
		versionNumber.build = int.Parse(script["build"].ToString());
		versionNumber.upgradeUrl = script["url"].ToString();

		return versionNumber;


	}

}
