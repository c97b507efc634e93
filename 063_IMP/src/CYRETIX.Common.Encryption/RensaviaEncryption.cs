/*
 * Encrypts and decrypts byte arrays with RensaviaCryptoServiceProvider in CBC mode with PKCS7
 * padding, using a key and IV supplied by the caller. Both methods push the input through a
 * CryptoStream into a MemoryStream, call FlushFinalBlock and return the written bytes. Both carry
 * Obsolete attributes that point callers at DesEncryption.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace CYRETIX.Common.Encryption
{
    [Obsolete("Use CYRETIX.Common.Encryption.DesEncryption instead")]
    public class RensaviaEncryption
    {
        [Obsolete("Use CYRETIX.Common.Encryption.DesEncryption instead")]
        public byte[] Encrypt(byte[] dataToEncrypt, byte[] key, byte[] iv)
        {
            using (var rensavia = new RensaviaCryptoServiceProvider())
            {
                rensavia.Mode = CipherMode.CBC;
                rensavia.Padding = PaddingMode.PKCS7;
                // Key and IV sizes must suit the provider, and decryption needs the same key and
                // IV that were used to encrypt.
                rensavia.Key = key;
                rensavia.IV = iv;

                using (var outStream = new MemoryStream())
                {
                    var cStream = new CryptoStream(outStream, rensavia.CreateEncryptor(), CryptoStreamMode.Write);
                    cStream.Write(dataToEncrypt, 0, dataToEncrypt.Length);
                    // FlushFinalBlock writes the padded last block before the bytes are read out.
                    cStream.FlushFinalBlock();

                    // ToArray copies only the bytes written, unlike GetBuffer.
                    return outStream.ToArray();
                }
            }
        }

        [Obsolete("Use CYRETIX.Common.Encryption.DesEncryption instead")]
        public byte[] Decrypt(byte[] dataToDecrypt, byte[] key, byte[] iv)
        {
            using (var rensavia = new RensaviaCryptoServiceProvider())
            {
                rensavia.Mode = CipherMode.CBC;
                rensavia.Padding = PaddingMode.PKCS7;
                rensavia.Key = key;
                rensavia.IV = iv;

                using (var outStream = new MemoryStream())
                {
                    // Decryption also runs in write mode, feeding ciphertext in and collecting
                    // plaintext in outStream. Padding is checked at FlushFinalBlock, so a wrong
                    // key or damaged input usually throws CryptographicException there.
                    var cStream = new CryptoStream(outStream, rensavia.CreateDecryptor(), CryptoStreamMode.Write);
                    cStream.Write(dataToDecrypt, 0, dataToDecrypt.Length);
                    cStream.FlushFinalBlock();

                    return outStream.ToArray();
                }
            }
        }
    }
}
