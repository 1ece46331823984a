// Stand-in for RGiesecke.DllExport's attribute: it only marks the libraries' entry points with
// their exported names; no unmanaged export is generated here.
using System;
using System.Runtime.InteropServices;

namespace RGiesecke.DllExport
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class DllExportAttribute : Attribute
    {
        public DllExportAttribute(string exportName)
        {
            ExportName = exportName;
        }

        public string ExportName { get; }
        public CallingConvention CallingConvention { get; set; }
    }
}
