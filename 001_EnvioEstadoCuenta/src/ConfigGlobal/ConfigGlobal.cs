/*
 * Supplies the images, icons and window texts for the splash, login, about and main screens,
 * choosing one set by the private tipo value that the ControlCompilado constructor fixes at 1.
 * Each of the four list methods returns a new list holding exactly one settings object. With tipo
 * 1 or 2 it holds the module icon and branded images, and with any other value the construction
 * background and error icon. Texts come from Textos.Obtener by numeric key, and VersionGlobal
 * holds version data set in its static constructor. Every constructor here calls
 * Inicializador.Inicializar before doing anything else.
 */
using System.Collections.Generic;
using System.Drawing;
using CadenasOcultas;

namespace EnvioEstadoCuenta.ConfigGlobal
{
	public class InformacionControlLogin
	{
		public Image imglogo {get;set;}

		public Icon icomodulo {get;set;}

		public string tituloventana {get;set;}

		public string link1 {get;set;}

		public string link2 {get;set;}

		public InformacionControlLogin() {
            Inicializador.Inicializar();
        }
	}

	public class InformacionControlSplash
	{
		public Image imagesplash {get;set;}

		public Icon icomodulo {get;set;}

		public InformacionControlSplash() {
            Inicializador.Inicializar();
        }
	}

	public class InformacionControlAcerca
	{
		public Image imglogo {get;set;}

		public Icon icomodulo {get;set;}

		public string sistema {get;set;}

		public string derechosreservados {get;set;}

		public string link1 {get;set;}

		public InformacionControlAcerca() {
            Inicializador.Inicializar();
        }
	}

	public class InformacionControlMain
	{
		public Image background {get;set;}

		public Icon icomodulo {get;set;}

		public string tituloventana {get;set;}

		public bool strech {get;set;}

		public InformacionControlMain() {
            Inicializador.Inicializar();
        }
	}

	public class ControlCompilado
	{
		/// <summary>
		/// Selects the branch in every list method: 1 and 2 give the module resources, and any
		/// other value gives the fallback set. Only the constructor assigns it, so all four methods
		/// of one instance agree.
		/// </summary>
		int tipo;

		/// <summary>
		/// Returns a one-item list, and cases 1 and 2 yield identical splash images and icons, so
		/// only the default case differs.
		/// </summary>
		public List<InformacionControlSplash> splash()
		{
			List<InformacionControlSplash> list = new List<InformacionControlSplash> { };
			switch (tipo)
			{
				case 1:
					list.Add(new InformacionControlSplash()
					{
						imagesplash = EnvioEstadoCuenta.Properties.Resources.splash_taltetec
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
					});
					break;
				case 2:
					list.Add(new InformacionControlSplash()
					{
						imagesplash = EnvioEstadoCuenta.Properties.Resources.splash_taltetec
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
					});
					break;
				default:
					list.Add(new InformacionControlSplash()
					{
						imagesplash = EnvioEstadoCuenta.Properties.Resources.fondo_construccion
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.error
					});
					break;
			}
			return list;
		}

		/// <summary>
		/// Cases 1 and 2 share the same logo, icon and both link keys (118478, 118548) and differ
		/// only in the window-title key. The default case swaps in the construction image and error
		/// icon and uses its own title key.
		/// </summary>
		public List<InformacionControlLogin> acceso()
		{
			List<InformacionControlLogin> list = new List<InformacionControlLogin> { };
			switch (tipo)
			{
				case 1://Ambiente de desarrollo
					string TituloVentana= Textos.Obtener(118362);
					string Link1 = Textos.Obtener(118478);
					string Link2 = Textos.Obtener(118548);
					list.Add(new InformacionControlLogin()
					{
						imglogo = EnvioEstadoCuenta.Properties.Resources.TALTETEC_EEC1
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
						,tituloventana = TituloVentana
						,link1 = Link1
						,link2 = Link2
					});
					break;
				case 2://Ambiente de producción
					string tituloVentanaLogin1= Textos.Obtener(118606);
					string link1Login1 = Textos.Obtener(118478);
					string link2Login1 = Textos.Obtener(118548);
					list.Add(new InformacionControlLogin()
					{
						imglogo = EnvioEstadoCuenta.Properties.Resources.TALTETEC_EEC1
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
						,tituloventana = tituloVentanaLogin1
						,link1 = link1Login1
						,link2 = link2Login1
					});
					break;
				default://mal configurado
					string tituloVentanaLogin2= Textos.Obtener(118750);
					string link1Login2 = Textos.Obtener(118478);
					string link2Login2 = Textos.Obtener(118548);
					list.Add(new InformacionControlLogin()
					{
						imglogo = EnvioEstadoCuenta.Properties.Resources.fondo_construccion
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.error
						,tituloventana = tituloVentanaLogin2
						,link1 = link1Login2
						,link2 = link2Login2
					});
					break;
			}
			return list;
		}

		/// <summary>
		/// Every branch uses key 118478 for the link. Case 2 and the default share the rights key
		/// 119154, while the default uses key 119258 for the system text.
		/// </summary>
		public List<InformacionControlAcerca> acerca()
		{
			List<InformacionControlAcerca> list = new List<InformacionControlAcerca> { };
			switch (tipo)
			{
				case 1://Ambiente de desarrollo
					string sistema = Textos.Obtener(118876);
					string derechosreservados = Textos.Obtener(118946);
					string Link1 = Textos.Obtener(118478);
					list.Add(new InformacionControlAcerca()
					{
						imglogo = EnvioEstadoCuenta.Properties.Resources.logoTALTETEC1
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
						,sistema = sistema
						,derechosreservados = derechosreservados
						,link1 = Link1
					});
					break;
				case 2://Ambiente de producción
					string sistema1 = Textos.Obtener(119050);
					string derechosreservados1 = Textos.Obtener(119154);
					string Link2 = Textos.Obtener(118478);
					list.Add(new InformacionControlAcerca()
					{
						imglogo = EnvioEstadoCuenta.Properties.Resources.logoTALTETEC1
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
						,sistema = sistema1
						,derechosreservados = derechosreservados1
						,link1 = Link2
					});
					break;
				default://mal configurado
					string sistema2 = Textos.Obtener(119258);
					string derechosreservados2 = Textos.Obtener(119154);
					string Link3 = Textos.Obtener(118478);
					list.Add(new InformacionControlAcerca()
					{
						imglogo = EnvioEstadoCuenta.Properties.Resources.fondo_construccion
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.error
						,sistema = sistema2
						,derechosreservados = derechosreservados2
						,link1 = Link3
					});
					break;
			}
			return list;
		}

		/// <summary>
		/// Only the default branch sets strech to false, pairing it with the construction
		/// background, while cases 1 and 2 stretch the main menu background. Case 2 reuses key
		/// 119050, the same key acerca uses for its system text in case 2.
		/// </summary>
		public List<InformacionControlMain> main()
		{
			List<InformacionControlMain> list = new List<InformacionControlMain> { };
			switch (tipo)
			{
				case 1:// Ambiente de desarrollo
					string tituloVentana = Textos.Obtener(119324);
					list.Add(new InformacionControlMain()
					{
						background = EnvioEstadoCuenta.Properties.Resources.fondo_main_menu
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
						,tituloventana = tituloVentana
						,strech = true
					});
					break;
				case 2:// Ambiente de produción
					string tituloVentana1 = Textos.Obtener(119050);
					list.Add(new InformacionControlMain()
					{
						background = EnvioEstadoCuenta.Properties.Resources.fondo_main_menu
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.ICO_EEC
						,tituloventana = tituloVentana1
						,strech = true
					});
					break;
				default:// Mal configurado
					string tituloVentana2 = Textos.Obtener(119258);
					list.Add(new InformacionControlMain()
					{
						background = EnvioEstadoCuenta.Properties.Resources.fondo_construccion
						,icomodulo = EnvioEstadoCuenta.Properties.Resources.error
						,tituloventana = tituloVentana2
						,strech = false
					});
					break;
			}
			return list;
		}

		/// <summary>
        ///  Nota: Cambiar la propiedad tipo 
        ///    1-> Ambiente de desarrollo
        ///    2-> Ambiente de producción
        /// </summary>
        public ControlCompilado()
		{
            Inicializador.Inicializar();
            // Hard-coded to 1, so as shown every instance takes the case 1 branch of each method;
            // any value other than 1 or 2 falls to the default resources.
            tipo = 1;
		}
	}

    /// <summary>
    /// Holds version data in public static fields, so all code shares one copy and any code can
    /// overwrite it.
    /// </summary>
    public class VersionGlobal
    {
        public static long NUMVERSION;
        public static long NUMACTUALIZACION;
        public static string FECHAPUBLICACION;
        /// <summary>
        /// An instance is not needed to read the fields, since they are static and filled by the
        /// static constructor.
        /// </summary>
        public VersionGlobal()
        {
            Inicializador.Inicializar();
        }
        /// <summary>
        /// Runs once, before the type is first used, and fills the fields after Inicializar, so the
        /// Textos lookup for the publication text comes after that call.
        /// </summary>
        static VersionGlobal()
        {
            Inicializador.Inicializar();
            NUMVERSION = 4100;
            NUMACTUALIZACION = 73;
            FECHAPUBLICACION = Textos.Obtener(119402);
        }
    }
}
