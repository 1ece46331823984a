using EnvioAutomaticoConVista.Clases;
using EnvioAutomaticoConVista.Funciones;
using EnvioAutomaticoConVista.Modelos;
using sku_2;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;

namespace EnvioAutomaticoConVista
{
    /// <summary>
    /// Inicio del envio automatico: lee los registros de CONFIGENVIO de la base de configuracion,
    /// corre los que ya toca enviar, anota su ultima corrida, espera y repite.
    /// </summary>
    static class Program
    {
        static string pathError = Environment.GetEnvironmentVariable("AppData") + @"\ConSistemaEnvio";
        /// <summary>
        /// Espera entre revisiones (un minuto, la unidad de la hora programada).
        /// </summary>
        const int espera = 60000;

        static void Main()
        {
            while (true)
            {
                Ciclo();
                Thread.Sleep(espera);
            }
        }

        /// <summary>
        /// Una revision: cada registro que ya toca se envia con la conexion de su empresa y se le
        /// anota la fecha de la corrida en Hora (UpdateDate).
        /// </summary>
        static void Ciclo()
        {
            List<_mdl> bitacora = new List<_mdl>();
            _mn logg = new _mn();
            dbConexion conexion = new dbConexion();
            clsFunciones funciones = new clsFunciones();
            SqlConnection con = new SqlConnection();
            bool result = false;

            conexion.OpenConnection(ref con, ref result, false);
            if (!result)
            {
                return;
            }
            Generales.BaseDeDatos = con.Database;
            List<mdConfiguracion> configuracion = new List<mdConfiguracion>();
            bool conf = false;
            funciones.ObtenerConfiguracionEnvio(ref configuracion, ref conf, con);
            foreach (mdConfiguracion registro in configuracion)
            {
                DateTime ahora = DateTime.Now;
                if (!TocaEnvio(registro, ahora))
                {
                    continue;
                }
                SqlConnection conEmpresa = new SqlConnection();
                bool resultEmpresa = false;
                conexion.OpenConnection(ref conEmpresa, ref resultEmpresa, true, registro.empresa);
                if (!resultEmpresa)
                {
                    bitacora.Add(new _mdl { _tl = "EnvioAutomatico", _sc = registro.idConfiguracion, _te = 2, _dt = DateTime.Now, _ml = "Sin conexion a la empresa " + registro.empresa });
                    continue;
                }
                funciones.RevisionConfiguracion(conEmpresa, con, registro.idEmpresa, registro.idUsuario, registro.idPlantilla, registro.clasificaciones, registro.retraso, registro.idConcepto);
                funciones.UpdateDate(con, 1, registro.idConfiguracion, ahora.ToString("s"));
                conEmpresa.Close();
                bitacora.Add(new _mdl { _tl = "EnvioAutomatico", _sc = registro.idConfiguracion, _te = 0, _dt = DateTime.Now, _ml = "Registro enviado: " + registro.referencia });
            }
            con.Close();
            if (bitacora.Count > 0)
            {
                logg._lg(bitacora, pathError, "EnvioAutomatico.txt");
            }
        }

        /// <summary>
        /// Toca enviar cuando ya paso la fecha y hora programadas (Fecha) y la ultima corrida (Hora)
        /// es anterior a la vez que toca ahora: el registro unico solo la primera vez; con UsarDia,
        /// cada dia a la hora programada; si no, cada Dia dias desde la fecha programada.
        /// </summary>
        static bool TocaEnvio(mdConfiguracion registro, DateTime ahora)
        {
            DateTime programada;
            DateTime ultima;
            if (!DateTime.TryParse(registro.fecha, out programada) || ahora < programada)
            {
                return false;
            }
            if (!DateTime.TryParse(registro.hora, out ultima))
            {
                ultima = DateTime.MinValue;
            }
            int cada = registro.usarDia ? 1 : registro.dia;
            if (!registro.unico && cada > 0)
            {
                programada = programada.AddDays(Math.Floor((ahora - programada).TotalDays / cada) * cada);
            }
            return ultima < programada;
        }
    }
}
