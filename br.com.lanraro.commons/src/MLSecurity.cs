using System;
using System.Linq;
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
            StringBuilder sb = new StringBuilder();            

            Byte[] bytes = new ASCIIEncoding().GetBytes(value);
            SHA1 mySHA1 = SHA1.Create();

            Byte[] output = mySHA1.ComputeHash(bytes);
            foreach (Byte b in output)
            {
                sb.Append(b.ToString("x2"));
            }

            return sb.ToString();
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
            // A new salt and IV for every message; both go in front of the ciphertext.
            byte[] salt = RandomNumberGenerator.GetBytes(16);
            rijndael.Key = GenerateKey(key, salt);
            rijndael.GenerateIV();
                        
            Byte[] clearTextBytes = Encoding.UTF8.GetBytes(cleartext);

            var encryptor = rijndael.CreateEncryptor();
            byte[] encrypted = encryptor.TransformFinalBlock(clearTextBytes, 0, clearTextBytes.Length);
            return Convert.ToBase64String(salt.Concat(rijndael.IV).Concat(encrypted).ToArray());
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
            byte[] encrypted = Convert.FromBase64String(cipherText);
            rijndael.Key = GenerateKey(key, encrypted[..16]);
            rijndael.IV = encrypted[16..32];
                        
            var decryptor = rijndael.CreateDecryptor();
            byte[] decrypted = decryptor.TransformFinalBlock(encrypted, 32, encrypted.Length - 32);
            return Encoding.UTF8.GetString(decrypted);
        }

        /// <summary>
        /// Gerar key para encriptografar e decriptografar
        /// </summary>
        /// <param name="key">senha de criptografia</param>
        /// <param name="salt">salt aleatório da mensagem</param>
        /// <returns>retorna chave de criptografia</returns>
        static byte[] GenerateKey(string key, byte[] salt)
        {
            int iterations = 100000;

            return Rfc2898DeriveBytes.Pbkdf2(key, salt, iterations, HashAlgorithmName.SHA256, 16);
        }
        #endregion
    }
}
