/*
 * Converts a hex string to bytes and DES-decrypts them, returning UTF-8 text, or an empty string
 * when parsing or decryption fails.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace elvetra
{
	/// <summary>
	/// 注册数据的解密
	/// </summary>
	public class csSecurity
	{
		/// <summary>
		/// DES解密十六进制密文（密钥取前8个字符），不能解密时返回空串
		/// </summary>
		/// <param name="strCipher">十六进制密文</param>
		/// <param name="strKey">密钥</param>
		/// <returns>明文</returns>
		public static string SDecryptString(string strCipher, string strKey)
		{
			try
			{
				// Two hex digits make one byte and an odd last digit is ignored, so "ABC" yields
				// the single byte 0xAB.
				byte[] input = new byte[strCipher.Length / 2];
				for (int i = 0; i < input.Length; i++)
					input[i] = Convert.ToByte(strCipher.Substring(i * 2, 2), 16);
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				// A key under eight characters throws ArgumentOutOfRangeException here, which is
				// caught below as an ArgumentException.
				des.Key = Encoding.ASCII.GetBytes(strKey.Substring(0, 8));
				des.IV = des.Key;
				MemoryStream ms = new MemoryStream();
				CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
				cs.Write(input, 0, input.Length);
				cs.FlushFinalBlock();
				return Encoding.UTF8.GetString(ms.ToArray());
			}
			catch (FormatException)
			{
				return "";
			}
			catch (CryptographicException)
			{
				return "";
			}
			catch (ArgumentException)
			{
				return "";
			}
		}
	}
}
