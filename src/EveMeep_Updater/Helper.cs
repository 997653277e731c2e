/*
 * File helpers for the updater: a name with or without its extension, and a file's MD5 digest
 * written as lower-case hexadecimal text.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EveMeep_Updater
{
    public static class Helper
    {
        public static string GetFileName(string path, bool withExtension)
        {
            return withExtension ? Path.GetFileName(path) : Path.GetFileNameWithoutExtension(path);
        }

        /// <summary>
        /// The file's MD5 hash in lower-case hex.
        /// </summary>
        public static string GetMD5HashFromFile(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream file = File.OpenRead(path))
            {
                StringBuilder hex = new StringBuilder();
                // "x2" writes each byte as two lower-case hex digits, so the 16-byte digest
                // becomes 32 characters.
                foreach (byte b in md5.ComputeHash(file)) hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }
    }
}
