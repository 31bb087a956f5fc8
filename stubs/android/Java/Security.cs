// Stand-in for the Android host: java.security (the app imports the namespace; MessageDigest is its one type here).
namespace Java.Security
{
    public class MessageDigest : Java.Lang.Object
    {
        readonly System.Security.Cryptography.HashAlgorithm _h;
        readonly System.IO.MemoryStream _dados = new System.IO.MemoryStream();
        MessageDigest(System.Security.Cryptography.HashAlgorithm h) { _h = h; }

        public static MessageDigest GetInstance(string algorithm)
        {
            switch (algorithm.ToUpperInvariant().Replace("-", ""))
            {
                case "MD5": return new MessageDigest(System.Security.Cryptography.MD5.Create());
                case "SHA1": return new MessageDigest(System.Security.Cryptography.SHA1.Create());
                case "SHA256": return new MessageDigest(System.Security.Cryptography.SHA256.Create());
                // Unlike Java, which throws NoSuchAlgorithmException, this throws
                // ArgumentException.
                default: throw new System.ArgumentException("no such algorithm: " + algorithm);
            }
        }

        public void Update(byte[] input) => _dados.Write(input, 0, input.Length);
        public byte[] Digest() { var r = _h.ComputeHash(_dados.ToArray()); _dados.SetLength(0); return r; }
    }
}
