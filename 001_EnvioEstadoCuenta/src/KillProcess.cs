/*
 * Finds and ends Excel processes by id. GetExcellProcesses records the ids of the Excel processes
 * running at that moment in the static myExcelHashtable. KillMyExcelProcess later kills every
 * Excel process whose id is not in that record, that is, those started in between.
 * KillMyExcelProcess2 ends only the process with a given id. GetExcellProcesses must run before
 * KillMyExcelProcess, because the table is only created there.
 */
using System;

using System.Diagnostics;

using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Collections;
using System.Runtime.InteropServices;

namespace EnvioEstadoCuenta
{
    class KillProcess
    {

        /// <summary>
        /// Win32 call that writes the id of the process owning window hwnd into lpdwProcessId.
        /// </summary>
        [DllImport("user32")]
        public static extern int GetWindowThreadProcessId(int hwnd, ref int lpdwProcessId);
        public static Hashtable myExcelHashtable;

        /// <summary>
        /// Kills the Excel process whose id equals ExcelID. If none matches, nothing happens.
        /// </summary>
        public static void KillMyExcelProcess2(int ExcelID)
        {
            try
            {
                Process[] procc = Process.GetProcessesByName("excel");

                foreach (Process proc in procc)
                    //It was written this way to handle more than one instance of EXCEL.                 
                    if (proc.Id == ExcelID) proc.Kill();

                procc = null;
            }
            catch (System.Exception ex) { throw ex; }
            finally { }
        }

        public static void GetExcellProcesses()
        {
            try
            {
                Process[] AllProcesses = Process.GetProcessesByName("excel");
                // The table is rebuilt on each call. Only the keys (process ids) are read later;
                // the counter values are not.
                myExcelHashtable = new Hashtable();
                int i = 0;

                foreach (Process ExcelProcess in AllProcesses)
                {
                    myExcelHashtable.Add(ExcelProcess.Id, i);
                    i += 1;
                } //Foreach
            }
            catch (System.Exception ex) { throw ex; }
            finally { }
        }
        public static void KillMyExcelProcess()
        {
            try
            {
                Process[] AllProcesses = Process.GetProcessesByName("excel");

                foreach (Process ExcelProcess in AllProcesses)
                {
                    // An id missing from the snapshot means the process started after it was
                    // taken, so that process is killed.
                    if (!(myExcelHashtable.ContainsKey(ExcelProcess.Id)))
                        ExcelProcess.Kill();
                } //Foreach
                AllProcesses = null;
            }
            catch (System.Exception ex) { throw ex; }
            finally { }
        }

    }
}
