/*
 * Prepares the commercial SDK wrapped by the SDKC class so that a company can be opened.
 * setCurrentDirectory reads a DirectorioBase path from HKLM and passes it to
 * SDKC.SetCurrentDirectory. It then calls setNombrePaq, which starts an SDK session and sets the
 * package name. setAbreEmpresa opens a company by path afterwards, so the intended order is
 * setCurrentDirectory first, then setAbreEmpresa. Nonzero SDKC results are handed to SDKC.rError;
 * nothing here throws on them.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Text;
using System.Data;

namespace EnvioEstadoCuenta
{
    class clsFuncionesComercial
    {
        clsFuncionesConexionSQL objConexionSQL;
        clsFunciones objFunciones;
        SqlConnection conexion;
        public double lFolioDocto;
        public String lSerieDocto, Fecha, patharchivo;
        public int lIdDocto;
        int iSistema;

        public void setCurrentDirectory()
        {
            StringBuilder sb = new StringBuilder(512); // Almacén de RUTA DEL SDK
            // iSistema is fixed to 2 just before the switch, so only case 2 runs; it sets
            // SDKC.lLicencia to 205 instead of to iSistema, as the other cases do.
            iSistema = 2;

            string sistema = "";
            string nomPaq = "";

            switch (iSistema)
            {
                case 0:
                    sistema = "SOFTWARE\\Computación en Acción, SA CV\\Comercial";
                    nomPaq = "CONTPAQ I COMERCIAL";
                    SDKC.lLicencia = Convert.ToByte(iSistema);
                    break;
                case 1:
                    sistema = "SOFTWARE\\Aspel\\SAE\\5.00";
                    nomPaq = "ASPEL-SAE 5.0";
                    SDKC.lLicencia = Convert.ToByte(iSistema);
                    break;
                case 2:
                    sistema = "SOFTWARE\\Computación en Acción, SA CV\\Comercial";
                    nomPaq = "CONTPAQ I COMERCIAL";
                    SDKC.lLicencia = Convert.ToByte(205);
                    break;
                default:
                    sistema = "SOFTWARE\\Computación en Acción, SA CV\\Comercial";
                    nomPaq = "CONTPAQ I COMERCIAL";
                    SDKC.lLicencia = Convert.ToByte(iSistema);
                    break;
            }

           
            // OpenSubKey returns null for a missing key and GetValue returns null for a missing
            // value; either makes the next lines throw NullReferenceException. This method
            // therefore requires the key and its DirectorioBase value to exist under
            // HKEY_LOCAL_MACHINE.
            RegistryKey pRegKey = (Registry.LocalMachine).OpenSubKey(sistema);
            object regvalue = pRegKey.GetValue("DirectorioBase");
            long l = SDKC.SetCurrentDirectory(regvalue.ToString());
            // The session is started inside setNombrePaq, so it always comes after the current
            // directory has been set above.
            setNombrePaq(nomPaq);

        }


        public void setNombrePaq(string recibeSNombrePAQ)
        {

            int iResultado = 0;

           
            //Iniciar sesion de SDK
            SDKC.fInicioSesionSDK("SOFTWARE", "");

            // A null name skips fSetNombrePAQ and leaves only the session started by
            // fInicioSesionSDK.
            if (recibeSNombrePAQ != null)
            {

                //se setea nombre del sistema
                iResultado = SDKC.fSetNombrePAQ(recibeSNombrePAQ);

                // On a nonzero result the code calls rError, then fCierraEmpresa, then
                // fTerminaSDK, in that order. The method returns void, so the caller gets no sign
                // that this path was taken.
                if (iResultado != 0)
                {
                    SDKC.rError(iResultado);
                    SDKC.fCierraEmpresa();
                    SDKC.fTerminaSDK();
                }
            }
        }

        public void setAbreEmpresa(string rutaEmpresa){

            int iResultado = 0;

            //se abre empresa
            iResultado = SDKC.fAbreEmpresa(rutaEmpresa);

            // Unlike setNombrePaq, a failed open only goes to rError; the session is not ended
            // here.
            if (iResultado != 0) {
                SDKC.rError(iResultado);
            }

    }



        /// <summary>
        /// conexion stays null, lIdDocto stays 0, and iSistema keeps 0 until setCurrentDirectory
        /// assigns it.
        /// </summary>
        public clsFuncionesComercial()
        {
            this.objConexionSQL = new clsFuncionesConexionSQL();
            this.objFunciones = new clsFunciones();
            this.lFolioDocto = 0;
            this.lSerieDocto = "";
            this.Fecha = "";
            this.patharchivo = "";
        }
    }
}
