/*
 * Encrypts and decrypts strings with DES, using the first eight characters of a key string as the
 * key, the byte array Keys as the IV, and Base64 as the text form. It also produces MD5 and SHA1
 * digests. EncryptDES and DecryptDES need the same key for a round trip.
 */
using System;
using System.Data;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Web.UI;
using System.Web.Security;
using System.Web;

/// <summary>
/// strDES 字符串加密/解密
/// </summary>
public class strDES
{
    public strDES()
    {
    }

    /// <summary>
    /// DES加密字符串
    /// </summary>
    /// <param name="encryptString">待加密的字符串</param>
    /// <param name="encryptKey">加密密钥,要求为8位</param>
    /// <returns>加密成功返回加密后的字符串，失败返回null</returns>
    public static string EncryptDES(string encryptString, string encryptKey)
    {
        try
        {
            // DES needs an 8-byte key, so the key must have at least eight characters whose UTF-8
            // encoding is exactly eight bytes; otherwise an exception is caught and null is
            // returned. Output is padded to whole 8-byte blocks before Base64, so a 5-byte input
            // becomes 8 bytes and 12 characters.
            byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
            byte[] rgbIV = Keys;
            byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
            DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            return Convert.ToBase64String(mStream.ToArray());

        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// DES解密字符串
    /// </summary>
    /// <param name="decryptString">待解密的字符串</param>
    /// <param name="decryptKey">解密密钥,要求为8位,和加密密钥相同</param>
    /// <returns>解密成功返回解密后的字符串，失败返源串</returns>
    public static string DecryptDES(string decryptString, string decryptKey)
    {
        try
        {
            byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
            byte[] rgbIV = Keys;
            byte[] inputByteArray = Convert.FromBase64String(decryptString);
            DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            return Encoding.UTF8.GetString(mStream.ToArray());
        }
        catch
        {
            // On any failure, such as invalid Base64 or a different key, the input comes back
            // unchanged. Callers therefore cannot tell a failure from text that was never
            // encrypted.
            return decryptString;
        }
    }

    /// <summary>
    /// MD5摘要
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static string MD5(string str)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        // Hashes the bytes from the system's default code page and returns the 16-byte digest as
        // 24 Base64 characters. This is a different text form from GetMD5's hex string.
        byte[] data = md5.ComputeHash(Encoding.Default.GetBytes(str));
        return Convert.ToBase64String(data);
    }

    public static string GetMD5(string str)
    {
        // HashPasswordForStoringInConfigFile returns the digest as uppercase hexadecimal, 32
        // characters for MD5.
        return FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5");
    }
    /// <summary>
    /// 密码加密
    /// </summary>
    /// <param name="PasswordString"></param>
    /// <param name="PasswordFormat"></param>
    /// <returns></returns>
    public string EncryptPassword(string PasswordString, string PasswordFormat)
    {
        string EncryptedPassword = null;
        // Format names must match exactly, including case; anything other than "SHA1" or "MD5"
        // returns null.
        if (PasswordFormat == "SHA1")
        {
            EncryptedPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(PasswordString, "SHA1");
        }
        else if (PasswordFormat == "MD5")
        {
            EncryptedPassword = FormsAuthentication.HashPasswordForStoringInConfigFile(PasswordString, "MD5");
        }
        return EncryptedPassword;
    }
    //密钥8
    private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
}
