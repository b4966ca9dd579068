using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    /// <summary>
    /// String helpers the forms call.
    /// </summary>
    public static class StringExtensions
    {
        // The key container used when no key name is given.
        private const string DefaultKeyContainer = "Obsalin";

        public static string Left(this string text, int length)
        {
            return text.Substring(0, Math.Min(length, text.Length));
        }

        public static string Right(this string text, int length)
        {
            return text.Substring(text.Length - Math.Min(length, text.Length));
        }

        /// <summary>
        /// The text after the first start up to the next end; "" when either is not there.
        /// </summary>
        public static string GetBetween(this string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options)
        {
            return text.Split(new[] { separator }, options);
        }

        /// <summary>
        /// RSA-encrypts the UTF-8 text to Base64 with the key pair kept in the container named key.
        /// </summary>
        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = OpenRSA(key))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = OpenRSA(key))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }

        private static RSACryptoServiceProvider OpenRSA(string key)
        {
            var csp = new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? DefaultKeyContainer : key };
            return new RSACryptoServiceProvider(csp);
        }
    }
}
