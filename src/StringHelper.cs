/*
 * Offers string helpers for cutting text between two markers, taking its left or right part,
 * splitting on a string, and RSA encryption to and from base64. Encryption turns UTF-8 bytes into
 * OAEP-padded ciphertext with the key pair of a named container. DecryptRSA must therefore be
 * given the same key name as EncryptRSA.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringHelper
    {
        /// <summary>
        /// Searches ordinally and looks for the end marker only after the start marker. So "{+60}"
        /// with "{" and "}" gives from 1, to 4 and "+60", while a missing marker gives "".
        /// </summary>
        public static string GetBetween(string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0)
                return "";
            from += start.Length;
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string Left(this string text, int length) => text.Length <= length ? text : text.Substring(0, length);

        public static string Right(this string text, int length) => text.Length <= length ? text : text.Substring(text.Length - length);

        public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        // The key pair lives in a persisted key container, named by key or, when key is "", by the program's own name.
        private static RSACryptoServiceProvider Rsa(string key) =>
            new RSACryptoServiceProvider(new CspParameters { KeyContainerName = key == "" ? "Obsalin.MudahMy" : key });
    }
}
