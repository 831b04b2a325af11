/*
 * Turns strings into DES ciphertext and back, with a key built from the graphics device
 * information. EnCodeString and DeCodeString supply that key to EncryptString and DecryptString,
 * which use the same 8 bytes as both key and IV and store ciphertext as dash-separated hex. Text
 * encoded on one device decodes only where the derived key comes out the same. Any exception is
 * logged, deletes all PlayerPrefs and returns an empty string.
 */
using System;
using System.Text;
using System.Security.Cryptography;

public class WalnutTools
{
	// 加密数据
	public static string EnCodeString(string sinputString)
	{
		return EncryptString(sinputString, GenerateKey());
	}

	// 解密数据
	public static string DeCodeString(string sinputString)
	{
		return DecryptString(sinputString, GenerateKey());
	}

    ///////////////////////////////////////////
    // 利用DES加密算法把字符串进行加密--加密顺序先加密后按base64 编码
    ///////////////////////////////////////////
	public static string EncryptString(string sinputString, string Skey)
	{
		try
		{
			if (!string.IsNullOrEmpty(sinputString))
			{
				byte[] sinputbytes = Encoding.UTF8.GetBytes(sinputString);
				DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
				// DES needs exactly 8 key bytes; a key string of any other length makes this throw
				// and sends control to the catch.
				DES.Key = ASCIIEncoding.ASCII.GetBytes(Skey);
				DES.IV = ASCIIEncoding.ASCII.GetBytes(Skey);
				ICryptoTransform desencrypt = DES.CreateEncryptor();
				byte[] EncodeStringbytes = desencrypt.TransformFinalBlock(sinputbytes, 0, sinputbytes.Length);
				return BitConverter.ToString(EncodeStringbytes);
			}
			else
			{
				return sinputString;
			}
		}
		catch (Exception)
		{
			UnityEngine.Debug.Log("EncryptString Error ClearAll");
			UnityEngine.PlayerPrefs.DeleteAll();
			return string.Empty;
		}
	}

	////////////////////////////////////////////////////
	//下面的函数用于将被加密的字符串解密
	////////////////////////////////////////////////////
	public static string DecryptString(string sinputString, string sKey)
	{
		try
		{
			if (!string.IsNullOrEmpty(sinputString))
			{
				// Reverses the hex format by parsing each dash-separated pair as one byte, so
				// "1A-2B" gives 0x1A and 0x2B. A pair that is not hex throws and reaches the
				// catch.
				string[] sinputStringArray = sinputString.Split("-".ToCharArray());
				byte[] EncryptedBytes = new byte[sinputStringArray.Length];
				for (int i = 0; i < sinputStringArray.Length; i++)
				{
					EncryptedBytes[i] = byte.Parse(sinputStringArray[i], System.Globalization.NumberStyles.HexNumber);
				}
				DESCryptoServiceProvider DES = new DESCryptoServiceProvider();
				DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
				DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
				ICryptoTransform desencrypt = DES.CreateDecryptor();
				byte[] decryptBytes = desencrypt.TransformFinalBlock(EncryptedBytes, 0, EncryptedBytes.Length);
				return Encoding.UTF8.GetString(decryptBytes);
			}
			else
			{
				return sinputString;
			}
		}
		catch (Exception)
		{
			UnityEngine.Debug.Log("DecryptString Error ClearAll");
			UnityEngine.PlayerPrefs.DeleteAll();
			return string.Empty;
		}
	}

    ///////////////////////////////////////////
    // 获得显卡的ID每台设备上都有不尽相同的数值存取在graphicsDeviceID
    ///////////////////////////////////////////
    public static string GetGraphicsDeviceID()
    {
        // Both ids are integers, so they are added before ToString: ids 100 and 200 give "300"
        // followed by the device name.
        return (UnityEngine.SystemInfo.graphicsDeviceID + UnityEngine.SystemInfo.graphicsDeviceVendorID).ToString() + UnityEngine.SystemInfo.graphicsDeviceName;
    }
	////////////////////////////////////////////////////
	//下面的函数将获取定义的加密的密钥、
	//每台设备生成的密钥都不相通获取显卡ID前八位
	//当显卡ID长度不够时用美观的ACSCII码补全
	/////////////////////////////////////////////////////
	private static string GenerateKey()
	{
		// Takes the first 8 ASCII bytes of the device string and pads shorter strings with a fixed
		// byte, so the key always has 8 characters.
		byte[] byteGraphicsDeviceID = Encoding.ASCII.GetBytes(GetGraphicsDeviceID());
		byte[] DESkey = new byte[8];
		for (int i = 0; i < 8; i++)
		{
			if (i < byteGraphicsDeviceID.Length)
			{
				DESkey[i] = byteGraphicsDeviceID[i];
			}
			else
			{
				DESkey[i] = 28;
			}
		}
		return ASCIIEncoding.ASCII.GetString(DESkey);
	}
}
