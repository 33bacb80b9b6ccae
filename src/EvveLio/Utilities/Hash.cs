using System.Text;

namespace EvveLio.Utilities
{
    public static class Hash
    {
        public static string MD5(string text)
        {
            return MD5(text, Encoding.UTF8);
        }

        /// <summary>The MD5 digest of the text's bytes in the encoding, as lower-case hex.</summary>
        public static string MD5(string text, Encoding encoding)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(encoding.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }
    }
}
