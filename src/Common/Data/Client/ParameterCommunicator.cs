using System;
using System.Data;
using Dralevex.Common.Data.Type;

namespace Dralevex.Common.Data.Client
{
    /// <summary>
    /// A command parameter as it travels. Each type field is null unless the parameter set it.
    /// </summary>
    [Serializable]
    public class ParameterCommunicator
    {
        public string ParameterName { get; set; }
        public ParameterDirection? Direction { get; set; }
        public object Value { get; set; }
        public int Size { get; set; }
        public string SourceColumn { get; set; }
        public DbType? DbType { get; set; }
        public DralevexOracleDbType? OracleDbType { get; set; }
        public SqlDbType? SqlDbType { get; set; }
        public DralevexMySqlDbType? MySqlDbType { get; set; }
        public DralevexNpgsqlDbType? NpgsqlDbType { get; set; }
    }
}
