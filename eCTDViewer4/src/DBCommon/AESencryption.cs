/*
 * Turns text into Base64 AES ciphertext and back with one fixed key and IV held in static fields,
 * so text encrypted by Encrypt in one run can be decrypted by Decrypt in another. Both methods
 * build the same CBC/PKCS7 cipher from the UTF-8 bytes of those fields. Decrypt returns an empty
 * string on any failure instead of throwing. Test runs one round trip and prints both results to
 * the console.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace eCTDViewer4.DBCommon
{
    internal class AESencryption
    {
        /// <summary>
        /// The UTF-8 bytes of this string become Aes.Key, so their count must be 16, 24 or 32; any
        /// other length makes the Key assignment throw.
        /// </summary>
        private static string key = "REPLACE_WITH_KEY";
        /// <summary>
        /// The UTF-8 bytes of this string become the IV and must number exactly 16, the AES block
        /// size.
        /// </summary>
        private static string iv = "REPLACE_WITH_IV_";

        public static string Encrypt(string plainText)
        {
            byte[] encryptedBytes;

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Encoding.UTF8.GetBytes(key);
                aesAlg.IV = Encoding.UTF8.GetBytes(iv);
                // 添加以下两行以确保加密密码一致
                aesAlg.Mode = CipherMode.CBC;
                aesAlg.Padding = PaddingMode.PKCS7;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        swEncrypt.Write(plainText);
                    }
                    // ToArray runs only after the writer and CryptoStream are disposed, because
                    // disposing them flushes the final padded block into the MemoryStream.
                    encryptedBytes = msEncrypt.ToArray();
                }
            }

            return Convert.ToBase64String(encryptedBytes);
        }

        public static string Decrypt(string cipherText)
        {
            try
            {
                // Line feeds and tabs are removed so wrapped Base64 still parses; any other
                // non-Base64 character makes FromBase64String throw into the catch.
                cipherText = cipherText.Replace("\n", "").Replace("\t", "");
                byte[] cipherBytes = Convert.FromBase64String(cipherText);

                using (Aes aesAlg = Aes.Create())
                {
                    aesAlg.Key = Encoding.UTF8.GetBytes(key);
                    aesAlg.IV = Encoding.UTF8.GetBytes(iv);
                    // 添加以下两行以确保加密和解密密码一致
                    aesAlg.Mode = CipherMode.CBC;
                    aesAlg.Padding = PaddingMode.PKCS7;

                    ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                    using (MemoryStream msDecrypt = new MemoryStream(cipherBytes))
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                    {
                        return srDecrypt.ReadToEnd();
                    }
                }
            }
            catch
            {
            }
            // Reached when decoding or decrypting throws, for example on bad Base64 or bad
            // padding; a valid empty plaintext also comes back as an empty string.
            return "";
        }

        public static void Test()
        {
            // 测试示例
            string originalText = "DBTest123";

            // 加密
            string encryptedText = Encrypt(originalText);
            Console.WriteLine("Encrypted Text: " + encryptedText);

            // 解密
            string decryptedText = Decrypt(encryptedText);
            Console.WriteLine("Decrypted Text: " + decryptedText);
        }
    }
}
