/*
 * Ends Excel processes by comparing them against a snapshot. GetExcellProcesses records the ids of
 * the EXCEL processes running at that moment in the shared static table, and KillMyExcelProcess
 * later ends every EXCEL process whose id is not in that table, so the processes started in
 * between are the ones removed. KillMyExcelProcess2 instead ends the single EXCEL process with a
 * given id. Each method rethrows any exception it catches.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace EnvioAutomaticoConVista.Clases
{
    public class clsKillProcess
    {

        /// <summary>
        /// Shared snapshot keyed by process id; it stays null until GetExcellProcesses runs, so
        /// that call must come before KillMyExcelProcess.
        /// </summary>
        public static Hashtable myExcelHashtable;

        [DllImport("user32", EntryPoint = "GetWindowThreadProcessId")]
        public static extern int GetWindowThreadProcessId(int hwnd, ref int lpdwProcessId);

        /// <summary>
        /// Termina el proceso de Excel con el id indicado.
        /// </summary>
        /// <param name="ExcelID"></param>
        public static void KillMyExcelProcess2(int ExcelID)
        {
            try
            {
                Process[] myProcesses;
                myProcesses = Process.GetProcessesByName("EXCEL");
                foreach (Process myProcess in myProcesses)
                {
                    // If no running EXCEL process has this id, the loop ends without killing
                    // anything.
                    if (myProcess.Id == ExcelID) myProcess.Kill();
                }
                myProcesses = null;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }
        }


        /// <summary>
        ///    GetExcellProcesses
        /// </summary>
        public static void GetExcellProcesses()
        {
            try
            {
                Process[] myProcesses1 = Process.GetProcessesByName("EXCEL");
                // Replaces any earlier snapshot, so only the processes present at this call are
                // kept.
                myExcelHashtable = new System.Collections.Hashtable();
                int i = 0;

                //Excel process created
                foreach (Process myProcess in myProcesses1)
                {
                    myExcelHashtable.Add(myProcess.Id, i);
                    i++;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

        }


        //Funcion KillMyExcelProcess
        /// <summary>
        /// Funcion KillMyExcelProcess
        /// </summary>
        public static void KillMyExcelProcess()
        {
            try
            {
                Process[] myProcesses;
                myProcesses = Process.GetProcessesByName("EXCEL");
                foreach (Process myProcess in myProcesses)
                {
                    // Example: the snapshot holds ids 100 and 200 and the running processes are
                    // 100, 200 and 300, so only 300 is killed.
                    if (!(myExcelHashtable.ContainsKey(myProcess.Id))) myProcess.Kill();
                }
                myProcesses = null;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

        }

    }
}
