/*
 * Declares, as static extern methods, the entry points of the native DBFWIN32.DLL used to open,
 * search, walk and read DBF tables, plus two Windows API functions. Every DBFWIN32 import uses the
 * stdcall convention and marshals .NET strings as ANSI. Every DBFWIN32 import except dbLogIn takes
 * an int hDbc as its first argument. That is the same type dbLogIn returns and dbLogOut accepts,
 * so a caller carries that one value through each command, seek, skip and field read between those
 * two calls. No managed state is kept; the class only describes how arguments cross into native
 * code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace EnvioEstadoCuenta
{
    /// <summary>
    /// dbFieldChar, dbFieldMemo and dbFieldNameChar write into a caller-supplied StringBuilder,
    /// which the marshaler passes as a native buffer sized by the builder's Capacity, so the caller
    /// must allocate at least nlen characters before the call. dbFieldInt, dbFieldDouble and
    /// dbFieldLong take their target by ref, so the native side writes the value straight into the
    /// caller's variable and the int return is left for status. ShellExecute is declared with
    /// CharSet.Ansi and without ExactSpelling, so the runtime binds it to the ANSI export
    /// ShellExecuteA of shell32.
    /// </summary>
    class DBFWin
    {
        //DECLARACION FUNCIONES DEL DLL

        //ABRIR DBF
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbLogIn(string UserName, string FilePath);

        //CERRAR DBF
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern void dbLogOut(int hDbc);

        //EJECUTAR COMANDO DBF (COMMAND)
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbCmdExec(int hDbc, string CmdStr);

        //OBTENER DATOS DBF (CHAR)
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbFieldChar(int hDbc, string FileName, int nField, StringBuilder Buffer, int nlen);

        //OBTENER DATOS DBF (MEMO)
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbFieldMemo(int hDbc, string FileName, int nField, StringBuilder Buffer, int nlen);

        //OBTENER DATOS DBF (INTEGER)
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbFieldInt(int hDbc, string FileName, int nField, ref int lpInt);

        //OBTENER DATOS DBF (DOUBLE)
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbFieldDouble(int hDbc, string FileName, int nField, ref double lpDouble);

        //BUSQUEDA EN EL DBF
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbGetNoLockBDE(int hDbc, string FileName, string TagName, string Key);

        //IR A TOP DEL DBF
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbGetTopNoLock(int hDbc, string FileName, string TagName);

        //IR A BOTTOM DEL DBF
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbGetBottomNoLock(int hDbc, string FileName, string TagName);

        //NEXT DEL DBF
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbGetNextNoLock(int hDbc, string FileName, string TagName, string PrevKey);

        //VER LLAVE
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbKey(int hDbc, string FileName, string TagName, string Key, int nlen);

        //ESTABLECER LLAVE A BUSCAR
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbKeySet(int hDbc, string FileName, string TagName, string Key, int nlen);

        //SALTARSE UN REGISTRO
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbSkip(int hDbc, string FileName, string TagName, int DIRECCION);

        //FIJAR EL TAG
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbTagSelect(int hDbc, string FileName, string TagName);

        //OBTENER DATOS DBF POR NOMBRE DE CAMPO (CHAR)
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbFieldNameChar(int hDbc, string FileName, string FieldName, StringBuilder Buffer, int nlen);

        //ABRIR EXCEL CON SHELLEXECUTE (ES PARA ABRIR DBFS)
        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int ShellExecute(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        //OBTENER DATOS DEL DBF (integer)
        [DllImport("DBFWIN32.DLL", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern int dbFieldLong(int hDbc, string FileName, int nField, ref int lpLong);

       /// <summary>
       /// Declared with no CharSet or calling convention, so the default Winapi convention applies;
       /// it takes a process handle and the minimum and maximum working-set sizes as int.
       /// </summary>
       [DllImport("Kernel32.DLL")]
       public static extern bool SetProcessWorkingSetSize(IntPtr proc,int min,int max);
    }
}
