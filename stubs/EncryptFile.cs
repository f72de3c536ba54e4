// Stand-in for the maker's file-encryption library (SELLELOR.Controller.EncryptFile): keeps a data
// file encrypted on disk with AES under a key of this stand-in's own.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SELLELOR.Controller.EncryptFile
{
    public class EncryptFile
    {
        // The key is derived from a fixed phrase; the file starts with the random IV.
        private static readonly byte[] KEY = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("SELLELOR stand-in data file key"));

        /// <summary>Writes an encrypted copy of plainFileName to encFileName; false on failure.</summary>
        public bool EncryptDataFile(string encFileName, string plainFileName)
        {
            try
            {
                byte[] plain = File.ReadAllBytes(plainFileName);
                using (Aes aes = Aes.Create())
                using (MemoryStream output = new MemoryStream())
                {
                    aes.Key = KEY;
                    aes.GenerateIV();
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(plain, 0, plain.Length);
                    }
                    File.WriteAllBytes(encFileName, output.ToArray());
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Restores plainFileName from encFileName; false on failure (missing or damaged file).</summary>
        public bool DecryptDataFile(string encFileName, string plainFileName)
        {
            try
            {
                byte[] data = File.ReadAllBytes(encFileName);
                using (Aes aes = Aes.Create())
                {
                    byte[] iv = new byte[aes.BlockSize / 8];
                    Array.Copy(data, iv, iv.Length);
                    aes.Key = KEY;
                    aes.IV = iv;
                    byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    File.WriteAllBytes(plainFileName, plain);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
