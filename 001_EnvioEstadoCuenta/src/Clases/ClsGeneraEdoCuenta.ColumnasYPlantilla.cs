/*
 * Hides optional contact and balance columns on a generated account-statement worksheet, reads the
 * Excel template path from an INI file beside the executable, and sets up the class's helper
 * objects in the constructor. Column hiding reads a per-company string of '1'/'0' flags and
 * deletes a disabled column only when its header cell holds the expected title. It counts the
 * deletions so that each later header is looked up at its shifted letter.
 */
using Cuenta;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace EnvioEstadoCuenta.Clases {
    internal partial class ClsGeneraEdoCuenta {

        #region Ocultar Columnas Excel (OcultarColumnasExcel)
        public void OcultarColumnasExcel(Excel.Worksheet worksheet, int FilaTitulo, string IdEmpresa) {
            string Configuracion = datos.QueryConfigEnvioFormatoEdoCta(IdEmpresa); //OCULTAR COLUMNA (1.- Nombre / 2.- Tel. Casa / 3.- Tel. Oficina / 4.- Tel. Celular / 5.- Saldo Favor)
            if (!String.IsNullOrEmpty(Configuracion))
            {
                // Separators are dropped and each remaining character becomes one flag, where '1'
                // keeps the column. Indexes 0 to 4 are read below, so the string must give at
                // least five flags.
                string[] array = Configuracion.Split('|');
                string str = String.Join("", array);
                bool[] array1 = str.Select(c => c == '1').ToArray(); //Obtenemos un boleano Para eliminar o no la columna.

                string col_Nombre = "C";
                var NOMBRE = ((Excel.Worksheet)worksheet).Range[String.Format("{0}{1}", col_Nombre, FilaTitulo), Type.Missing];
                int Contador = 0;
                // The header text check stops a different column from being deleted when the title
                // row does not match.
                if (!array1[0] && NOMBRE.Value == "NOMBRE")
                {
                    NOMBRE.EntireColumn.Delete();
                    Contador++;
                }
                else
                {
                    // Headers sit six letters apart (C, I, O, U, AA, AG). If Nombre is kept, Tel.
                    // Casa stays at I; if it was deleted, Tel. Casa has moved into C.
                    col_Nombre = "I";
                }

                var TelCasa = ((Excel.Worksheet)worksheet).Range[String.Format("{0}{1}", col_Nombre, FilaTitulo), Type.Missing];
                if (!array1[1] && TelCasa.Value == "TEL. CASA")
                {
                    TelCasa.EntireColumn.Delete();
                    Contador++;
                }
                else if (Contador > 0)
                    col_Nombre = "I";
                else
                    col_Nombre = "O";

                var TelOficina = ((Excel.Worksheet)worksheet).Range[String.Format("{0}{1}", col_Nombre, FilaTitulo), Type.Missing];
                if (!array1[2] && TelOficina.Value == "TEL. OFICINA")
                {
                    TelOficina.EntireColumn.Delete();
                    Contador++;
                }
                else if (Contador > 0)
                    col_Nombre = Contador == 2 ? "I" : "O";
                else
                    col_Nombre = "U";

                var TelCelular = ((Excel.Worksheet)worksheet).Range[String.Format("{0}{1}", col_Nombre, FilaTitulo), Type.Missing];
                if (!array1[3] && TelCelular.Value == "TEL. CELULAR")
                {
                    TelCelular.EntireColumn.Delete();
                    Contador++;
                }

                // Saldo a favor starts at AG and moves back one slot per deletion. For example,
                // three deletions put it at O, and zero deletions fall to the default.
                switch (Contador)
                {
                    case 1:
                        col_Nombre = "AA";
                        break;
                    case 2:
                        col_Nombre = "U";
                        break;
                    case 3:
                        col_Nombre = "O";
                        break;
                    case 4:
                        col_Nombre = "I";
                        break;
                    default:
                        col_Nombre = "AG";
                        break;
                }

                var SaldoFavor = ((Excel.Worksheet)worksheet).Range[String.Format("{0}{1}", col_Nombre, FilaTitulo), Type.Missing];
                if (!array1[4] && SaldoFavor.Value == "SALDO A FAVOR")
                {
                    SaldoFavor.EntireColumn.Delete();
                }
            }
        }
        #endregion

        internal string ObtenerRutaPlantillaEC() {
            string pathapp = Path.GetDirectoryName(Application.ExecutablePath) + "\\conceloud.ini";
            clsAccesoINI iniReader = new clsAccesoINI(pathapp);
            return iniReader.LeerValorINI("CONFIG_MAIL_BANCO", "RutaPlantillaExcelEdoCta");
        }


        /// <summary>
        /// The constructor reads the same INI file that ObtenerRutaPlantillaEC opens with its own
        /// reader.
        /// </summary>
        public ClsGeneraEdoCuenta() {
            iniReader = new clsAccesoINI(Path.GetDirectoryName(Application.ExecutablePath) + @"\conceloud.ini");
            ConSql = new clsFuncionesConexionSQL();
            datos = new ClsDatos();
            funciones = new clsFunciones();
            ValidaCorreo = new EnviarCorreo();
            // This path uses the root of the executable's drive. An executable under D:\App gives
            // D:\CTScript_Master\SisEstadoCuenta\.
            fullPath = Path.GetPathRoot(Path.GetDirectoryName(Application.ExecutablePath)) + @"CTScript_Master\SisEstadoCuenta\";
            BDempresa = "";
        }
    }
}
