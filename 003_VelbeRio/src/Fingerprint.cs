/*
 * Holds one platform's fingerprint: a version number and a SHA entry for each listed file.
 * FileManager reads filePrints and versionNumber from the shared static s_fingerprint.
 */
using System.Security.Cryptography;
using UnityEngine;
using VelbeRio.Updater;

/// <summary>
/// Fingerprint类，里面保存着该平台对应的，所有AB文件，具体到每个Ab文件的SHA值的Json文件，AB文件对应的根目录Manifest的SHA值，该平台的版本号
/// </summary>
public class Fingerprint
{

    public class FilePrint
    {
        public string sha;
        public string file;
    }
    //单个文件的值
    public string sha;
    //该平台的版本号
    public VersionNumber versionNumber;
    //此平台对应的AB文件的Manifest
    public FilePrint[] filePrints;
    public static Fingerprint s_fingerprint = new Fingerprint();
}
