/*
 * Builds random codes of digits and letters from cryptographic random bytes, one byte per
 * character.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace AutoWebClass
{
    /// <summary>
    /// 随机验证码：由数字和字母组成
    /// </summary>
    public class ValidationCode
    {
        private const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

        //生成指定长度的随机码
        public string Next(int length)
        {
            byte[] bytes = new byte[length];
            new RNGCryptoServiceProvider().GetBytes(bytes);
            StringBuilder code = new StringBuilder(length);
            // Each byte picks a character by its remainder over the 62 symbols, e.g. byte 200
            // gives 200 % 62 = 14, which is 'E'.
            foreach (byte b in bytes) code.Append(Chars[b % Chars.Length]);
            return code.ToString();
        }
    }
}
