/*
 * Opens a session with the native SDK and a company, and later closes both. The constructor only
 * stores the six credentials and paths. Conecta reads a directory from a value under the given
 * HKEY_LOCAL_MACHINE subkey and makes it the process's current directory. It then logs in, sets
 * the PAQ name, opens the company and reports the outcome as a one-entry list. Disconnect closes
 * the company and ends the SDK, so it pairs with an earlier Conecta call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Conecta.Native;
using Messages;
using sku_5;

namespace Conecta.Session

{

	internal class SessionConnector
	{
		string usuario;
		string password;
		string rutaEmpresa;
		string rutaRegistro;
		string usuarioSdk;
		string passwordSdk;
		public SessionConnector(string aUsuario, string aPassword, string aRutaEmpresa, string aRutaRegistro, string aUsuarioSdk, string aPasswordSdk)
		{
			usuario = "";
			password = "";
			rutaEmpresa = "";
			rutaRegistro = "";
			usuarioSdk = "";
			passwordSdk = "";

			usuario = aUsuario;
			password = aPassword;
			rutaEmpresa = aRutaEmpresa;
			rutaRegistro = aRutaRegistro;
			usuarioSdk = aUsuarioSdk;
			passwordSdk = aPasswordSdk;
		}

		public List<_error_model> Conecta()
		{
			StringBuilder mensajeError = new StringBuilder();
			string llaveRegistro = rutaRegistro;
			NativeMethods.StatusFlag = Convert.ToByte(205);
			Microsoft.Win32.RegistryKey registro = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(llaveRegistro);
			// The subkey path is resolved under HKEY_LOCAL_MACHINE. A missing subkey or value
			// makes this method throw instead of adding an entry to the returned list.
			object directorio = registro.GetValue(MessageTexts.GetControlKeyString(3820));
			long resultadoDirectorio = NativeMethods.SetCurrentDirectory(directorio.ToString());
			List<_error_model> errores = new List<_error_model>();

			// An empty user skips only the first login; the second login with the SDK credentials
			// always runs.
			if (usuario != "")
			{
				NativeMethods.InicioSesionSDK(usuario, password);
			}

			NativeMethods.InicioSesionSDKCONTPAQi(usuarioSdk, passwordSdk);
			NativeMethods.ResultCode = NativeMethods.SetNombrePAQ(MessageTexts.GetControlKeyString(3852));
			NativeMethods.ResultCode = NativeMethods.AbreEmpresa(rutaEmpresa);

			// A nonzero AbreEmpresa code becomes a Kind 1 entry carrying that code and its error
			// text. Zero yields a Kind 0 entry whose valor is true.
			if (NativeMethods.ResultCode != 0)
			{
				mensajeError = NativeMethods.GetErrorText(NativeMethods.ResultCode);
				errores.Add(new _error_model() { Kind = 1, valor = NativeMethods.ResultCode, mensaje = mensajeError.ToString() });
			}
			else
			{
				errores.Add(new _error_model() { Kind = 0, valor = true, mensaje = MessageTexts.GetControlKeyString(3894) });
			}

			return errores;
		}

		public bool Disconnect()
		{
			NativeMethods.CierraEmpresa();
			NativeMethods.TerminaSDK();

			Console.WriteLine(MessageTexts.GetControlKeyString(3714));

			return true;
		}
	}

}
