/*
 * Extension helpers for the process layer: a hex SHA-1 digest used for voucher passwords,
 * replacement of the first match in a string, a session-expiry test on OpResponse, and
 * password-based AES encryption with matching decryption.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using br.com.lanraro.commons.model;

namespace br.com.lanraro.fretefacil.process
{
    public static class Utils
    {
        /// <summary>
        /// The text is encoded as ASCII, so any non-ASCII character becomes '?' before hashing. The
        /// result is 40 lowercase hex characters, two per hash byte.
        /// </summary>
        public static string ToSHA1(this string value)
        {
            StringBuilder sb;
            ASCIIEncoding pass;
            byte[] bytes;
            SHA1 sha1;
            byte[] hash;

            sb = new StringBuilder();   
            pass = new ASCIIEncoding();

            bytes = pass.GetBytes(value);
            sha1 = SHA1.Create();
            hash = sha1.ComputeHash(bytes);
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
        }
        public static string ReplaceFirst(this string text, string search, string replace)
        {
            int pos;
            
            // IndexOf here is culture-sensitive. With an empty search it returns 0, so the
            // replacement is put in front: "abc".ReplaceFirst("", "x") gives "xabc".
            pos = text.IndexOf(search);
            if (pos < 0) { return text; }

            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }
        /// <summary>
        /// Returns true only when the response carries a code equal to SessaoExpirada. A missing
        /// code counts as not expired.
        /// </summary>
        public static bool SessaoExpirado<T>(this OpResponse<T> response)
        {
            if (response.Code.HasValue)
            {
                if (response.Code.Value == TipoResponseCode.SessaoExpirada) { return true; }
            }

            return false;
        }
        /// <summary>
        /// The output is base64 of 16 salt bytes, then 16 IV bytes, then the CBC ciphertext. The
        /// same text and key give a different result on every call.
        /// </summary>
        public static string Encrypt(this string cleartext, string key)
        {
            byte[] clearTextBytes;
            byte[] salt;

            using var aes = new AesManaged();
            
            aes.KeySize = 128;
            aes.BlockSize = 128; 
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // A new salt and IV for every text; both go in front of the ciphertext.
            salt = RandomNumberGenerator.GetBytes(16);
            // The 16 bytes from GenerateKey match the 128-bit key size set above.
            aes.Key = GenerateKey(key, salt); 
            aes.GenerateIV();
            
            clearTextBytes = Encoding.UTF8.GetBytes(cleartext);
            using var encryptor = aes.CreateEncryptor();
            return Convert.ToBase64String(salt.Concat(aes.IV).Concat(encryptor.TransformFinalBlock(clearTextBytes, 0, clearTextBytes.Length)).ToArray());
        }
        /// <summary>
        /// Reverses Encrypt: it takes the salt and IV from the first 32 decoded bytes, derives the
        /// key again from the password and salt, and decrypts the rest. Decoded input shorter than
        /// 32 bytes throws on the slices.
        /// </summary>
        public static string Decrypt(this string cipherText, string key)
        {
            byte[] encryptedBytes;

            using var aes = new AesManaged();

            aes.KeySize = 128; 
            aes.BlockSize = 128; 
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            encryptedBytes = Convert.FromBase64String(cipherText);
            aes.Key = GenerateKey(key, encryptedBytes[..16]); 
            aes.IV = encryptedBytes[16..32];

            using var decryptor = aes.CreateDecryptor();
            return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(encryptedBytes, 32, encryptedBytes.Length - 32));
        }
        /// <summary>
        /// Uses PBKDF2 with SHA-256 and 100000 iterations, returning 16 bytes. Encrypt and Decrypt
        /// both call this, so changing any setting makes existing ciphertexts unreadable.
        /// </summary>
        static byte[] GenerateKey(string key, byte[] salt)
        {
            var iterations = 100000;

            return Rfc2898DeriveBytes.Pbkdf2(key, salt, iterations, HashAlgorithmName.SHA256, 16);
        }
    }
}
