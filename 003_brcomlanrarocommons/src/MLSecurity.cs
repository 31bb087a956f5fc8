using System;
using System.Text;
using System.Security.Cryptography;

namespace br.com.lanraro.commons
{
    public static class MLSecurity
    {
        #region SHA1
        /// <summary>
        /// Gerar hash da String com o algoritmo SHA1
        /// </summary>
        /// <param name="value">string para gerar o hash</param>        
        /// <returns>retorna texto em SHA1</returns>
        public static string ToSHA1(this string value)
        {
            StringBuilder Sb = new StringBuilder();            

            Byte[] result = new ASCIIEncoding().GetBytes(value);
            SHA1 mySHA1 = SHA1.Create();

            Byte[] output = mySHA1.ComputeHash(result);
            foreach (Byte b in output)
            {
                Sb.Append(b.ToString("x2"));
            }

            return (Sb).ToString();
        }
        #endregion
        #region AES
        /// <summary>
        /// Encriptar String com o algoritmo AES
        /// </summary>
        /// <param name="cleartext">String para ser encriptado</param>
        /// <param name="key">senha de criptografia</param>
        /// <returns>retorna string encriptada</returns>
        public static string Encrypt(this string cleartext, string key)
        {
            var rijndael = new AesManaged();
            rijndael.KeySize = 128;
            rijndael.BlockSize = 128;
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;
            rijndael.Key = GenerateKey(key);
            rijndael.IV = new byte[16] { 1, 2, 3, 4, 5, 6, 6, 5, 4, 3, 2, 1, 7, 7, 7, 7 };
                        
            Byte[] result = Encoding.UTF8.GetBytes(cleartext);

            var encryptor = rijndael.CreateEncryptor();
            byte[] encrypted = encryptor.TransformFinalBlock(result, 0, result.Length);
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// Decriptar String com o algoritmo AES
        /// </summary>
        /// <param name="cipherText">String para ser decriptado</param>
        /// <param name="key">senha de decriptografia</param>
        /// <returns>retorna string decriptada</returns>
        public static string Decrypt(this string cipherText, string key)
        {
            var rijndael = new AesManaged();
            rijndael.KeySize = 128;
            rijndael.BlockSize = 128;
            rijndael.Mode = CipherMode.CBC;
            rijndael.Padding = PaddingMode.PKCS7;
            rijndael.Key = GenerateKey(key);
            rijndael.IV = new byte[16] { 1, 2, 3, 4, 5, 6, 6, 5, 4, 3, 2, 1, 7, 7, 7, 7 };
                        
            var decryptor = rijndael.CreateDecryptor();
            byte[] encrypted = Convert.FromBase64String(cipherText);
            byte[] decrypted = decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
            return Encoding.UTF8.GetString(decrypted);
        }

        /// <summary>
        /// Gerar key para encriptografar e decriptografar
        /// </summary>
        /// <param name="key">senha de criptografia</param>
        /// <returns>retorna chave de criptografia</returns>
        static byte[] GenerateKey(string key)
        {
            var salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER_");
            int iterations = 1024;

            var derived = new Rfc2898DeriveBytes(key, salt, iterations);
            return derived.GetBytes(16);
        }
        #endregion
    }
}
