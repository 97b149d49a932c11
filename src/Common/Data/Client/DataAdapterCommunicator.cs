using System;
using System.Data;

namespace Dralevex.Common.Data.Client
{
    /// <summary>
    /// A data adapter call as it travels: its commands, the data sent, and the counts and tables
    /// that the service writes back.
    /// </summary>
    [Serializable]
    public class DataAdapterCommunicator
    {
        /// <summary>
        /// Which of dataSetPara and dataTablePara an Update sends.
        /// </summary>
        public enum UpdateType
        {
            DataSet,
            DataTable
        }

        public bool haveCommandBuilder { get; set; }
        public CommandCommunicator SelectCommand { get; set; }
        public CommandCommunicator InsertCommand { get; set; }
        public CommandCommunicator UpdateCommand { get; set; }
        public CommandCommunicator DeleteCommand { get; set; }
        public CommandCommunicator[] SelectCommandCollection { get; set; }
        public string[] srcTableCollection { get; set; }
        public int[] numReturnCollection { get; set; }
        public DataSet dataSetPara { get; set; }
        public DataTable dataTablePara { get; set; }
        public DataTable dataTableReturn { get; set; }
        public string srcTable { get; set; }
        public int numReturn { get; set; }
        public UpdateType updateType { get; set; }
        public SchemaType SchemaType { get; set; }
    }
}
