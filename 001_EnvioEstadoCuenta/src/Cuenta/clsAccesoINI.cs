/*
 * Reads and writes values in one INI file through the Windows profile-string functions, and
 * encrypts or decrypts strings with TripleDES so they can be stored there as Base64. The path
 * given to the constructor is used by the INI reader, the INI writer and the line appender. The
 * cipher and hash objects are shared by both crypto methods, which set the key again on each call.
 * A key is used only if getKey accepts it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Cryptography;
using Cuenta;

namespace Cuenta
{   
    class clsAccesoINI
    {
        TripleDESCryptoServiceProvider DES;
        MD5CryptoServiceProvider HashMD5;
        string path;
        /// <summary>La llave con la que se cifran los valores de los INI del programa.</summary>
        public const string Llave = "SECURE";

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);

        public clsAccesoINI(string INIPath)
        {
            var _with1 = this;
            _with1.DES = new TripleDESCryptoServiceProvider();
            _with1.HashMD5 = new MD5CryptoServiceProvider();
            path = INIPath;
        }

        /// <summary>
        /// Matches exactly and case-sensitively against the fixed list, so a differently cased key
        /// is rejected and the crypto methods return an empty string.
        /// </summary>
        bool getKey(string obtenerKey)
        {
		    bool results = false;
            switch (obtenerKey)
            {
                case "SECURE":
                case "SOME":
                case "VAR":
                case "TO":
                case "BE":
                case "REDEFINED":
                    results = true;
                    break;
                default:
                    results = false;
                    break;
            }
            return results;
        }

        public string Encriptar(string texto, string myKey)
        {
            string Encriptar = null;
            // The empty result comes from here only when both text and key are blank after
            // trimming; blank text with an accepted key is still encrypted. A null argument throws
            // at Trim.
            if (string.IsNullOrEmpty(texto.Trim()) && string.IsNullOrEmpty(myKey.Trim()))
            {
                Encriptar = "";
            }
            else
            {                
                if (getKey(myKey))
                {
                    // The MD5 of the key's UTF-16 bytes gives 16 bytes, which TripleDES takes as a
                    // 128-bit key. ECB uses no IV, so equal texts always give equal output.
                    DES.Key = HashMD5.ComputeHash(new UnicodeEncoding().GetBytes(myKey));
                    DES.Mode = CipherMode.ECB;
                    ICryptoTransform DESEncrypt = default(ICryptoTransform);
                    DESEncrypt = DES.CreateEncryptor();
                    // ASCII encoding turns any non-ASCII character into '?', so such text does not
                    // come back unchanged after decryption.
                    byte[] Buffer = System.Text.ASCIIEncoding.ASCII.GetBytes(texto);
                    Encriptar = Convert.ToBase64String(DESEncrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
                }
                else
                {
                    Encriptar = "";
                }
            }
            
            return Encriptar;
        }
        public string  Desencriptar(string texto, string myKey)
        {
            string Desencriptar = null;

            if (string.IsNullOrEmpty(texto.Trim()) && string.IsNullOrEmpty(myKey.Trim()))
            {
                Desencriptar = "";
            }
            else
            {
                //si la llave de desencripcion es valida
                if (getKey(myKey))
                {
                    DES.Key = HashMD5.ComputeHash(new UnicodeEncoding().GetBytes(myKey));
	                DES.Mode = CipherMode.ECB;
	                ICryptoTransform DESDecrypt = default(ICryptoTransform);
					DESDecrypt = DES.CreateDecryptor();
	                // Text that is not valid Base64 throws FormatException here.
	                byte[] Buffer = Convert.FromBase64String(texto);
					Desencriptar = System.Text.ASCIIEncoding.ASCII.GetString(DESDecrypt.TransformFinalBlock(Buffer, 0, Buffer.Length));
                }
                else
                {
                    //si la llave NO es valida devolver texto vacio
                    Desencriptar = "";
                }
                
            }
            
            return Desencriptar;
        }
        public void Generar(string texto)
        {
			// The true argument appends, and creates the file when it does not exist.
			using (StreamWriter W = new StreamWriter(path, true))
			{
			    W.WriteLine(texto);
		    }
        }
        public void EscribirValorINI(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        public String LeerValorINI(string Section, string Key)
        {
            var RetVal = new StringBuilder(255);
            // A missing key yields the empty default, and the 255-character buffer caps how much
            // of a value comes back.
            GetPrivateProfileString(Section, Key, "", RetVal, 255, this.path);
            return RetVal.ToString();
        }
    }
}
