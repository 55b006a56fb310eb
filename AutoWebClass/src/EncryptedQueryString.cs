/*
 * Turns string key/value pairs into an opaque hex token and back. ToString URL-encodes the entries
 * as key=value&key=value, protects the UTF-8 bytes with DPAPI under machine scope, and hex-encodes
 * the result; the string constructor undoes each step in reverse. A token made on one machine
 * cannot be decrypted on another.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Web;
using System.Collections.Specialized;

namespace AutoWebClass
{
    /// <summary>
    /// 十六进制编码帮助类
    /// </summary>
    public static class HexEncoding
    {
        /// <summary>
        /// Writes each byte as two uppercase hex digits, so {10, 255} becomes "0AFF" and the output
        /// is twice the input length.
        /// </summary>
        public static string GetString(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Reads two hex digits per byte, so "0AFF" gives {10, 255}; an odd-length string makes the
        /// last Substring call throw.
        /// </summary>
        public static byte[] GetBytes(string data)
        {
            byte[] bytes = new byte[data.Length / 2];
            for (int i = 0; i < data.Length; i += 2)
                bytes[i / 2] = Convert.ToByte(data.Substring(i, 2), 16);
            return bytes;
        }
    }


    public class EncryptedQueryString : StringDictionary
    {
        public EncryptedQueryString()
        {
        }

 

        /// <summary>
        /// 根据加密字符串构造对象
        /// </summary>
        /// <param name="encryptedData"></param>
        public EncryptedQueryString(string encryptedData)
        {
            //转换为byte[]
            byte[] data = HexEncoding.GetBytes(encryptedData);

            //解密
            byte[] plainData = ProtectedData.Unprotect(data,
                null, DataProtectionScope.LocalMachine);

            //转换为字符串
            string plainTextData = Encoding.UTF8.GetString(plainData);

            //分解字符串，初始化字典集合
            int pos;
            // Every pair must contain '='; without one, IndexOf returns -1 and Substring throws. A
            // repeated key makes Add throw, and StringDictionary stores each key in lowercase.
            foreach (string pair in plainTextData.Split(new char[] { '&' }))
            {
                pos = pair.IndexOf('=');
                base.Add(HttpUtility.UrlDecode(pair.Substring(0, pos)),
                    HttpUtility.UrlDecode(pair.Substring(pos + 1)));
            }
        }

        //覆写ToString方法，返回加密的数据
        public override string ToString()
        {
            // Assumes at least one entry: with none, the trailing-& removal below gets index -1
            // and throws.
            StringBuilder sb = new StringBuilder();
            //将键值对构造成key=value&key=value形式的URL参数格式
            foreach (string key in base.Keys)
            {
                sb.Append(HttpUtility.UrlEncode(key));
                sb.Append("=");
                sb.Append(HttpUtility.UrlEncode(base[key]));
                sb.Append("&");
            }
            //将末尾多余的&去掉
            sb.Remove(sb.Length - 1, 1);
            //实现加密，提供此方法的程序集内所有的代码都可以对这段数据进行加密
            byte[] data = ProtectedData.Protect(
                Encoding.UTF8.GetBytes(sb.ToString()),
                null, DataProtectionScope.LocalMachine);

            //返回加密并转换为十六进制字符串后的字符串
            return HexEncoding.GetString(data);
        }
    }
}
