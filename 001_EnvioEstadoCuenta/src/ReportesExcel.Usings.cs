using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.Sql;
using System.Net.Mail;

using Cuenta;

using Microsoft.Office.Interop.Excel;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace EnvioEstadoCuenta
{
    partial class ReportesExcel
    {
    }
}
