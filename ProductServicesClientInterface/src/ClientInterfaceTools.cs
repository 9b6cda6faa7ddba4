/*
 * Checks that Key is a Base64 RSA PKCS#1 v1.5 signature over the SHA-256 hash of Message's ASCII
 * bytes, using a public key embedded as XML. It returns true only when verification succeeds. A
 * bad Base64 string, a key parse error or any other exception ends in false.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ProductServices.ClientInterface
{
    public class ClientInterfaceTools
    {
        public static bool IsValidEncryption(string Message, string Key)
        {
            try
            {
                string? XMLKey = @"<RSAKeyValue><Modulus>ybyoZm8OBhgXLbhgepWKX9/D6MeUKPKN820Dg4Osy0lBLx55ENM+w6PntKEJzPSRWX/WTMR9thPQsKFROEfblhzj1zfkYFW1atqbjXYNWB0lnMVUaQ7upt3ZGcw1WXzGNzAGCd89axqcNvE8ITQkI504NjplwDVEcAb2vn/Jt2UxSOwvCayUgkYR/t0jkhCvEpZfFbzgDlSejVjVS4ax8r3rfPb9oYGeOP0lHIkcRzlhBAPHPA893wbXkD5VfDfnqkVU6NRqNyfq2q6wkzaOfCSpFFVh3pVWWNqJqCl8J/ks30ZT+kCTwmSH9ANmLkAmFlLQwrySIx5zuBtd+tw91Q==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
                byte[] hashedData;
                // ASCII encoding turns each non-ASCII character into '?', so such characters are
                // hashed as that byte.
                byte[] asciiBytes = ASCIIEncoding.ASCII.GetBytes(Message);
                using (SHA256 sha = SHA256.Create())
                    hashedData = sha.ComputeHash(asciiBytes);

                RSA rsa = RSA.Create();
                rsa.FromXmlString(XMLKey);
                RSAPKCS1SignatureDeformatter deformatter = new RSAPKCS1SignatureDeformatter(rsa);
                // The hash algorithm must be set so that it matches the digest identifier inside
                // the signature.
                deformatter.SetHashAlgorithm("SHA256");

                if (deformatter.VerifySignature(hashedData, Convert.FromBase64String(Key)))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                string Message2 = ex.Message;
            }

            return false;
        }
    }
}
