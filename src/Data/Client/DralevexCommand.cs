/*
 * Implements an ADO.NET command that runs nothing locally. Each execute call converts the command
 * and its parameters into a CommandCommunicator, serializes it with the connection's compression
 * and AES settings, and sends it through the connection's DralevexServiceClient. The service call
 * takes the serialized command by reference and overwrites it with the reply. On failure it fills
 * an exception buffer and returns false, and the deserialized exception is then thrown. Every
 * execute path calls PrepareConnection first, because that sets the IV the serialization that
 * follows uses; ToCommandCommunicator and CopyCommunicatorValue convert between the live command
 * and its wire form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.ServiceModel;
using Dralevex.Common;
using Dralevex.Common.Data.Client;
using Dralevex.Common.Utils;
using System.Data.SqlClient;
using Dralevex.Common.Data.Type;
using Dralevex.DralevexService;
using log4net;

namespace Dralevex.Data.Client
{
    /// <summary>
    /// Every execute method and ToCommandCommunicator cast Connection to DralevexConnection without
    /// a check, so a command needs a DralevexConnection before it can be run or converted.
    /// </summary>
    [DesignerCategory("Code")]
    [ToolboxItem(true)]
    public class DralevexCommand : DbCommand, ICloneable
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(DralevexClientConsts.LoggerName);

        public DralevexCommand()
        {
            SetDefaultValues();
        }

        public DralevexCommand(string cmdText)
        {
            SetDefaultValues();
            this.CommandText = cmdText;
        }

        public DralevexCommand(string cmdText, DralevexConnection conn)
        {
            SetDefaultValues();
            this.CommandText = cmdText;
            this.Connection = conn;
        }

        /// <summary>
        /// CommandType is the only default set here. CommandTimeout starts at 0, and the
        /// Oracle-only options stay unset (null) until assigned.
        /// </summary>
        private void SetDefaultValues()
        {
            this.CommandType = CommandType.Text;
        }

        #region Override

        public override string CommandText
        {
            get;
            set;
        }

        public override int CommandTimeout
        {
            get;
            set;
        }

        public override CommandType CommandType
        {
            get;
            set;
        }

        public override bool DesignTimeVisible
        {
            get;
            set;
        }

        DbParameterCollection _parameterCollection;

        #region property which is only supported on oracle
        /// <summary>
        /// Null means never assigned, and the getter then reports Both. ToCommandCommunicator sends
        /// that reported value, while Clone copies the null itself.
        /// </summary>
        UpdateRowSource? _updatedRowSource;
        public override UpdateRowSource UpdatedRowSource
        {
            get
            {
                if (_updatedRowSource == null)
                {
                    return System.Data.UpdateRowSource.Both;
                }
                return _updatedRowSource.Value;
            }
            set
            {
                _updatedRowSource = value;
            }
        }

        protected override DbConnection DbConnection { get; set; }

        /// <summary>
        /// Routes the base DbCommand.Parameters to the lazily created DralevexParameterCollection,
        /// so both views share one collection object.
        /// </summary>
        protected override DbParameterCollection DbParameterCollection
        {
            get
            {
                return this.Parameters;
            }
        }

        #endregion

        /// <summary>
        /// The four Oracle options below share one pattern: a nullable backing field whose null
        /// means unset, with a default returned until a value is assigned (AddRowid false,
        /// AddToStatementCache true, ArrayBindCount 0, BindByName false). ToCommandCommunicator
        /// sends them only when the connection's DatabaseProduct is oracle.
        /// </summary>
        public bool AddRowid
        {
            get
            {
                if (_addRowid == null)
                {
                    return false;
                }
                return _addRowid.Value;
            }
            set
            {
                _addRowid = value;
            }
        }
        public bool AddToStatementCache
        {
            get
            {
                if (_addToStatementCache == null)
                {
                    return true;
                }
                return _addToStatementCache.Value;
            }
            set
            {
                _addToStatementCache = value;
            }
        }
        public int ArrayBindCount
        {
            get
            {
                if (_arrayBindCount == null)
                {
                    return 0;
                }
                return _arrayBindCount.Value;
            }
            set
            {
                _arrayBindCount  = value;
            }
        }
        public bool BindByName
        {
            get
            {
                if (_bindByName == null)
                {
                    return false;
                }
                return _bindByName.Value;
            }
            set
            {
                _bindByName = value;
            }
        }

        /// <summary>
        /// The transaction is read from the connection and not stored per command. It is null when
        /// there is no connection or the connection has not begun one.
        /// </summary>
        protected override DbTransaction DbTransaction
        {
            get
            {
                if (Connection == null || ((DralevexConnection)Connection).Transaction == null)
                {
                    return null;
                }
                return ((DralevexConnection)this.Connection).Transaction;
            }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Created on first access, so this getter never returns null. The cast holds because only
        /// this getter assigns _parameterCollection.
        /// </summary>
        public new DralevexParameterCollection Parameters
        {
            get
            {
                if (_parameterCollection == null)
                {
                    _parameterCollection = new DralevexParameterCollection();
                }
                return (DralevexParameterCollection)_parameterCollection;
            }
        }

        /// <summary>
        /// Returns the reply's objReturn. Output parameters are not copied back here, unlike in
        /// ExecuteNonQuery and ExecuteDbDataReader.
        /// </summary>
        public override object ExecuteScalar()
        {
            DralevexConnection cn = (DralevexConnection)this.Connection;
            // Must run before the SerializerBytes call below: it stamps the connection time and
            // derives AesIV from it, and the same key and IV are then used to read the reply.
            cn.PrepareConnection();
            DralevexServiceClient dralevexService = cn.dralevexServiceClient;
            byte[] byteCmd = DralevexUtils.SerializerBytes(ToCommandCommunicator(), cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);
            byte[] byteException = new byte[0];

            // The service-info header is serialized without the compress or encrypt options. It
            // carries the user, the access token and the ConnectUtcTime whose ticks seeded the IV.
            byte[] byteCon = DralevexUtils.SerializerBytes(cn.ToServiceInfoCommunicator());
            // byteCmd goes in as the request and comes back holding the reply. On false,
            // byteException holds the serialized error instead.
            bool success = dralevexService.Command_ExecuteScalar(byteCon, ref byteCmd, ref byteException);
            if (success)
            {
                CommandCommunicator comm = DralevexUtils.DeserializerBytes<CommandCommunicator>(byteCmd, cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);
                
                return comm.objReturn;
            }
            else
                throw DralevexUtils.DeserializerException<Exception>(byteException, cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);
        }

        //Not supported DataReader properties.Return the number of rows affected.
        public override int ExecuteNonQuery()
        {
            DralevexConnection cn = (DralevexConnection)this.Connection;
            cn.PrepareConnection();
            DralevexServiceClient dralevexService = cn.dralevexServiceClient;
            byte[] byteCmd = DralevexUtils.SerializerBytes(ToCommandCommunicator(), cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);
            byte[] byteException = new byte[0];

            byte[] byteCon = DralevexUtils.SerializerBytes(cn.ToServiceInfoCommunicator());
            bool success =  dralevexService.Command_ExecuteNonQuery(byteCon, ref byteCmd, ref byteException);
            if (success)
            {
                CommandCommunicator comm = DralevexUtils.DeserializerBytes<CommandCommunicator>(byteCmd, cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);

                //casting output parameters
                if (this.Parameters != null)
                {
                    // Output values are matched by position: parameter i takes the value of reply
                    // parameter i, so the reply must list parameters in the same order and have at
                    // least as many. For example, with [@id Input, @total Output], only index 1 is
                    // overwritten, and the Input value stays as sent.
                    for (int i = 0; i < this.Parameters.Count; i++)
                    {
                        if (this.Parameters[i].Direction == ParameterDirection.InputOutput ||
                            this.Parameters[i].Direction == ParameterDirection.Output ||
                            this.Parameters[i].Direction == ParameterDirection.ReturnValue)
                            this.Parameters[i].Value = comm.Parameters[i].Value;
                    }
                }

                // numReturn is the affected-row count reported by the service.
                return comm.numReturn;
            }
            else
                throw DralevexUtils.DeserializerException<Exception>(byteException, cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);
        }

        public override void Cancel()
        {
        }

        /// <summary>
        /// Connection is shared by reference and not cloned. Each parameter is cloned, so edits to
        /// the copy's parameters do not reach this command. Any exception is logged and rethrown.
        /// </summary>
        public Object Clone()
        {
            DralevexCommand newComm = new DralevexCommand();

            try
            {
                newComm.Connection = this.Connection;
                newComm.UpdatedRowSource = this.UpdatedRowSource;
                newComm.CommandText = this.CommandText;
                newComm._addRowid = this._addRowid;
                newComm._addToStatementCache = this._addToStatementCache;
                newComm._arrayBindCount = this._arrayBindCount;
                newComm._bindByName = this._bindByName;
                newComm.CommandType = this.CommandType;
                newComm.CommandTimeout = this.CommandTimeout;
                newComm.DesignTimeVisible = this.DesignTimeVisible;

                // Copies the raw nullable after the property assignment above. That assignment
                // stores Both when this command was unset, and this line restores null so the copy
                // stays unset too.
                newComm._updatedRowSource = this._updatedRowSource;

                if (this.Parameters != null)
                {
                    foreach (DralevexParameter param in this.Parameters)
                    {
                        newComm.Parameters.Add(param.Clone());
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw;
            }
            return newComm;
        }

        //Not Supported method.
        public override void Prepare()
        {

        }
        #endregion

        /// <summary>
        /// Returns a bare DralevexParameter; DbCommand.CreateParameter goes through this override.
        /// </summary>
        protected override DbParameter CreateDbParameter()
        {
            try
            {
                return new DralevexParameter();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Backs ExecuteReader. The behavior is added to the request, and the reply carries a whole
        /// DataSet, so the reader is built in memory over its first table only. Any further result
        /// tables cannot be reached through it.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            DralevexConnection cn = (DralevexConnection)this.Connection;
            cn.PrepareConnection();

            DralevexServiceClient dralevexService = cn.dralevexServiceClient;

            CommandCommunicator comm = this.ToCommandCommunicator();
            comm.CommandBehavior = behavior;
            byte[] byteCmd = DralevexUtils.SerializerBytes(comm, cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);
            byte[] byteException = new byte[0];

            byte[] byteCon = DralevexUtils.SerializerBytes(cn.ToServiceInfoCommunicator());
            bool success = dralevexService.Command_ExecuteDbDataReader(byteCon, ref byteCmd, ref byteException);
            if (success)
            {
                CommandCommunicator cmdComm = DralevexUtils.DeserializerBytes<CommandCommunicator>(byteCmd, cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);

                //casting output parameters
                if (this.Parameters != null)
                {
                    for (int i = 0; i < this.Parameters.Count; i++)
                    {
                        if (this.Parameters[i].Direction == ParameterDirection.InputOutput ||
                            this.Parameters[i].Direction == ParameterDirection.Output ||
                            this.Parameters[i].Direction == ParameterDirection.ReturnValue)
                            this.Parameters[i].Value = cmdComm.Parameters[i].Value;

                    }
                }

                // With no tables in the reply, the reader of an empty DataTable is returned, so
                // callers get a reader with no rows instead of null.
                if (cmdComm.datasetResult.Tables.Count > 0)
                    return cmdComm.datasetResult.Tables[0].CreateDataReader();
                else return new DataTable().CreateDataReader();
            }
            else
                throw DralevexUtils.DeserializerException<Exception>(byteException, cn.Compress, cn.Encrypt, cn.AesKey, cn.AesIV);
        }

        /// <summary>
        /// Rebuilds this command from its wire form. DralevexConnection.FromCommunicator creates a
        /// new connection, whose constructor contacts the service, and that object replaces the
        /// current Connection. The command-builder callers dispose it and put their own connection
        /// back.
        /// </summary>
        public void CopyCommunicatorValue(CommandCommunicator cmdComm)
        {
            this.Connection = DralevexConnection.FromCommunicator(cmdComm.Connection);
            this.CommandText = cmdComm.CommandText;
            this.CommandTimeout = cmdComm.CommandTimeout;
            this.CommandType = cmdComm.CommandType;
            // A null in the communicator keeps the current value instead of overwriting it.
            this.UpdatedRowSource = cmdComm.UpdatedRowSource == null ? this.UpdatedRowSource : (UpdateRowSource)cmdComm.UpdatedRowSource;
            // Parameters are replaced only when the communicator has a list. A null list leaves
            // the existing parameters in place, while an empty list clears them.
            if (cmdComm.Parameters != null)
            {
                this.Parameters.Clear();
                for (int i = 0; i < cmdComm.Parameters.Length; i++)
                {
                    this.Parameters.Add(DralevexParameter.FromCommunicator(cmdComm.Parameters[i]));
                }
            }
        }

        public static DralevexCommand FromCommunicator(CommandCommunicator cmdComm)
        {
            DralevexCommand cmd = new DralevexCommand();
            cmd.CopyCommunicatorValue(cmdComm);
            return cmd;
        }

        /// <summary>
        /// Builds the wire form that every execute path sends. The Oracle flags are copied only for
        /// oracle connections; for other products those fields are left as the new
        /// CommandCommunicator holds them.
        /// </summary>
        public CommandCommunicator ToCommandCommunicator()
        {
            CommandCommunicator comm = new CommandCommunicator();
            comm.Connection = ((DralevexConnection)this.Connection).ToConnectionCommunicator();
            comm.CommandText = this.CommandText;
            comm.CommandTimeout = this.CommandTimeout;
            comm.CommandType = this.CommandType;
            comm.UpdatedRowSource = this.UpdatedRowSource;

            if (((DralevexConnection)this.Connection).DatabaseProduct == DatabaseProductType.oracle)
            {
                comm.AddRowid = this.AddRowid;
                comm.AddToStatementCache = this.AddToStatementCache;
                comm.ArrayBindCount = this.ArrayBindCount;
                comm.BindByName = this.BindByName;
            }

            if (this.Parameters != null)
            {
                // The array is sized to the parameter count and filled in order. ExecuteNonQuery
                // and ExecuteDbDataReader rely on that order when they copy output values back.
                comm.Parameters = new ParameterCommunicator[this.Parameters.Count];
                for (int i = 0; i < this.Parameters.Count; i++)
                {
                    comm.Parameters[i] = ((DralevexParameter)this.Parameters[i]).ToParameterCommunicator();
                }
            }

            return comm;
        }

        #region Fields
        /// <summary>
        /// Backing fields for the Oracle options. Null means unset, and Clone copies them raw to
        /// keep that distinction.
        /// </summary>
        bool? _addRowid;
        bool? _addToStatementCache;
        int? _arrayBindCount;
        bool? _bindByName;
        #endregion
    }
}
