using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
namespace sku_6
{
    public class ConnectionFactory
    {
        public SqlConnection BuildConnection(Dictionary<string,string> _dts)
        {
            var _cn = new SqlConnection();

            try
            {
                List<string> _cn_str = new List<string>();

                foreach (var cnn in _dts)
                {
                   _cn_str.Add(cnn.Key + " = " + cnn.Value);
                }

                string str = String.Join(";\n", _cn_str);

                _cn.ConnectionString = str;
                _cn.Open();
            }
            catch (Exception)
            {
                _cn = null;
            }

            return _cn;
        }
    }
}
