using System;
using System.Data;

namespace Dralevex.Common.Data.Client
{
    /// <summary>
    /// A command as it travels, with the results that the service writes back into it. The Oracle-only
    /// settings stay null for other engines.
    /// </summary>
    [Serializable]
    public class CommandCommunicator
    {
        public ConnectionCommunicator Connection { get; set; }
        public string CommandText { get; set; }
        public int CommandTimeout { get; set; }
        public CommandType CommandType { get; set; }
        public UpdateRowSource? UpdatedRowSource { get; set; }
        public bool? AddRowid { get; set; }
        public bool? AddToStatementCache { get; set; }
        public int? ArrayBindCount { get; set; }
        public bool? BindByName { get; set; }
        public ParameterCommunicator[] Parameters { get; set; }
        public CommandBehavior CommandBehavior { get; set; }
        public object objReturn { get; set; }
        public int numReturn { get; set; }
        public DataSet datasetResult { get; set; }
    }
}
