/*
 * Declares the P/Invoke surface a .NET caller uses to reach a native accounting SDK and a few
 * Win32 registry and directory functions. The static extern methods map one-to-one onto exports of
 * MGWSERVICIOS.dll, MGW_SDK.dll, advapi32 and KERNEL32, while the nested structs fix the byte
 * layout of records passed by reference to the native create calls. Strings cross the boundary as
 * ANSI text unless an import says otherwise, and text comes back through caller-sized
 * StringBuilder buffers. GetErrorText is the one managed helper: it turns a nonzero native result
 * into message text through the Error import.
 */
namespace Conecta.Native
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Holds only static members and nested types, so callers use it directly without creating
    /// instances. A DLL named in any DllImport here is loaded on the first call to one of its
    /// imports, not when the class loads. A missing DLL therefore surfaces as DllNotFoundException
    /// at that first call, and a missing export as EntryPointNotFoundException.
    /// </summary>
    public class NativeMethods
    {
        /// <summary>
        /// A process-wide static shared by every caller and thread, with no locking in this class;
        /// anything reading it sees whatever value was written last.
        /// </summary>
        public static byte StatusFlag;
        /// <summary>
        /// Like StatusFlag, one process-wide value; nothing in this class assigns it, so its
        /// meaning comes entirely from the code that writes it.
        /// </summary>
        public static int ResultCode;
        /// <summary>
        /// With CharSet.Auto the runtime binds to the wide-character export and marshals p1 as
        /// UTF-16. p0 and p4 are pointer-sized handles (nuint), so they match the native handle
        /// width on both 32- and 64-bit processes. Under the Win32 contract a zero return means
        /// success, and the handle written to p4 must later be released with RegCloseKey.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint="RegOpenKeyEx", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        public static extern int RegOpenKeyEx(nuint p0, string p1, int p2, int p3, out nuint p4);
        /// <summary>
        /// No CharSet is given, so the default Ansi applies and p4 also marshals as an ANSI char*
        /// even without the explicit LPStr carried by p0 and p1. The double p2 is passed by value
        /// as an 8-byte floating-point argument.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fEntregEnDiscoXML")]
        public static extern int EntregEnDiscoXML([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p1, double p2, int p3, string p4);
        /// <summary>
        /// Closes a handle obtained from RegOpenKeyEx. Under the Win32 contract the handle must not
        /// be used afterward.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32", EntryPoint="RegCloseKey")]
        public static extern int RegCloseKey(nuint p0);
        /// <summary>
        /// The explicit W entry point and CharSet.Unicode make p1 and the p4 buffer UTF-16. p5 is
        /// the buffer size in bytes, not characters, so a StringBuilder of capacity 256 needs p5
        /// set to 512. On return, p5 holds the byte count actually written and p3 the registry
        /// value type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint="RegQueryValueExW", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)]
        public static extern int RegQueryValueExW(nuint p0, string p1, int p2, out uint p3, System.Text.StringBuilder p4, ref uint p5);
        /// <summary>
        /// Changes the working directory for the whole process, not just the calling thread, so
        /// every relative path resolved afterward by any thread is affected. With no CharSet the
        /// path marshals as ANSI. Under the Win32 contract a nonzero return means success.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("KERNEL32", EntryPoint="SetCurrentDirectory")]
        public static extern int SetCurrentDirectory(string p0);

        /// <summary>
        /// Unlike InicioSesionSDK further down, this import returns an int, so the caller receives
        /// a result code it can check or pass to GetErrorText.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fInicioSesionSDKCONTPAQi")]
        public static extern int InicioSesionSDKCONTPAQi(string p0, string p1);

        /// <summary>
        /// Takes no arguments; any setup it performs lives entirely on the native side, and its int
        /// result is the only feedback the caller gets.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fInicializaSDK")]
        public static extern int InicializaSDK();

        /// <summary>
        /// Returns void, so failures on the native side cannot be reported through this import.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fTerminaSDK")]
        public static extern void TerminaSDK();

        /// <summary>
        /// p0 is passed by reference as a pointer to a caller-owned int, so the native side can
        /// both read it and overwrite it before the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fDocumentoBloqueado")]
        public static extern int DocumentoBloqueado(ref int p0);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fDesbloqueaDocumento")]
        public static extern int DesbloqueaDocumento();

        /// <summary>
        /// p0 marshals as an ANSI char* under the default CharSet, so characters outside the system
        /// code page may be replaced during conversion.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fAbreEmpresa")]
        public static extern int AbreEmpresa(string p0);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fCierraEmpresa")]
        public static extern void CierraEmpresa();

        /// <summary>
        /// The native side writes message text into p1, and p2 tells it how many characters the
        /// buffer holds. GetErrorText calls this with a 512-character buffer and the same value for
        /// p2.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fError")]
        public static extern void Error(int p0, System.Text.StringBuilder p1, int p2);

        /// <summary>
        /// Takes the same two strings as InicioSesionSDKCONTPAQi but returns void, so nothing about
        /// success or failure comes back through this import.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fInicioSesionSDK")]
        public static extern void InicioSesionSDK(string p0, string p1);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fSetNombrePAQ")]
        public static extern int SetNombrePAQ(string p0);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fBorraDocumento")]
        public static extern int BorraDocumento();

        /// <summary>
        /// Both arguments are passed by pointer. The native side reads the DocumentRecord laid out
        /// as declared below, and any value it writes into p0 is visible to the caller once the
        /// call returns.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fAltaDocumento")]
        public static extern int AltaDocumento(ref int p0, ref NativeMethods.DocumentRecord p1);

        /// <summary>
        /// p0 is passed by value, while p1 and the MovementRecord are passed by pointer, so the
        /// native side can update both p1 and the struct.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fAltaMovimiento")]
        public static extern int AltaMovimiento(int p0, ref int p1, ref NativeMethods.MovementRecord p2);

        /// <summary>
        /// p0 is a 64-bit integer on every platform, because C# long is always 8 bytes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fBuscarIdMovimiento")]
        public static extern int BuscarIdMovimiento(long p0);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fPosPrimerProducto")]
        public static extern int PosPrimerProducto();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fPosSiguienteProducto")]
        public static extern int PosSiguienteProducto();

        /// <summary>
        /// The five string arguments go in as ANSI text; the numeric result comes back through the
        /// caller's double p5, which is written in place.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fRegresaExistencia")]
        public static extern int RegresaExistencia(string p0, string p1, string p2, string p3, string p4, ref double p5);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fEditarDocumento")]
        public static extern int EditarDocumento();

        /// <summary>
        /// As with RegresaExistencia, the number comes back through p2 rather than the int return,
        /// which remains free to carry a result code.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fSiguienteFolio")]
        public static extern int SiguienteFolio(string p0, string p1, ref double p2);

        /// <summary>
        /// Both name and value are strings, so numeric or date values must be formatted to text by
        /// the caller before being passed in. The same shape recurs in SetDatoMovimiento,
        /// SetDatoCteProv and SetDatoProducto.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fSetDatoDocumento")]
        public static extern int SetDatoDocumento(string p0, string p1);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fGuardaDocumento")]
        public static extern int GuardaDocumento();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fEditarMovimiento")]
        public static extern int EditarMovimiento();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fSetDatoMovimiento")]
        public static extern int SetDatoMovimiento(string p0, string p1);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fGuardaMovimiento")]
        public static extern int GuardaMovimiento();

        /// <summary>
        /// The native side writes its output into the StringBuilder p5, so the caller must size the
        /// builder before calling; no capacity argument accompanies it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fRegresaCostoPromedio")]
        public static extern int RegresaCostoPromedio(string p0, string p1, string p2, string p3, string p4, System.Text.StringBuilder p5);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fInsertaCteProv")]
        public static extern int InsertaCteProv();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fBuscaCteProv")]
        public static extern int BuscaCteProv(string p0);

        /// <summary>
        /// Follows the same by-pointer pattern as AltaDocumento, here carrying a CustomerRecord
        /// whose field order and sizes must match the native layout exactly.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fAltaCteProv")]
        public static extern int AltaCteProv(ref int p0, ref NativeMethods.CustomerRecord p1);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fEditaCteProv")]
        public static extern int EditaCteProv();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fSetDatoCteProv")]
        public static extern int SetDatoCteProv(string p0, string p1);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fGuardaCteProv")]
        public static extern int GuardaCteProv();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fBuscaProducto")]
        public static extern int BuscaProducto(string p0);

        /// <summary>
        /// All three strings marshal as ANSI char* under the default CharSet.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fBuscarDocumento")]
        public static extern int BuscarDocumento(string p0, string p1, string p2);

        /// <summary>
        /// p1 must be a StringBuilder whose capacity is at least p2, because the native side may
        /// fill up to p2 characters. GetErrorText shows the same pattern with 512.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fLeeDatoDocumento")]
        public static extern int LeeDatoDocumento([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p0, System.Text.StringBuilder p1, int p2);

        /// <summary>
        /// Every string argument is marked LPStr, and the double p2 sits between the string
        /// arguments, so argument order must match the export exactly.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fEmitirDocumento")]
        public static extern int EmitirDocumento([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p1, double p2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p3, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string p4);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fEditaProducto")]
        public static extern int EditaProducto();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fSetDatoProducto")]
        public static extern int SetDatoProducto(string p0, string p1);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fGuardaProducto")]
        public static extern int GuardaProducto();

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fEliminarProducto")]
        public static extern int EliminarProducto(string p0);

        /// <summary>
        /// Follows the LeeDatoDocumento buffer pattern; the StringBuilder capacity must cover the
        /// size passed in p2.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fLeeDatoProducto")]
        public static extern int LeeDatoProducto(string p0, System.Text.StringBuilder p1, int p2);

        /// <summary>
        /// Passes a ProductRecord by pointer; its Pack=4 sequential layout below must agree byte
        /// for byte with what the native side expects.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fAltaProducto")]
        public static extern int AltaProducto(ref int p0, ref NativeMethods.ProductRecord p1);

        [System.Runtime.InteropServices.DllImport("MGWSERVICIOS.dll", EntryPoint="fInsertaProducto")]
        public static extern int InsertaProducto();

        /// <summary>
        /// Imports from MGW_SDK.dll rather than MGWSERVICIOS.dll, so both libraries must be
        /// locatable at run time for the unit imports to work.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGW_SDK.dll", EntryPoint="fBuscaUnidad")]
        public static extern int BuscaUnidad(string p0);

        /// <summary>
        /// As with LeeDatoProducto, the native side writes the value into the caller's
        /// StringBuilder, and the third argument is its capacity.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGW_SDK.dll", EntryPoint="fLeeDatoUnidad")]
        public static extern int LeeDatoUnidad(string p0, System.Text.StringBuilder p1, int p2);

        /// <summary>
        /// Unlike the other create imports, the record here is passed by value, so the whole
        /// UnitRecord is marshaled as a copy and any changes the native side makes to it are not
        /// seen by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MGW_SDK.dll", EntryPoint="fAltaUnidad")]
        public static extern int AltaUnidad(ref int p0, NativeMethods.UnitRecord p1);

        /// <summary>
        /// Passing 0 skips the native call and returns an empty 512-capacity builder, so 0 maps to
        /// no message. Any other value, such as -1, is handed to Error together with the builder
        /// and its 512-character capacity. The returned builder holds whatever text the native side
        /// wrote, trimmed at the first null.
        /// </summary>
        public static System.Text.StringBuilder GetErrorText(int o)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder(512);
            if (o != 0)
            {
                Error(o, s, 512);
            }
            return s;
        }
        public class Bootstrap
        {
        }

        /// <summary>
        /// Pack=4 caps field alignment at 4 bytes, so doubles can start at any multiple of 4. The
        /// three leading strings take 31 + 61 + 256 = 348 bytes, the five ints run to 368, Brand
        /// and Model to 416, the next three ints to 428, and Supplier and Manufacturer to 490. Cost
        /// is then padded to offset 492, not 496. Reordering, resizing or inserting fields shifts
        /// every later offset and corrupts data read by the native side.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
        public struct ProductRecord
        {
            /// <summary>
            /// ByValTStr embeds a fixed inline char array. SizeConst counts the terminating null,
            /// so at most 30 characters fit and longer text is truncated when marshaled.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Code;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string Barcode;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=256)]
            public string Description;
            public int Type;
            public int Category;
            public int Unit;
            public int Status;
            public int Tax;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=24)]
            public string Brand;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=24)]
            public string Model;
            public int Kind;
            public int Level;
            public int SortOrder;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Supplier;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Manufacturer;
            public double Cost;
            public double AverageCost;
            public double Price1;
            public double Price2;
            public double Price3;
            public double Price4;
            public double Price5;
            public double Price6;
            public double Price7;
            public double Price8;
            public double Price9;
            public double Price10;
            public double MinimumStock;
            public double MaximumStock;
            public double ReorderPoint;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string Note1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string Note2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string Note3;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code3;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code4;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code5;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code6;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Comment1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Comment2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Comment3;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=24)]
            public string Location;
            public double Weight;
            public double Volume;
            public double Length;
            public double Width;
        }
        /// <summary>
        /// Name and Abbreviation are inline buffers of 61 and 4 bytes, so the fixed part takes 65
        /// bytes before Note.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
        public struct UnitRecord
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string Name;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Abbreviation;
            /// <summary>
            /// Carries no MarshalAs, so instead of an inline buffer it marshals as a pointer to a
            /// separately allocated ANSI string. Its size is therefore pointer width, and it starts
            /// at offset 68 after padding from 65.
            /// </summary>
            public string Note;
        }
        /// <summary>
        /// With Pack=4, Quantity starts at offset 4, right after the 4-byte Line, instead of at 8.
        /// The native struct must use the same packing for the doubles to line up.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
        public struct MovementRecord
        {
            public int Line;
            public double Quantity;
            public double UnitCost;
            public double UnitPrice;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Reference;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Concept;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=21)]
            public string SerialNumber;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Batch;
            /// <summary>
            /// Like the other ByValTStr fields, the name must stay as written but its position and
            /// SizeConst must not change, because sequential layout depends only on order and size.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string sTextoExtra1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Comment2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Comment3;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string sCodClasificacion;
        }
        /// <summary>
        /// The eight leading strings fill 31 + 61 + 24 + 21 + 21 + 51 + 51 + 61 = 321 bytes, so
        /// Kind is padded to offset 324 and CreditLimit starts at 328. Every later field depends on
        /// this running total, so a change anywhere above shifts the rest.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
        public struct CustomerRecord
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Code;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string Name;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=24)]
            public string Contact;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=21)]
            public string Phone1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=21)]
            public string Phone2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Address1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Address2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string Email;
            public int Kind;
            public double CreditLimit;
            public int PaymentTerm;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Zone;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code3;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code4;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Code5;
            public int Category;
            public int Rank;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=24)]
            public string City;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=24)]
            public string State;
            public double Balance;
            public int Days;
            public int GraceDays;
            public double Discount;
            public int Priority;
            /// <summary>
            /// Although private, the field still occupies 8 bytes in the sequential layout;
            /// removing it or making it static would shift Flags and every field after it.
            /// </summary>
            private double unusedAmount;
            public int Flags;
            public int Group;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=21)]
            public string Rfc;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=61)]
            public string FiscalName;
            public int Regime;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Representative;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Agent;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string ExternalReference;
            /// <summary>
            /// An int placed between string and double runs; keeping it preserves the 4-byte step
            /// that sets Limit2's offset.
            /// </summary>
            public int Reserved;
            public double Limit2;
            public double Limit3;
            public double Limit4;
            public double Limit5;
            public double Limit6;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Tag1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Tag2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Tag3;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Tag4;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Tag5;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=4)]
            public string Tag6;
            public double Score;
            public int Day1;
            public int Day2;
            public int Day3;
            public double Rate1;
            public double Rate2;
            public double Rate3;
            public double Rate4;
            public double Rate5;
            public int Count;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Street1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Street2;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Street3;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=51)]
            public string Street4;
            public double Extra1;
            public double Extra2;
            public double Extra3;
            public double Extra4;
        }
        /// <summary>
        /// Amount takes bytes 0 to 7 and DocumentType 8 to 11. Under Pack=4, Subtotal starts at 12
        /// rather than 16, and the same tight packing holds for every double that follows an int
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
        public struct DocumentRecord
        {
            public double Amount;
            public int DocumentType;
            public double Subtotal;
            public double TaxAmount;
            public double DiscountAmount;
            public double Freight;
            public int Number;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Reference;
            /// <summary>
            /// Only 11 characters plus the terminator fit here, the shortest string in this record,
            /// so longer codes are truncated when marshaled.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=12)]
            public string Code;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=24)]
            public string Concept;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Customer;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=31)]
            public string Agent;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=21)]
            public string Currency;
            public int Status;
            public double ExchangeRate;
            public double Rate2;
            public double Rate3;
        }
    }

}
