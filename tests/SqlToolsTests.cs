/*
 * Builds connection settings for port 1 on the local machine with a two-second connect timeout and
 * checks that Crea_Conexion returns null for them.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class SqlToolsTests
    {
        [Fact]
        public void CreaConexionSinServidorDevuelveNull()
        {
            var par = new Dictionary<string, string>
            {
                { "Data Source", "127.0.0.1,1" },
                { "User ID", "dorrimex" },
                { "Password", "x" },
                { "Connect Timeout", "2" },
            };
            Assert.Null(new sku_6._mn().Crea_Conexion(par));
        }
    }
}
