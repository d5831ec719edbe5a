/*
 * Encrypts strings to Base64 text and decrypts them back, using the Rijndael cipher with a 256-bit
 * block. Each call derives the key and IV from a password and salt through PBKDF2, so the same
 * pair gives the same bytes in both directions. The one-argument wrappers pass a fixed salt and
 * password, so their outputs only round-trip with each other.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Belvofen.QUANOMEX.Utils
{
    public class Crypto
    {
        public static string EncryptingString(string data)
        {
            return EncryptingStringRijndael(data, "SALT_PLACEHOLDER", "KEY_PLACEHOLDER");
        }

        public static string EncryptingStringRijndael(string data, string saltByte, string keypassword)
        {
            byte[] dataToEncrypt = Encoding.UTF8.GetBytes(data);
            byte[] salt = Encoding.UTF8.GetBytes(saltByte);
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            // A salt shorter than 8 UTF-8 bytes makes this constructor throw.
            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(keypassword, salt);
            rijndaelCipher.BlockSize = rijndaelCipher.LegalBlockSizes[0].MaxSize;
            rijndaelCipher.KeySize = rijndaelCipher.LegalKeySizes[0].MaxSize;
            // Block and key size both come out at 256 bits. That means the first 32 derived bytes
            // become the key and the next 32 the IV, drawn from one stream. Decryption repeats
            // this order, and swapping it would give a different key.
            rijndaelCipher.Key = rfc2898DeriveBytes.GetBytes(rijndaelCipher.KeySize / 8);
            rijndaelCipher.IV = rfc2898DeriveBytes.GetBytes(rijndaelCipher.BlockSize / 8);
            ICryptoTransform encryptor = rijndaelCipher.CreateEncryptor();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
            cryptoStream.Write(dataToEncrypt, 0, dataToEncrypt.Length);
            // Writes the final padded block; without it the last partial block would be missing
            // from the output.
            cryptoStream.FlushFinalBlock();
            cryptoStream.Close();
            return Convert.ToBase64String(memoryStream.ToArray());
        }

        public static string DecryptingString(string data)
        {
            return DecryptingStringRijndael(data, "SALT_PLACEHOLDER", "KEY_PLACEHOLDER");
        }

        public static string DecryptingStringRijndael(string data, string saltByte, string keypassword)
        {
            // Input that is not valid Base64 throws a FormatException here.
            byte[] cipherText = Convert.FromBase64String(data);
            byte[] salt = Encoding.UTF8.GetBytes(saltByte);
            RijndaelManaged rijndaelCipher = new RijndaelManaged();
            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(keypassword, salt);
            rijndaelCipher.BlockSize = rijndaelCipher.LegalBlockSizes[0].MaxSize;
            rijndaelCipher.KeySize = rijndaelCipher.LegalKeySizes[0].MaxSize;
            rijndaelCipher.Key = rfc2898DeriveBytes.GetBytes(rijndaelCipher.KeySize / 8);
            rijndaelCipher.IV = rfc2898DeriveBytes.GetBytes(rijndaelCipher.BlockSize / 8);
            ICryptoTransform decryptor = rijndaelCipher.CreateDecryptor();

            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Write);
            cryptoStream.Write(cipherText, 0, cipherText.Length);
            cryptoStream.Flush();
            // Closing finalizes the transform and strips the padding, so a wrong salt or password
            // usually surfaces here as a CryptographicException.
            cryptoStream.Close();
            byte[] plainBytes = memoryStream.ToArray();

            return Encoding.UTF8.GetString(plainBytes);
        }
    }
}
