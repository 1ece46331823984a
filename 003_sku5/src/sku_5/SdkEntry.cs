/*
 * Exposes the library's operations as Cdecl unmanaged exports. Each export builds a fresh worker
 * object, delegates one call to it and returns that call's result unchanged. The only state kept
 * between calls is the SessionConnector created by Conecta_SDK, which Cierra_SDK later uses to
 * disconnect. The product, client/provider, document and inventory exports never read that field.
 */
using System;
using System.Collections.Generic;
using RGiesecke.DllExport;
using System.Runtime.InteropServices;
using Conecta.Session;
using Conecta.Products;
using Conecta.Documents;
using Conecta.Delivery;
using ClientProviderValidation;
using Conecta.Inventory;
using Messages;
using clsAlmacen = Conecta.Inventory.InventarioService;

namespace sku_5

{

	public class SdkEntry

	{

		/// <summary>
		/// This field is null until the first Conecta_SDK call. Each later call replaces it without
		/// disconnecting the earlier connector.
		/// </summary>
		private SessionConnector conn;

		[DllExport("Conecta_SDK", CallingConvention = CallingConvention.Cdecl)]
		public List<_error_model> Conecta_SDK(string usuarioC, string passwordC, string rutaEmpC, string rutaC, string usuarioCn, string passwordCn)
		{
			conn = new SessionConnector(usuarioC, passwordC, rutaEmpC, rutaC, usuarioCn, passwordCn);
			List<_error_model> v = conn.Conecta();
			return v;
		}

		/// <summary>
		/// EXPORT PARA CERRAR LA CONEXION
		/// </summary>
		[DllExport("Cierra_SDK", CallingConvention = CallingConvention.Cdecl)]
		public bool Cierra_SDK()
		{
			// The result stays false when no connector exists; otherwise it takes the value
			// returned by Disconnect.
			bool v = false;

			// Any exception from the disconnect is written to the console with its message and not
			// rethrown; v then remains false.
			try
			{
				if (conn != null) v = conn.Disconnect();

				Console.WriteLine(MessageTexts.GetControlKeyString(3714));
			}
			catch (Exception ex)
			{
				Console.WriteLine(MessageTexts.GetControlKeyString(3746) + ex.Message);
			}

			return v;
		}

		[DllExport("Crear_Producto", CallingConvention = CallingConvention.Cdecl)]
		public List<_error_model> Crear_Producto(List<_producto_model> producto)
		{
			ProductValidator crpro = new ProductValidator();
			List<_error_model> v = crpro.ValidateProducts(producto);
			return v;
		}

		[DllExport("Crear_Cliente_Proveedor", CallingConvention = CallingConvention.Cdecl)]
		public List<_error_model> Crear_Cliente_Proveedor(List<_cliente_proveedor_model> CteProv)
		{
			ClientProviderValidator Cteprov = new ClientProviderValidator();
			List<_error_model> v = Cteprov.ValidateClientProviders(CteProv);
			return v;
		}

		[DllExport("Genera_Documento", CallingConvention = CallingConvention.Cdecl)]
		public List<_error_model> Genera_Documento(List<_documento_model> docto, List<_movimiento_model> Movimientos, string csdPass)
		{
			// Documents, movements and csdPass all go to a single ProcessDocuments call; nothing
			// here pairs movements with documents.
			InvoiceBatchProcessor Fact = new InvoiceBatchProcessor();
			List<_error_model> v = Fact.ProcessDocuments(docto, Movimientos, csdPass);
			return v;
		}

		[DllExport("Entrega_Documento", CallingConvention = CallingConvention.Cdecl)]
		public List<_error_model> Entrega_archivos(string aCodConcepto, string aSerie, double aFolio, string aFormatoAmig, int tipoDoc = 0)
		{
			InvoiceBatchProcessor docto = new InvoiceBatchProcessor();
			List<_error_model> v = docto.RequestFolio(aCodConcepto, aSerie, aFolio, aFormatoAmig, tipoDoc);
			return v;
		}

		[DllExport("Obtencion_Existencia_Producto", CallingConvention = CallingConvention.Cdecl)]
		public List<_inventario_model> Obtencion_Existencia_Producto(List<_inventario_model> producto)
		{
			clsAlmacen Alma = new clsAlmacen();
			// The list is passed by reference, so the export returns whatever list producto refers
			// to after UpdateStockValues, which may be a replacement list.
			Alma.UpdateStockValues(ref producto);
			return producto;
		}

		[DllExport("Obtencion_Existencia_Almacen", CallingConvention = CallingConvention.Cdecl)]
		public List<_inventario_model> Obtencion_Existencia_Almacen(List<string> almacen, List<_inventario_model> producto, string aAnio, string aMes, string aDia)
		{
			clsAlmacen Alma = new clsAlmacen();
			// The almacen list and the date parts are passed as strings, and producto by
			// reference. The list returned is whichever one producto points to afterwards.
			Alma.LoadInventory(almacen, ref producto, aAnio, aMes, aDia);
			return producto;
		}

		[DllExport("Entrega_docto", CallingConvention = CallingConvention.Cdecl)]
		public List<_error_model> Entrega_docto(List<_documento_model> docto)
		{
			// Unlike Entrega_Documento, this export passes whole document models to
			// DocumentValidator rather than a concept code, series and folio.
			DocumentValidator Cxml = new DocumentValidator();
			List<_error_model> v = Cxml.ValidateDocuments(docto);
			return v;
		}
	}
	
}
