/*
 * Asks the remote service to generate insert, update or delete commands for a DralevexDataAdapter,
 * and to fill in a command's parameters, instead of building SQL locally. GetCommand sends the
 * adapter's wire form and the requested statement kind over the select command's connection;
 * DeriveParameters sends the command itself over its own connection. Both rebuild command state
 * from the reply, which creates a fresh DralevexConnection. They then dispose that object and put
 * the caller's connection back, so the result keeps the caller's key, user and session settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.ServiceModel;
using Dralevex.Common.Data.Client;
using Dralevex.Common.Utils;
using Dralevex.Common.Data.Type;
using Dralevex.DralevexService;
using log4net;

namespace Dralevex.Data.Client
{
    [DesignerCategory("Code")]
    public class DralevexCommandBuilder : DbCommandBuilder
    {
        /// <summary>
        /// Null means not set. The getter reports false, but ToCommandBuilderCommunicator sends the
        /// flag only when it was set explicitly, leaving the service's own choice otherwise.
        /// </summary>
        private bool? _caseSensitive;
        private DralevexDataAdapter _dataAdapter;
        public DralevexCommandBuilder(DralevexDataAdapter dataAdapter)
        {
            DataAdapter = dataAdapter;
        }

        public bool CaseSensitive
        {
            get { return _caseSensitive ?? false; }
            set { _caseSensitive = value; }
        }

        /// <summary>
        /// Marks the adapter as having a command builder before storing it. The value must not be
        /// null, because the flag is set on it first.
        /// </summary>
        public DralevexDataAdapter DataAdapter
        {
            get { return _dataAdapter; }
            set
            {
                value.haveCommandBuilder = true;
                _dataAdapter = value;
            }
        }

        public new DralevexCommand GetInsertCommand()
        {
            return GetInsertCommand(false);
        }

        public new DralevexCommand GetUpdateCommand()
        {
            return GetUpdateCommand(false);
        }

        public new DralevexCommand GetDeleteCommand()
        {
            return GetDeleteCommand(false);
        }

        /// <summary>
        /// All the public Get*Command overloads funnel into GetCommand with the matching statement
        /// kind.
        /// </summary>
        public new DralevexCommand GetUpdateCommand(bool useColumnsForParameterNames)
        {
            return GetCommand(CommandBuilderCommunicator.CommandType.Update);
        }

        public new DralevexCommand GetInsertCommand(bool useColumnsForParameterNames)
        {
            return GetCommand(CommandBuilderCommunicator.CommandType.Insert);
        }

        public new DralevexCommand GetDeleteCommand(bool useColumnsForParameterNames)
        {
            return GetCommand(CommandBuilderCommunicator.CommandType.Delete);
        }

        /// <summary>
        /// Requires DataAdapter and its SelectCommand to be set, with a DralevexConnection on it.
        /// That connection carries the request and becomes the returned command's connection.
        /// </summary>
        DralevexCommand GetCommand(CommandBuilderCommunicator.CommandType cmdType)
        {
            DralevexConnection connection = (DralevexConnection)DataAdapter.SelectCommand.Connection;
            // Sets a fresh IV before serializing; the reply is deserialized with that same key and
            // IV.
            connection.PrepareConnection();
            DralevexServiceClient dralevexService = connection.dralevexServiceClient;

            CommandBuilderCommunicator comm = ToCommandBuilderCommunicator();
            comm.CommandTypeToGet = cmdType;
            byte[] bufferComm = DralevexUtils.SerializerBytes(comm, connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);
            byte[] byteException = new byte[0];

            byte[] byteCon = DralevexUtils.SerializerBytes(connection.ToServiceInfoCommunicator());
            bool success = dralevexService.CommandBuilder_GetCommand(byteCon, ref bufferComm, ref byteException);
            if (success)
            {
                CommandBuilderCommunicator retCommBuilder = DralevexUtils.DeserializerBytes<CommandBuilderCommunicator>(bufferComm, connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);

                // FromCommunicator builds a new DralevexConnection from the reply. The next line
                // disposes it, which closes its own service client, and then the select command's
                // connection takes its place.
                DralevexCommand cmd = DralevexCommand.FromCommunicator(retCommBuilder.cmdReturn);
                cmd.Connection.Dispose();
                cmd.Connection = connection;
                return cmd;
            }
            else
                throw DralevexUtils.DeserializerException<Exception>(byteException, connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);
        }

        /// <summary>
        /// Sends the command and copies the reply back onto the same object, so its text, timeout,
        /// type and parameter list may all change. Afterwards the original connection is restored
        /// in place of the one CopyCommunicatorValue created.
        /// </summary>
        public static void DeriveParameters(DralevexCommand cmd)
        {
            DralevexConnection connection = (DralevexConnection)cmd.Connection;
            connection.PrepareConnection();
            DralevexServiceClient dralevexService = connection.dralevexServiceClient;
            byte[] bufferComm = DralevexUtils.SerializerBytes(cmd.ToCommandCommunicator(), connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);
            byte[] byteException = new byte[0];

            byte[] byteCon = DralevexUtils.SerializerBytes(connection.ToServiceInfoCommunicator());
            bool success = dralevexService.CommandBuilder_DeriveParameters(byteCon, ref bufferComm, ref byteException);
            if (success)
            {
                CommandCommunicator retComm = DralevexUtils.DeserializerBytes<CommandCommunicator>(bufferComm, connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);

                cmd.CopyCommunicatorValue(retComm);
                cmd.Connection.Dispose();
                cmd.Connection = connection;
            }
            else
                throw DralevexUtils.DeserializerException<Exception>(byteException, connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
            throw new NotImplementedException();
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            throw new NotImplementedException();
        }

        protected override string GetParameterName(string parameterName)
        {
            throw new NotImplementedException();
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            throw new NotImplementedException();
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Packs the adapter's wire form together with the quote prefix, quote suffix and schema
        /// separator from the base DbCommandBuilder.
        /// </summary>
        public CommandBuilderCommunicator ToCommandBuilderCommunicator()
        {
            CommandBuilderCommunicator commBuilder = new CommandBuilderCommunicator();
            commBuilder.DataAdapter = this.DataAdapter.ToDataAdapterCommunicator();
            commBuilder.QuotePrefix = this.QuotePrefix;
            commBuilder.QuoteSuffix = this.QuoteSuffix;
            commBuilder.SchemaSeparator = this.SchemaSeparator;

            if (this._caseSensitive != null)
                commBuilder.CaseSensitive = this._caseSensitive;
            return commBuilder;
        }
    }
}
