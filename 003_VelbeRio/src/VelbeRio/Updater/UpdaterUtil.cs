/*
 * Helpers for the updater that parse JSON text with LitJson, compute and compare SHA-1 hex digests
 * of strings and files, and write string content to disk as UTF-8. BitConverter produces the
 * digests in uppercase. GetFileSha and GetStringSha then lowercase them, and CheckFileSha compares
 * ignoring case, so any of these outputs can be checked against the others. None of the methods
 * keep state.
 */
using LitJson;
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;


namespace VelbeRio.Updater
{
    public class UpdaterUtil
    {
        /// <summary>
        /// Returns false with a warning when the asset is null or its text does not parse.
        /// Otherwise the parsed result is left in _jsonData.
        /// </summary>
        public static bool LoadJsonData (TextAsset _asset, ref JsonData _jsonData)
        {
            if (_asset != null)
            {
                string str = _asset.text;
                if (LoadJsonData(str, ref _jsonData))
                {
                    return true;
                }
                
                Debug.LogWarning("Unable to parse Json file: " + _asset.name);
            }
            Debug.LogWarning("Unable to parse Json file");
            return false;
        }
        public static bool LoadJsonData(string _str, ref JsonData _jsonData)
        {
            try
            {
                // A JsonException is caught and turned into a null result, so malformed text
                // returns false instead of throwing.
                _jsonData = JsonMapper.ToObject(_str);
            }
            catch (JsonException)
            {
                _jsonData = null;
            }
            if (_jsonData != null)
                return true;
            Debug.LogWarning("Unable to parse Json file");
            return false; 
        }
        public static bool CheckFileSha(string _fileString, string _sha)
        {
			SHA1 md5 = new SHA1Managed();
			byte[] bt = Encoding.UTF8.GetBytes(_fileString);
			byte[] hash = md5.ComputeHash(bt);
			// BitConverter gives "0A-FF". Removing the dashes yields "0AFF", which is matched
			// against _sha ignoring case.
			string fileSha = BitConverter.ToString(hash).Replace("-", string.Empty);
		
			bool result =  (fileSha.Equals(_sha, StringComparison.OrdinalIgnoreCase));

			if (!result)
			{
				Debug.Log("sha " + fileSha);
				Debug.Log("_sha " + _sha);
			}
            return result;
        }
        
        public static string GetFileSha(string _fileName)
        {
            // Stays empty when the file is absent, so a missing file returns an empty string
            // rather than throwing.
            string fileSha = string.Empty;
            string _fileString = string.Empty;
            FileInfo fi = new FileInfo(_fileName);
            if ((fi != null) && (fi.Exists))
            {
                FileStream fileStream = new FileStream(_fileName, FileMode.Open);
                StreamReader stream = new StreamReader(fileStream);
                if (stream == null)
                {
                    Debug.Log(_fileName + " not found or not readable");
                }
                else
                {
					// The hash covers the decoded text re-encoded as UTF-8, not the raw file
					// bytes, so it can be compared with GetStringSha of the same text.
					_fileString = stream.ReadToEnd();
				}
				fileStream.Close();

				SHA1 md5 = new SHA1Managed();
				byte[] bt = Encoding.UTF8.GetBytes(_fileString);
				byte[] hash = md5.ComputeHash(bt);
				fileSha = BitConverter.ToString(hash).Replace("-", string.Empty);
            }
            return fileSha.ToLower();
        }
        
        public static string GetStringSha(string _string)
        {
			SHA1 md5 = new SHA1Managed();
			byte[] bt = Encoding.UTF8.GetBytes(_string);
			byte[] hash = md5.ComputeHash(bt);
			string fileSha = BitConverter.ToString(hash).Replace("-", string.Empty);
			return fileSha.ToLower(); 
        }

        public static bool CacheFile(string _filePath, string _fileContent)
        {
            // FileMode.Create truncates an existing file, so the new content replaces whatever was
            // cached there.
            FileStream fileStream = new FileStream(_filePath, FileMode.Create);
            if (fileStream != null)
            {
                Debug.Log("CacheFile: " + _filePath);
                byte[] cacheConetent = System.Text.Encoding.UTF8.GetBytes(_fileContent);
                fileStream.Write(cacheConetent, 0, cacheConetent.Length);
                fileStream.Close();
                return true;
            }

            return false;
        }
    }
}
