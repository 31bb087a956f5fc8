using System;
using System.Security.Cryptography;
using System.Text;
using br.com.lanraro.commons.model;

namespace br.com.lanraro.fretefacil.process
{
    public static class Utils
    {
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
            
            pos = text.IndexOf(search);
            if (pos < 0) { return text; }

            return text.Substring(0, pos) + replace + text.Substring(pos + search.Length);
        }
        public static bool SessaoExpirado<T>(this OpResponse<T> response)
        {
            if (response.Code.HasValue)
            {
                if (response.Code.Value == TipoResponseCode.SessaoExpirada) { return true; }
            }

            return false;
        }
        public static string Encrypt(this string cleartext, string key)
        {
            AesManaged aes;
            byte[] clearTextBytes;
            ICryptoTransform encryptor;

            aes = new AesManaged();
            
            aes.KeySize = 128;
            aes.BlockSize = 128; 
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = GenerateKey(key); 
            aes.IV = new byte[] { 1, 2, 3, 4, 5, 6, 6, 5, 4, 3, 2, 1, 7, 7, 7, 7 };
            
            clearTextBytes = Encoding.UTF8.GetBytes(cleartext);
            encryptor = aes.CreateEncryptor();
            return Convert.ToBase64String(encryptor.TransformFinalBlock(clearTextBytes, 0, clearTextBytes.Length));
        }
        public static string Decrypt(this string cipherText, string key)
        {
            AesManaged aes;
            ICryptoTransform decryptor;
            byte[] encryptedBytes;

            aes = new AesManaged();

            aes.KeySize = 128; 
            aes.BlockSize = 128; 
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = GenerateKey(key); 
            aes.IV = new byte[] { 1, 2, 3, 4, 5, 6, 6, 5, 4, 3, 2, 1, 7, 7, 7, 7 };

            decryptor = aes.CreateDecryptor();
            encryptedBytes = Convert.FromBase64String(cipherText);
            return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(encryptedBytes, 0, encryptedBytes.Length));
        }
        static byte[] GenerateKey(string key)
        {
            byte[] salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER");
            var interactions = 1024;
            Rfc2898DeriveBytes keyGenrator;

            keyGenrator = new Rfc2898DeriveBytes(key, salt, interactions);
            return keyGenrator.GetBytes(16);
        }
    }
}
