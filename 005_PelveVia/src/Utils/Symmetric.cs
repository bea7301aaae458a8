/*
 * Encrypts and decrypts strings as Base64 under a text key. EncryptData always writes version 2: a
 * random 16-byte salt followed by AES-CBC ciphertext, whose key and IV come from PBKDF2 over the
 * key and that salt. DecryptData also reads version 1, which is TripleDES in ECB mode keyed by the
 * MD5 hash of the key. CreateAes holds the derivation that both directions share.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PelveVia.Utils
{
    /// <summary>
    /// Szyfrowanie symetryczne tekstow pliku ustawien. Wersja 1: TripleDES (ECB) z kluczem MD5(klucz).
    /// Wersja 2 i wyzsze: AES-256 (CBC), klucz i wektor z PBKDF2 (losowa sol zapisana przed szyfrogramem).
    /// Wynik w Base64.
    /// </summary>
    public class Symmetric
    {
        /// <summary>
        /// Decryption cuts the salt at this offset and must repeat the same iteration count, so
        /// changing either value makes earlier version-2 strings undecryptable.
        /// </summary>
        private const int SaltLength = 16;
        private const int Iterations = 10000;

        /// <summary>
        /// Szyfruje tekst w najnowszej wersji (2).
        /// </summary>
        public static string EncryptData(string key, string text)
        {
            byte[] salt = new byte[SaltLength];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);

            using (Aes aes = CreateAes(key, salt))
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                // Null text encrypts like an empty string. PKCS7 pads even zero bytes to one
                // 16-byte block, so null and "abc" alike give 16 cipher bytes, 32 with the salt,
                // and 44 Base64 characters.
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                byte[] cipher = enc.TransformFinalBlock(plain, 0, plain.Length);
                byte[] result = new byte[salt.Length + cipher.Length];
                Buffer.BlockCopy(salt, 0, result, 0, salt.Length);
                Buffer.BlockCopy(cipher, 0, result, salt.Length, cipher.Length);
                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// Odszyfrowuje tekst zapisany w podanej wersji; przy decrypt = false zwraca tekst bez zmian.
        /// </summary>
        public static string DecryptData(string key, string text, bool decrypt, int version)
        {
            // Null or empty text comes back unchanged, skipping Base64 decoding and the version
            // check.
            if (!decrypt || string.IsNullOrEmpty(text))
                return text;

            byte[] data = Convert.FromBase64String(text);
            if (version <= 1)
            {
                using (TripleDES des = TripleDES.Create())
                using (MD5 md5 = MD5.Create())
                {
                    des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                    des.Mode = CipherMode.ECB;
                    des.Padding = PaddingMode.PKCS7;
                    using (ICryptoTransform dec = des.CreateDecryptor())
                        return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
                }
            }

            if (data.Length < SaltLength)
                throw new CryptographicException("Niepoprawne dane zaszyfrowane.");
            byte[] salt = new byte[SaltLength];
            Buffer.BlockCopy(data, 0, salt, 0, SaltLength);
            using (Aes aes = CreateAes(key, salt))
            using (ICryptoTransform dec = aes.CreateDecryptor())
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, SaltLength, data.Length - SaltLength));
        }

        private static Aes CreateAes(string key, byte[] salt)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(key, salt, Iterations))
            {
                // Order matters here: key and IV come from one PBKDF2 output stream, the key being
                // its first 32 bytes and the IV the next 16, so swapping the calls would change
                // both and stored strings would no longer decrypt.
                aes.Key = kdf.GetBytes(32);
                aes.IV = kdf.GetBytes(16);
            }
            return aes;
        }
    }
}
