/*
 * Encrypts and decrypts strings under a passphrase with Rijndael, using 256-bit blocks, CBC mode
 * and PKCS7 padding. The 256-bit key is derived by PBKDF2 through Rfc2898DeriveBytes with 1000
 * iterations. Encrypt draws a fresh random 32-byte salt and a 32-byte IV on each call, and returns
 * Base64 of salt, IV and ciphertext in that order. Decrypt splits that layout apart and derives
 * the same key again, so block size, key length, iteration count and byte order must match in both
 * methods.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace EnvioEstadoCuenta
{
    class clsStringCipher
    {
        public static string Encrypt(string plainText, string passPhrase)
        {
            // A new salt on each call means the same text encrypted twice gives different output;
            // the salt is stored inside the result so that Decrypt can derive the key again.
            var saltStringBytes = Generate256BitsOfRandomEntropy();
            // The IV is 32 bytes because the block size below is 256 bits, and RijndaelManaged
            // requires the IV length to equal the block size.
            var ivStringBytes = Generate256BitsOfRandomEntropy();
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, 1000))
            {

                // 32 bytes of derived output gives a 256-bit key.
                var keyBytes = password.GetBytes(32);
                using (var symmetricKey = new RijndaelManaged())
                {
                    // RijndaelManaged supports 256-bit blocks, but the AES classes do not, so only
                    // Rijndael configured this same way can read the output back.
                    symmetricKey.BlockSize = 256;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (var encryptor = symmetricKey.CreateEncryptor(keyBytes, ivStringBytes))
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                // FlushFinalBlock writes the padded last block into memoryStream,
                                // so it must run before ToArray. For example, a 5-byte input pads
                                // to one 32-byte block, so the output is 32 + 32 + 32 = 96 bytes,
                                // which is 128 Base64 characters.
                                cryptoStream.FlushFinalBlock();
                                var cipherTextBytes = saltStringBytes;
                                cipherTextBytes = cipherTextBytes.Concat(ivStringBytes).ToArray();
                                cipherTextBytes = cipherTextBytes.Concat(memoryStream.ToArray()).ToArray();
                                memoryStream.Close();
                                cryptoStream.Close();
                                return Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            // FromBase64String throws FormatException when the input is not valid Base64.
            var cipherTextBytesWithSaltAndIv = Convert.FromBase64String(cipherText);
            // These splits mirror the order used in Encrypt. An input shorter than 64 bytes yields
            // an IV shorter than 32 bytes, which CreateDecryptor rejects.
            var saltStringBytes = cipherTextBytesWithSaltAndIv.Take(32).ToArray();
            var ivStringBytes = cipherTextBytesWithSaltAndIv.Skip(32).Take(32).ToArray();
            var cipherTextBytes = cipherTextBytesWithSaltAndIv.Skip(64).Take(cipherTextBytesWithSaltAndIv.Length - 64).ToArray();

            using (var password = new Rfc2898DeriveBytes(passPhrase, saltStringBytes, 1000))
            {
                var keyBytes = password.GetBytes(32);
                using (var symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.BlockSize = 256;
                    symmetricKey.Mode = CipherMode.CBC;
                    symmetricKey.Padding = PaddingMode.PKCS7;
                    using (var decryptor = symmetricKey.CreateDecryptor(keyBytes, ivStringBytes))
                    {
                        using (var memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (var cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // After the padding is removed, the plaintext is never longer than
                                // the ciphertext, so this buffer is large enough;
                                // decryptedByteCount marks how much of it was filled.
                                var plainTextBytes = new byte[cipherTextBytes.Length];
                                var decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                memoryStream.Close();
                                cryptoStream.Close();
                                // Decodes with UTF-8 to match the GetBytes call in Encrypt, using
                                // only the bytes that were read.
                                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called twice in each Encrypt, once for the salt and once for the IV, so the two never
        /// share bytes.
        /// </summary>
        private static byte[] Generate256BitsOfRandomEntropy()
        {
            var randomBytes = new byte[32]; // 32 Bytes will give us 256 bits.
            using (var rngCsp = new RNGCryptoServiceProvider())
            {
                // Fill the array with cryptographically secure random bytes.
                rngCsp.GetBytes(randomBytes);
            }
            return randomBytes;
        }
    }
}
