/*
 * Shows the program's standard message dialogs in Spanish; callers pass in their form name, which
 * goes into the dialog title. The confirmation methods turn a Yes/No box into a bool that is true
 * only for Yes. msjGenerales maps a numeric option to a fixed text. msjErrorSintaxisSQL shows a
 * failed query and its exception text only after the user answers Yes and types a matching
 * password into a Visual Basic InputBox. No state is kept between calls.
 */
using System;
using System.Windows.Forms;

namespace EnvioEstadoCuenta
{
    class clsMensajes
    {
        /// <summary>
        /// controlesIncompletos is shown exactly as passed, below the fixed heading; the title is
        /// "Informacion Adicional - " followed by forma.
        /// </summary>
        public void msjDatosIncompletos(string forma, string controlesIncompletos)
        {
            MessageBox.Show("Estas intentando guardar informacion faltante\nFaltan los siguientes datos:\n" + controlesIncompletos, "Informacion Adicional - " + forma, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void msjDatosIncorrectos(string forma, string controlesIncorrectos)
        {
            MessageBox.Show("Algunos de los datos ingresados son incorrectos\nFavor de revisar los siguientes datos\n" + controlesIncorrectos, "Informacion Adicional - " + forma, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Details are shown in two steps: a Yes/No prompt, then a password check. The query and
        /// the exception text appear only when both succeed.
        /// </summary>
        public void msjErrorSintaxisSQL(string forma, string query, string errorExcepcion)
        {
            bool mostrarInput = false;

            // Answering No leaves mostrarInput false, and the method returns without showing
            // anything more.
            if (MessageBox.Show("¿Desea ver el detalle del error?", "Informacion Adicional - " + forma, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
            {
                mostrarInput = true;
            }

            if (mostrarInput)
            {
                // InputBox returns an empty string when cancelled, which fails the comparison
                // below and leads to the wrong-password message; passing -1 for both positions
                // centers the box.
                string contrasenia = Microsoft.VisualBasic.Interaction.InputBox("Ingrese la contraseña de administrador", "Informacion Adicional - " + forma, "", -1, -1);

                // Only an exact, case-sensitive match reveals the query text and the exception
                // detail.
                if (contrasenia == "CONTRASENA_ADMIN")
                    MessageBox.Show("Query erroneo: " + query + "\nDetalle del error: " + errorExcepcion, "Informacion Adicional - " + forma, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Contraseña erronea.\nConsulte con el administrador.", "Informacion Adicional - " + forma, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when the user picks Yes.
        /// </summary>
        public bool msjSalidaSistema(string sistema)
        {
            bool respuesta = false;

            if (MessageBox.Show("żEstas seguro que quieres salir?", "Salir del sistema " + sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                respuesta = true;
            }

            return respuesta;
        }

        /// <summary>
        /// Same pattern as msjSalidaSistema with a different question; true only for Yes.
        /// </summary>
        public bool msjCerrarSesion(string sistema)
        {
            bool respuesta = false;

            if (MessageBox.Show("żEstas seguro que quieres cerrar la sesión y regresar al login?", "Salir del sistema " + sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                respuesta = true;
            }

            return respuesta;
        }

        /// <summary>
        /// Returns true only for Yes; acting on the answer is left to the caller.
        /// </summary>
        public bool msjCrearConfiguracion(string sistema)
        {
            bool respuesta = false;

            if (MessageBox.Show("El archivo de configuración no se ha creado, żdesea hacerlo ahora?", "Salir del sistema " + sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                respuesta = true;
            }

            return respuesta;
        }

        /// <summary>
        /// Each option is tested by a separate if, and each number appears in only one test, so at
        /// most one text is chosen. Values outside 1-7, 10-12, 20-23, 30-34 and 40-42, such as 0, 8
        /// or 15, leave the text empty, and an empty information box is still shown. For example,
        /// msjGenerales("Login", 6) shows the one-failed-attempt text under the title "Informacion
        /// Adicional - Login".
        /// </summary>
        public void msjGenerales(string forma, int descripcionOpcion)
        {
            string descripcionMensaje = "";

            // Options 1-7 cover login and account locking, 10-12 password changes, 20-23 password
            // validation, 30-34 client, period and statement display, and 40-42 mail folders and
            // mail configuration.
            if (descripcionOpcion == 1)
                descripcionMensaje = "Al ser un nombre de usuario nuevo, estos quedaran bloqueados al primer intento incorrecto de ingreso al sistema.";

            if (descripcionOpcion == 2)
                descripcionMensaje = "En menos de 8 caracteres, debe de contener letras, numeros y simbolos.";

            if (descripcionOpcion == 3)
                descripcionMensaje = "El usuario no existe, consulte con el administrador.";

            if (descripcionOpcion == 4)
                descripcionMensaje = "El usuario esta inactivo o bloqueado, consulte con el administrador.";

            // Options 5, 6 and 7 only report a count of failed attempts; nothing in this class
            // tracks attempts.
            if (descripcionOpcion == 5)
                descripcionMensaje = "El usuario ya cuenta con 3 intentos incorrectos, ha sido bloqueado -USUARIO INACTIVO- consulte con el administrador.";

            if (descripcionOpcion == 6)
                descripcionMensaje = "La contraseña es incorrecta, el usuario tiene actualmente 1 intento incorrecto.";

            if (descripcionOpcion == 7)
                descripcionMensaje = "La contraseña es incorrecta, el usuario tiene actualmente 2 intentos incorrectos.";

            if (descripcionOpcion == 10)
                descripcionMensaje = "La contraseña nueva coincide con la contraseña actual, debes de ingresar una nueva contraseña.";

            if (descripcionOpcion == 11)
                descripcionMensaje = "La contraseña se ha cambiado exitosamente.";

            if (descripcionOpcion == 12)
                descripcionMensaje = "La contraseña nueva coincide con 1 de las 3 contraseñas anteriores, debes de ingresar una nueva contraseña.";

            if (descripcionOpcion == 20)
                descripcionMensaje = "Debes de llenar ambos campos contraseña y la confirmación de contraseña.";

            if (descripcionOpcion == 21)
                descripcionMensaje = "Las contraseña no cumple con las especificaciones del Nivel de las Contraseñas." + Environment.NewLine + "La contraseña debe de contener:" + Environment.NewLine + "1 Mayúscula, 1 minuscula, 1 número y 1 Símbolo.";

            if (descripcionOpcion == 22)
                descripcionMensaje = "Las contraseña no cumple con las especificaciones del Nivel de las Contraseñas." + Environment.NewLine + "La contraseña debe de contener 4 caracteres o más.";

            if (descripcionOpcion == 23)
                descripcionMensaje = "Las contraseñas ingresadas no coinciden.";

            if (descripcionOpcion == 30)
                descripcionMensaje = "Selecciona un cliente para buscar sus periodos disponibles.";

            if (descripcionOpcion == 31)
                descripcionMensaje = "Selecciona un periodo.";

            if (descripcionOpcion == 32)
                descripcionMensaje = "Estimado usuario, los estados de cuenta aun se encuetran en proceso de generacion, favor de esperar a que esten listos para generar el envio.";

            if (descripcionOpcion == 33)
                descripcionMensaje = "Para poder continuar con esta acción se necesita que el Servidor Web IIS Express esté correctamente configurado.\n Valide esta información con el Departamento de Soporte.";

            if (descripcionOpcion == 34)
                descripcionMensaje = "No hay información de estados de cuenta para mostrar en la aplicación de estados de cuenta";

            if (descripcionOpcion == 40)
                descripcionMensaje = "No existen las carpetas de recepción y/o lectura de correos.";

            if (descripcionOpcion == 41)
                descripcionMensaje = "Se ha creado las carpetas 'EnvioEstadoCuenta-Recepcion' y 'EnvioEstadoCuenta-Lectura', reinicie el sistema para operar con normalidad.";

            if (descripcionOpcion == 42)
                descripcionMensaje = "No se cargo el archivo de configuración para el envío de correo, no se podrá ejecutar el módulo de envío de correo.";

            // Reached for every option, including unmatched ones.
            MessageBox.Show(descripcionMensaje, "Informacion Adicional - " + forma, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
