/*
 * Encodes a string as Base64 over its UTF-8 bytes and decodes such text back, so
 * BaseDecode(BaseEncode(s)) returns s.
 */
using System;
namespace com.obvolor.cusdeci.common.config
{
    public class CBase64
    {
        public static string BaseEncode(string strSource)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            Byte[] byteSource = encoding.GetBytes(strSource);
            return Convert.ToBase64String(byteSource);
        }
        
        public static string BaseDecode(string strEncoded)
        {
            // Throws FormatException when the input is not valid Base64.
            Byte[] byteEncoded = Convert.FromBase64String(strEncoded);
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetString(byteEncoded);
        }
        
    }
}
