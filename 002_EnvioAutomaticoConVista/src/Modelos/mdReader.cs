using System;
using System.Text;
using System.Runtime.InteropServices;

namespace EnvioAutomaticoConVista.Modelos
{
    /// <summary>
    /// Reads ini values through the Windows API and decrypts them with TripleDES.
    /// </summary>
    class mdReader
    {
        //Propiedades
        byte[] Key = { }; //Llave encriptacion.


        /// <summary>
        /// Path donde se encuentra el arhcivo INI.
        /// </summary>
        string path = @"C:\Program Files (x86)\Common Files\Microsip shared\Datos\ENVIOAUTOMATICOCONVISTA.INI";

        /// <summary>
        /// ### Constructor con parametros ###
        /// Se le debera de ingresar el formato (Ingresar la ubicacion del archivo).
        /// Inicializador :: Asignara el valor a elementos complejos.
        /// </summary>
        /// <remarks>
        /// Se le debera de ingresar el formato (Ingresar la ubicacion del archivo).
        /// el inicalizador para asignar un valor compejo en este caso es un path externo.
        /// </remarks>
        /// <param name="_path">Parametro que se le pasará para incicar donde se encuentra el archivo.</param>
        public mdReader(string _path)
        {
           path = _path;
         
        }
        public mdReader()
        { 

        }
        /// <summary>
        /// This returns the Base64 text of the MD5 hash of the UTF-8 input. It is one-way, so
        /// Desencriptar cannot undo it.
        /// </summary>
        public string Encriptar(string _cadenaAencriptar)
        {
            //Retornar mensaje encriptado
            var md5 = new System.Security.Cryptography.MD5CryptoServiceProvider(); 
                return(Convert.ToBase64String(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(_cadenaAencriptar))));
        }
        public string Desencriptar(string _cadenaAdesencriptar,string _key)
        {
            var des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            var ComputedHash = new System.Security.Cryptography.MD5CryptoServiceProvider();
            
            // The key is the 16-byte MD5 of the UTF-8 key text, so equal key text always yields
            // the same key.
            Key = ComputedHash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(_key));
            // ECB with the default PKCS7 padding, so the decoded input must be whole 8-byte
            // blocks.
            des.Mode = System.Security.Cryptography.CipherMode.ECB;
            des.Key = Key;

            try
            {
                byte[] OutputBuffer = Convertir(_cadenaAdesencriptar);
                return System.Text.Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(OutputBuffer, 0, OutputBuffer.Length));
            }
            catch
            {
                // Bad Base64, a wrong key or bad padding all end here, and callers must test for
                // the text ERROR.
                return "ERROR";
            }
        }
       
        byte[] Convertir(string _CadenaAConvertir)
        {
            var require = System.Text.Encoding.UTF8.GetBytes(_CadenaAConvertir);
            // The UTF-8 round trip leaves the text unchanged. FromBase64String throws on invalid
            // input, and that exception is caught in Desencriptar.
            return Convert.FromBase64String(System.Text.Encoding.UTF8.GetString(require));
        }
        /// <summary>
        /// Prop para obtener el valor de los parametros
        /// que funcionan con [CABECERA ||| VALOR].
        /// </summary>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Funcion para poder ya que lee el INI path.
        /// Tendra que ir a la (CABECERA y posteriormente a el atributo)
        /// </summary>
        /// <param name="Section">Es la (CABECERA) donde se encuentra vinculada la propiedad.</param>
        /// <param name="Key">Es el atributo que se desea conseguir.</param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            // At most 254 characters are returned, as the buffer also holds the terminator. A
            // missing file, section or key yields the empty default.
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();
        }
    }
}
