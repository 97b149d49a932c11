/*
 * Runs fills, multi-table fills, updates and schema fills on a remote service rather than on a
 * local database connection. Each operation builds a DataAdapterCommunicator from the adapter's
 * commands and data, then serializes it with the connection's Compress, Encrypt, AesKey and AesIV
 * settings. It then calls the matching method on the connection's dralevexServiceClient, passing
 * the payload and an error buffer by ref. When the call returns true, the reply is read back from
 * the same payload buffer. When it returns false, an exception is rebuilt from the error buffer
 * and thrown. Fill, MultiFill and FillSchema call PrepareConnection on the connection before
 * sending.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Dralevex.Common.Utils;

namespace Dralevex.Data.Client
{
    [DesignerCategory("Code")]
    [ToolboxItem(true)]
    public class DralevexDataAdapter : DataAdapter, IDataAdapter
    {
        /// <summary>
        /// Backing field for SelectCommands. It stays null until that property is first read. It
        /// holds the extra select commands, each with an optional target table name, that MultiFill
        /// sends in one request.
        /// </summary>
        private DralevexCommandCollection selectCommandCollection;
        /// <summary>数据源
        /// </summary>
        public DralevexCommand SelectCommand
        {
            get;
            set;
        }
        /// <summary>增加时提交的执行语句
        /// </summary>
        public DralevexCommand InsertCommand
        {
            get;
            set;
        }
        /// <summary>修改时提交的执行语句
        /// </summary>
        public DralevexCommand UpdateCommand
        {
            get;
            set;
        }
        /// <summary>删除时提交的执行语句
        /// </summary>
        public DralevexCommand DeleteCommand
        {
            get;
            set;
        }
        /// <summary>
        /// Copied into every communicator built by ToDataAdapterCommunicator. This class only reads
        /// it, so it stays false unless something else in the assembly sets it.
        /// </summary>
        internal bool haveCommandBuilder = false;
        /// <summary>无参构造方法
        /// </summary>
        public DralevexDataAdapter()
        { 
        }

        /// <summary>带参的构造方法，以提交的CdbcCommand对象初始化SelectCommand属性
        /// </summary>
        /// <param name="selectCommand">DralevexCommand对象</param>
        public DralevexDataAdapter(DralevexCommand selectCommand)
        {
            // Stores the command as given, and null is accepted. Fill and Update later read
            // SelectCommand.Connection, so they throw until a command with a DralevexConnection is
            // set.
            this.SelectCommand = selectCommand;
        }

        /// <summary>带参的构造方法，以提交的执行语句和CDBC连接对象初始化数据源，利用CdbcCommand方法在实例化CdbcDataAdapter的副本。
        /// </summary>
        /// <param name="selectCommandText">提交的执行语句，主要为了实例化数据源，进行更新，增加，删除时自动生成CommandBuilder为命令对象。</param>
        /// <param name="selectConnection">连接数据源</param>
        public DralevexDataAdapter(string selectCommandText, DralevexConnection selectConnection)
        {
            this.SelectCommand = new DralevexCommand(selectCommandText, selectConnection);
        }
        /// <summary>带参的构造方法，以提交的执行语句和CDBC连接字符串初始化数据源，为连接字符串新建一个CdbcConnection对象。
        /// </summary>
        /// <param name="selectCommandText">提交的执行语句，主要为了实例化数据源，进行更新，增加，删除时自动生成CommandBuilder为命令对象。</param>
        /// <param name="selectConnectionString">连接数据源</param>
        public DralevexDataAdapter(string selectCommandText, string selectConnectionString)
        {
            // Builds a new DralevexConnection from the connection string just for this select
            // command.
            this.SelectCommand = new DralevexCommand(selectCommandText, new DralevexConnection(selectConnectionString));
        }

        /// <summary>用于添加多个select语句，以对应多个表
        /// </summary>
        /// <param name="obj">DralevexCommand</param>
        /// <param name="fillTableName">对应后台数据库的表名</param>
        /// <returns></returns>
        public int AddMultiSelectCommand(object obj, string fillTableName)
        {
            // Delegates to the collection's Add. The fillTableName is later copied into
            // srcTableCollection at the same index as the command.
            return this.SelectCommands.Add(obj, fillTableName);
        }

        /// <summary>用于添加多个select语句
        /// </summary>
        /// <param name="obj">DralevexCommand</param>
        /// <returns></returns>
        public int AddMultiSelectCommand(object obj)
        {
            return this.SelectCommands.Add(obj);
        }

        /// <summary>
        /// Creates the collection on first access, so this property never returns null.
        /// </summary>
        protected DralevexCommandCollection SelectCommands
        {
            get
            {
                if (selectCommandCollection == null)
                {
                    selectCommandCollection = new DralevexCommandCollection();
                }
                return selectCommandCollection;
            }
        }

        /// <summary>
        /// Requires at least one command added through AddMultiSelectCommand, otherwise it throws
        /// ArgumentNullException with no parameter name. The connection settings and service client
        /// come from the first command only, while every command travels in
        /// SelectCommandCollection. The result is the service's numReturnCollection, one entry per
        /// command. For example, after adding two commands it returns an int array of length 2.
        /// </summary>
        public int[] MultiFill(DataSet dataSet)
        {
            if (this.SelectCommands.Count <= 0)
            {
                throw new ArgumentNullException();
            }
            // The first multi-select command's connection must be a DralevexConnection. Its
            // compression and encryption settings are applied to the whole batch.
            var cm = (DralevexConnection)SelectCommands.GetCommand(0).Connection;
            cm.PrepareConnection();
            var service = cm.dralevexServiceClient;
                
            var comm = this.ToDataAdapterCommunicator();
            // Overwrites the SelectCommand slot that ToDataAdapterCommunicator filled from
            // this.SelectCommand. The first multi-select command is sent there instead.
            comm.SelectCommand = this.SelectCommands.GetCommand(0).ToCommandCommunicator();
            // Copies the caller's tables into the communicator's own DataSet. The caller's DataSet
            // object is not itself serialized.
            DralevexUtils.CopyDataSet(dataSet, comm.dataSetPara);
            // Only the payload uses the connection's compression and encryption settings. The
            // service info on the next lines is serialized without them.
            byte[] send = DralevexUtils.SerializerBytes(comm, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);            
            byte[] ExBytes = new byte[0];
            byte[] info=DralevexUtils.SerializerBytes(cm.ToServiceInfoCommunicator());
            // On success the service replaces send with the reply bytes. On failure it leaves an
            // encoded exception in ExBytes.
            if (service.DataAdapter_MultiFill(info, ref send, ref ExBytes))
            {
                comm = DralevexUtils.DeserializerBytes<Common.Data.Client.DataAdapterCommunicator>(send, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);                
                // Copies the returned tables back into the DataSet the caller passed in.
                DralevexUtils.CopyDataSet(comm.dataSetPara, dataSet);                
                return comm.numReturnCollection;
            }
            else
            {
                throw DralevexUtils.DeserializerException<Exception>(ExBytes, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);
            } 
        }

        /// <summary>从数据源填DATASET
        /// </summary>
        /// <param name="dataSet">生成的结果集对象</param>
        public override int Fill(DataSet dataSet)
        {            
            // Passes an empty srcTable, so the communicator is sent without a table name.
            return this.Fill(dataSet, string.Empty);
        }
        /// <summary>从数据源填充DATASET
        /// </summary>
        /// <param name="dataSet">生成的结果集对象</param>
        /// <param name="srcTable">由于多表查询唯一命名结果集对象</param>
        public int Fill(DataSet dataSet, string srcTable)
        {
            // SelectCommand must be set and its Connection must be a DralevexConnection, otherwise
            // this throws before anything is sent.
            var cm = (DralevexConnection)this.SelectCommand.Connection;
            // Must run before dralevexServiceClient is read on the next line.
            cm.PrepareConnection();
            var service = cm.dralevexServiceClient;
            
            var comm = this.ToDataAdapterCommunicator();
            DralevexUtils.CopyDataSet(dataSet, comm.dataSetPara);
            // The name only travels in the communicator; how it is applied depends on the service.
            comm.srcTable = srcTable;
            byte[] send = DralevexUtils.SerializerBytes(comm, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);            
            byte[] ExBytes = new byte[0];
            byte[] info=DralevexUtils.SerializerBytes(cm.ToServiceInfoCommunicator());
            if (service.DataAdapter_Fill( info,ref send, ref ExBytes))
            {                
                comm = DralevexUtils.DeserializerBytes<Common.Data.Client.DataAdapterCommunicator>(send, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);                
                DralevexUtils.CopyDataSet(comm.dataSetPara, dataSet);                
                // The row count comes from the service's reply, not from counting rows locally.
                return comm.numReturn;
            }
            else
            {
                throw DralevexUtils.DeserializerException<Exception>(ExBytes, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);
            }
        }
        /// <summary>更新表的修改，增加，删除
        /// </summary>
        /// <param name="dataTable">将表的修改，增加，删除更新到数据源</param>       
        public int Update(DataTable dataTable)
        {
            // The UpdateType value tells update which communicator field, dataTablePara or
            // dataSetPara, carries the rows.
            return this.update(Common.Data.Client.DataAdapterCommunicator.UpdateType.DataTable, dataTable);
        }

        /// <summary>更新数据集中所有表的修改，增加，删除
        /// </summary>        
        /// <param name="dataSet">将所有表的修改，增加，删除到数据源</param>       
        public override int Update(DataSet dataSet)
        {
            return this.update(Common.Data.Client.DataAdapterCommunicator.UpdateType.DataSet, dataSet);
        }        
        /// <summary>对数据集中的某个表进行，增加，修改，删除
        /// </summary>        
        /// <param name="dataSet">结果集对象</param>
        /// <param name="srcTable">结果集对象表名</param>
        public int Update(DataSet dataSet, string srcTable)
        {
            // Tables[srcTable] returns null for an unknown name. update then throws
            // NullReferenceException when it calls Copy on that null.
            return this.Update(dataSet.Tables[srcTable]);
        }

        /// <summary>
        /// Sends a Copy of the DataSet or DataTable, so this method never changes the caller's
        /// object. Its rows keep their Added, Modified and Deleted states after a successful call.
        /// The service's numReturn is returned as the result.
        /// </summary>
        private int update(Common.Data.Client.DataAdapterCommunicator.UpdateType updateType, object data)
        {
            var service = ((DralevexConnection)this.SelectCommand.Connection).dralevexServiceClient;
            
            var comm = this.ToDataAdapterCommunicator();
            comm.updateType = updateType;
            if (updateType == Common.Data.Client.DataAdapterCommunicator.UpdateType.DataSet)
            {
                // DataSet.Copy keeps schema, rows and row states, so the pending changes reach the
                // service.
                comm.dataSetPara = ((DataSet)data).Copy();
            }
            else if (updateType == Common.Data.Client.DataAdapterCommunicator.UpdateType.DataTable)
            {
                comm.dataTablePara = ((DataTable)data).Copy();
            }

            var cm = (DralevexConnection)this.SelectCommand.Connection;
            byte[] send = DralevexUtils.SerializerBytes(comm, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);            
            byte[] ExBytes = new byte[0];
            byte[] info = DralevexUtils.SerializerBytes(cm.ToServiceInfoCommunicator());
            if (service.DataAdapter_Update(info,ref send, ref ExBytes))
            {                
                comm = DralevexUtils.DeserializerBytes<Common.Data.Client.DataAdapterCommunicator>(send, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);                                              
                return comm.numReturn;
            }
            else
            {
                throw DralevexUtils.DeserializerException<Exception>(ExBytes, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);
            }
        }

        /// <summary>DataTable生成相应的表的约束:BaseColumnName,BaseTableName,TableName,AligColumnName,AligTableName,AutoIncrement,
        /// AutoIncrementSeed,AutoIncrementSteps等
        /// </summary>
        /// <param name="dataTable">结果集表对象</param>
        /// <param name="schemaType">设置</param>
        public DataTable FillSchema(DataTable dataTable, SchemaType schemaType)
        {
            var service = ((DralevexConnection)this.SelectCommand.Connection).dralevexServiceClient;
            
            var comm = this.ToDataAdapterCommunicator();
            // The service receives a copy of the table together with the chosen SchemaType.
            comm.dataTablePara = dataTable.Copy();
            comm.SchemaType = schemaType;
            var cm = (DralevexConnection)this.SelectCommand.Connection;
            cm.PrepareConnection();    
            byte[] send = DralevexUtils.SerializerBytes(comm, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);            
            byte[] ExBytes = new byte[0];
            byte[] info = DralevexUtils.SerializerBytes(cm.ToServiceInfoCommunicator());
            if (service.DataAdapter_FillSchema(info,ref send, ref ExBytes))
            {                
                comm = DralevexUtils.DeserializerBytes<Common.Data.Client.DataAdapterCommunicator>(send, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);
                // Merges the service's version of the table into the caller's table. This is the
                // step that brings the schema information back into the caller's DataTable.
                dataTable.Merge(comm.dataTablePara);
                return comm.dataTableReturn;
            }
            else
            {
                throw DralevexUtils.DeserializerException<Exception>(ExBytes, cm.Compress, cm.Encrypt, cm.AesKey, cm.AesIV);
            }
        }

        /// <summary>
        /// Converts each of the four single commands only when it is non-null. Null commands stay
        /// at the communicator's defaults.
        /// </summary>
        public Common.Data.Client.DataAdapterCommunicator ToDataAdapterCommunicator()
        {
            var comm = new Common.Data.Client.DataAdapterCommunicator();
            comm.haveCommandBuilder = this.haveCommandBuilder;
            if (this.SelectCommand != null)
            {
                comm.SelectCommand = this.SelectCommand.ToCommandCommunicator();
            }
            if (this.InsertCommand != null)
            {
                comm.InsertCommand = this.InsertCommand.ToCommandCommunicator();
            }
            if (this.UpdateCommand != null)
            {
                comm.UpdateCommand = this.UpdateCommand.ToCommandCommunicator();
            }
            if (this.DeleteCommand != null)
            {
                comm.DeleteCommand = this.DeleteCommand.ToCommandCommunicator();
            }
            // SelectCommands never returns null, so the three arrays are always created. Their
            // length is the collection count, which is 0 when no multi-select command was added.
            if (this.SelectCommands != null)
            {
                comm.SelectCommandCollection = new Common.Data.Client.CommandCommunicator[SelectCommands.Count];
                comm.srcTableCollection = new string[SelectCommands.Count];
                // Allocated here filled with zeros. MultiFill returns the copy of this array that
                // comes back from the service.
                comm.numReturnCollection = new int[SelectCommands.Count];
                for (int i = 0; i < SelectCommands.Count; ++i)
                {
                    comm.SelectCommandCollection[i] = SelectCommands.GetCommand(i).ToCommandCommunicator();
                    comm.srcTableCollection[i] = SelectCommands.GetFillTableName(i);
                }
            }
            // Starts each request with an empty DataSet, which the callers then fill through
            // CopyDataSet.
            comm.dataSetPara = new DataSet();           
            return  comm ;
        }
    }
}
