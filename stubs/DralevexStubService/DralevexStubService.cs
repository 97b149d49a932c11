// Stand-in for the remote data service, which is not in this repo (see README.md). It hosts the
// library's own IDralevexService contract and runs each request on PostgreSQL through Npgsql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Dralevex.Common.Data.Client;
using Dralevex.Common.Data.Type;
using Dralevex.Common.Utils;
using Dralevex.DralevexService;
using Npgsql;
using NpgsqlTypes;

namespace Dralevex.Stubs
{
    public class DralevexStubService : IDralevexService
    {
        static readonly Dictionary<string, string> Users = ConfigurationManager.AppSettings["Users"]
            .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(pair => pair.Split(new[] { '=' }, 2))
            .ToDictionary(pair => pair[0].Trim(), pair => pair[1]);

        /// <summary>
        /// Reads info and the payload as the client packed them, runs work on the request, and packs
        /// its result, or the failure as a plain exception, the same way.
        /// </summary>
        static bool Run<T>(byte[] info, byte[] payload, Func<T, object> work, out byte[] reply, out byte[] exception)
        {
            var svrInfo = DralevexUtils.DeserializerBytes<ServiceInfoCommunicator>(info, false, false, null, null);
            string psk;
            byte[] key = svrInfo.UserId != null && Users.TryGetValue(svrInfo.UserId, out psk) ? System.Text.Encoding.UTF8.GetBytes(psk) : null;
            byte[] iv = key == null ? null : DralevexUtils.CreateIV(key, svrInfo.ConnectUTCTime.Ticks.ToString());
            reply = payload;
            exception = new byte[0];
            try
            {
                if (key == null || !IsValidToken(key, svrInfo.AccessToken))
                    throw new UnauthorizedAccessException("Access denied: unknown user or invalid access token.");
                if (svrInfo.DatabaseProduct != DatabaseProductType.postgresql)
                    throw new NotSupportedException("This service runs requests on postgresql only, not on " + svrInfo.DatabaseProduct + ".");
                T request = DralevexUtils.DeserializerBytes<T>(payload, svrInfo.Compress, svrInfo.Encrypt, key, iv);
                reply = DralevexUtils.SerializerBytes(work(request), svrInfo.Compress, svrInfo.Encrypt, key, iv);
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                exception = DralevexUtils.SerializerBytes(new Exception(ex.Message), svrInfo.Compress, svrInfo.Encrypt && key != null, key, iv);
                return false;
            }
        }

        /// <summary>
        /// The token of this time step, or of the step before or after it, for clock difference.
        /// </summary>
        static bool IsValidToken(byte[] key, string token)
        {
            DateTime now = DateTime.UtcNow;
            TimeSpan step = DralevexUtils.OneTimePasswordStep;
            return new[] { now - step, now, now + step }.Any(time => DralevexUtils.CreateOneTimePassword(key, time) == token);
        }

        static NpgsqlConnection Open(ConnectionCommunicator connComm)
        {
            var connString = new NpgsqlConnectionStringBuilder(connComm.ConnectionString);
            // Of the session's globalization settings only the time zone has a PostgreSQL counterpart.
            if (connComm.isSessionInfoSet && !string.IsNullOrEmpty(connComm.sessionInfo?.TimeZone))
                connString.Timezone = connComm.sessionInfo.TimeZone;
            var conn = new NpgsqlConnection(connString.ConnectionString);
            conn.Open();
            return conn;
        }

        static NpgsqlCommand ToNpgsql(CommandCommunicator cmdComm, NpgsqlConnection conn)
        {
            var cmd = new NpgsqlCommand(cmdComm.CommandText, conn) { CommandType = cmdComm.CommandType };
            if (cmdComm.CommandTimeout > 0)
                cmd.CommandTimeout = cmdComm.CommandTimeout;
            if (cmdComm.UpdatedRowSource != null)
                cmd.UpdatedRowSource = cmdComm.UpdatedRowSource.Value;
            foreach (ParameterCommunicator paraComm in cmdComm.Parameters ?? new ParameterCommunicator[0])
            {
                var para = new NpgsqlParameter
                {
                    ParameterName = paraComm.ParameterName,
                    Direction = paraComm.Direction ?? ParameterDirection.Input,
                    Value = paraComm.Value,
                    Size = paraComm.Size,
                    SourceColumn = paraComm.SourceColumn ?? string.Empty
                };
                if (paraComm.DbType != null)
                    para.DbType = paraComm.DbType.Value;
                if (paraComm.NpgsqlDbType != null)
                    para.NpgsqlDbType = (NpgsqlDbType)Enum.Parse(typeof(NpgsqlDbType), paraComm.NpgsqlDbType.ToString());
                cmd.Parameters.Add(para);
            }
            return cmd;
        }

        static CommandCommunicator FromNpgsql(NpgsqlCommand cmd, ConnectionCommunicator connComm)
        {
            return new CommandCommunicator
            {
                Connection = connComm,
                CommandText = cmd.CommandText,
                CommandType = cmd.CommandType,
                CommandTimeout = cmd.CommandTimeout,
                UpdatedRowSource = cmd.UpdatedRowSource,
                Parameters = cmd.Parameters.Select(para =>
                {
                    DralevexNpgsqlDbType npgsqlDbType;
                    return new ParameterCommunicator
                    {
                        ParameterName = para.ParameterName,
                        Direction = para.Direction,
                        Value = para.Value,
                        Size = para.Size,
                        SourceColumn = para.SourceColumn,
                        DbType = para.DbType,
                        NpgsqlDbType = Enum.TryParse(para.NpgsqlDbType.ToString(), out npgsqlDbType) ? npgsqlDbType : (DralevexNpgsqlDbType?)null
                    };
                }).ToArray()
            };
        }

        /// <summary>
        /// Runs the command with execute and writes its output, input-output and return values back
        /// into the communicator's parameters, in their order.
        /// </summary>
        static CommandCommunicator Execute(CommandCommunicator cmdComm, Action<NpgsqlCommand> execute)
        {
            using (var conn = Open(cmdComm.Connection))
            using (var cmd = ToNpgsql(cmdComm, conn))
            {
                execute(cmd);
                for (int i = 0; i < cmd.Parameters.Count; i++)
                {
                    if (cmd.Parameters[i].Direction != ParameterDirection.Input)
                        cmdComm.Parameters[i].Value = cmd.Parameters[i].Value;
                }
                return cmdComm;
            }
        }

        /// <summary>
        /// Runs work with an adapter on the select command, on a connection of its own.
        /// </summary>
        static DataAdapterCommunicator WithAdapter(DataAdapterCommunicator comm, CommandCommunicator select, Action<NpgsqlDataAdapter> work)
        {
            using (var conn = Open(select.Connection))
            using (var adapter = new NpgsqlDataAdapter(ToNpgsql(select, conn)))
            {
                work(adapter);
                return comm;
            }
        }

        public ServiceConfig CurrentServiceConfig(string ClientVersion)
        {
            Version client;
            return new ServiceConfig
            {
                ServerUtcNow = DateTime.UtcNow,
                ServiceVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                isSupportedClientVersion = Version.TryParse(ClientVersion, out client)
                    && client >= new Version(ConfigurationManager.AppSettings["MinClientVersion"])
            };
        }

        public Connection_OpenResponse Connection_Open(Connection_OpenRequest request)
        {
            var response = new Connection_OpenResponse();
            response.Connection_OpenResult = Run<ConnectionCommunicator>(request.info, request.byteConn, connComm =>
            {
                using (var conn = Open(connComm))
                {
                    connComm.ServerVersion = conn.ServerVersion;
                    connComm.Database = conn.Database;
                    connComm.DataSource = conn.DataSource;
                    return connComm;
                }
            }, out response.byteConn, out response.exception);
            return response;
        }

        public Command_ExecuteNonQueryResponse Command_ExecuteNonQuery(Command_ExecuteNonQueryRequest request)
        {
            var response = new Command_ExecuteNonQueryResponse();
            response.Command_ExecuteNonQueryResult = Run<CommandCommunicator>(request.info, request.command,
                cmdComm => Execute(cmdComm, cmd => cmdComm.numReturn = cmd.ExecuteNonQuery()),
                out response.command, out response.exception);
            return response;
        }

        public Command_ExecuteScalarResponse Command_ExecuteScalar(Command_ExecuteScalarRequest request)
        {
            var response = new Command_ExecuteScalarResponse();
            response.Command_ExecuteScalarResult = Run<CommandCommunicator>(request.info, request.command,
                cmdComm => Execute(cmdComm, cmd => cmdComm.objReturn = cmd.ExecuteScalar()),
                out response.command, out response.exception);
            return response;
        }

        public Command_ExecuteDbDataReaderResponse Command_ExecuteDbDataReader(Command_ExecuteDbDataReaderRequest request)
        {
            var response = new Command_ExecuteDbDataReaderResponse();
            response.Command_ExecuteDbDataReaderResult = Run<CommandCommunicator>(request.info, request.command, cmdComm =>
            {
                cmdComm.datasetResult = new DataSet();
                return Execute(cmdComm, cmd => new NpgsqlDataAdapter(cmd).Fill(cmdComm.datasetResult));
            }, out response.command, out response.exception);
            return response;
        }

        public DataAdapter_FillResponse DataAdapter_Fill(DataAdapter_FillRequest request)
        {
            var response = new DataAdapter_FillResponse();
            response.DataAdapter_FillResult = Run<DataAdapterCommunicator>(request.info, request.adapter,
                comm => WithAdapter(comm, comm.SelectCommand, adapter => comm.numReturn = string.IsNullOrEmpty(comm.srcTable)
                    ? adapter.Fill(comm.dataSetPara) : adapter.Fill(comm.dataSetPara, comm.srcTable)),
                out response.adapter, out response.exception);
            return response;
        }

        public DataAdapter_MultiFillResponse DataAdapter_MultiFill(DataAdapter_MultiFillRequest request)
        {
            var response = new DataAdapter_MultiFillResponse();
            response.DataAdapter_MultiFillResult = Run<DataAdapterCommunicator>(request.info, request.adapter, comm =>
            {
                for (int i = 0; i < comm.SelectCommandCollection.Length; i++)
                {
                    WithAdapter(comm, comm.SelectCommandCollection[i],
                        adapter => comm.numReturnCollection[i] = adapter.Fill(comm.dataSetPara, comm.srcTableCollection[i]));
                }
                return comm;
            }, out response.adapter, out response.exception);
            return response;
        }

        public DataAdapter_FillSchemaResponse DataAdapter_FillSchema(DataAdapter_FillSchemaRequest request)
        {
            var response = new DataAdapter_FillSchemaResponse();
            response.DataAdapter_FillSchemaResult = Run<DataAdapterCommunicator>(request.info, request.adapter,
                comm => WithAdapter(comm, comm.SelectCommand, adapter => comm.dataTableReturn = adapter.FillSchema(comm.dataTablePara, comm.SchemaType)),
                out response.adapter, out response.exception);
            return response;
        }

        public DataAdapter_UpdateResponse DataAdapter_Update(DataAdapter_UpdateRequest request)
        {
            var response = new DataAdapter_UpdateResponse();
            response.DataAdapter_UpdateResult = Run<DataAdapterCommunicator>(request.info, request.adapter,
                comm => WithAdapter(comm, comm.SelectCommand, adapter =>
                {
                    if (comm.haveCommandBuilder)
                    {
                        new NpgsqlCommandBuilder(adapter);
                    }
                    else
                    {
                        NpgsqlConnection conn = adapter.SelectCommand.Connection;
                        adapter.InsertCommand = comm.InsertCommand == null ? null : ToNpgsql(comm.InsertCommand, conn);
                        adapter.UpdateCommand = comm.UpdateCommand == null ? null : ToNpgsql(comm.UpdateCommand, conn);
                        adapter.DeleteCommand = comm.DeleteCommand == null ? null : ToNpgsql(comm.DeleteCommand, conn);
                    }
                    comm.numReturn = comm.updateType == DataAdapterCommunicator.UpdateType.DataSet
                        ? adapter.Update(comm.dataSetPara) : adapter.Update(comm.dataTablePara);
                }),
                out response.adapter, out response.exception);
            return response;
        }

        public CommandBuilder_GetCommandResponse CommandBuilder_GetCommand(CommandBuilder_GetCommandRequest request)
        {
            var response = new CommandBuilder_GetCommandResponse();
            response.CommandBuilder_GetCommandResult = Run<CommandBuilderCommunicator>(request.info, request.byteCmdBuilder, comm =>
            {
                CommandCommunicator select = comm.DataAdapter.SelectCommand;
                WithAdapter(comm.DataAdapter, select, adapter =>
                {
                    var builder = new NpgsqlCommandBuilder(adapter);
                    if (!string.IsNullOrEmpty(comm.QuotePrefix))
                        builder.QuotePrefix = comm.QuotePrefix;
                    if (!string.IsNullOrEmpty(comm.QuoteSuffix))
                        builder.QuoteSuffix = comm.QuoteSuffix;
                    if (!string.IsNullOrEmpty(comm.SchemaSeparator))
                        builder.SchemaSeparator = comm.SchemaSeparator;
                    // Npgsql's command builder has no CaseSensitive setting: identifiers are quoted as they are.
                    NpgsqlCommand cmd = comm.CommandTypeToGet == CommandBuilderCommunicator.CommandType.Insert ? builder.GetInsertCommand()
                        : comm.CommandTypeToGet == CommandBuilderCommunicator.CommandType.Update ? builder.GetUpdateCommand()
                        : builder.GetDeleteCommand();
                    comm.cmdReturn = FromNpgsql(cmd, select.Connection);
                });
                return comm;
            }, out response.byteCmdBuilder, out response.exception);
            return response;
        }

        public CommandBuilder_DeriveParametersResponse CommandBuilder_DeriveParameters(CommandBuilder_DeriveParametersRequest request)
        {
            var response = new CommandBuilder_DeriveParametersResponse();
            response.CommandBuilder_DeriveParametersResult = Run<CommandCommunicator>(request.info, request.byteCmdBuilder, cmdComm =>
            {
                using (var conn = Open(cmdComm.Connection))
                using (var cmd = ToNpgsql(cmdComm, conn))
                {
                    NpgsqlCommandBuilder.DeriveParameters(cmd);
                    cmdComm.Parameters = FromNpgsql(cmd, cmdComm.Connection).Parameters;
                    return cmdComm;
                }
            }, out response.byteCmdBuilder, out response.exception);
            return response;
        }

        public CommandCollection_ExecuteMultiQueryResponse CommandCollection_ExecuteMultiQuery(CommandCollection_ExecuteMultiQueryRequest request)
        {
            var response = new CommandCollection_ExecuteMultiQueryResponse();
            response.CommandCollection_ExecuteMultiQueryResult = Run<ArrayList>(request.info, request.byteCommand, commands =>
            {
                foreach (CommandCommunicator cmdComm in commands)
                {
                    Execute(cmdComm, cmd => cmdComm.numReturn = cmd.ExecuteNonQuery());
                }
                return commands;
            }, out response.byteCommand, out response.exception);
            return response;
        }

        // The Task twins share their operation's Action; they run the same code.
        public Task<ServiceConfig> CurrentServiceConfigAsync(string ClientVersion) { return Task.FromResult(CurrentServiceConfig(ClientVersion)); }
        public Task<Connection_OpenResponse> Connection_OpenAsync(Connection_OpenRequest request) { return Task.FromResult(Connection_Open(request)); }
        public Task<DataAdapter_MultiFillResponse> DataAdapter_MultiFillAsync(DataAdapter_MultiFillRequest request) { return Task.FromResult(DataAdapter_MultiFill(request)); }
        public Task<DataAdapter_FillResponse> DataAdapter_FillAsync(DataAdapter_FillRequest request) { return Task.FromResult(DataAdapter_Fill(request)); }
        public Task<DataAdapter_FillSchemaResponse> DataAdapter_FillSchemaAsync(DataAdapter_FillSchemaRequest request) { return Task.FromResult(DataAdapter_FillSchema(request)); }
        public Task<DataAdapter_UpdateResponse> DataAdapter_UpdateAsync(DataAdapter_UpdateRequest request) { return Task.FromResult(DataAdapter_Update(request)); }
        public Task<CommandBuilder_GetCommandResponse> CommandBuilder_GetCommandAsync(CommandBuilder_GetCommandRequest request) { return Task.FromResult(CommandBuilder_GetCommand(request)); }
        public Task<CommandBuilder_DeriveParametersResponse> CommandBuilder_DeriveParametersAsync(CommandBuilder_DeriveParametersRequest request) { return Task.FromResult(CommandBuilder_DeriveParameters(request)); }
        public Task<Command_ExecuteNonQueryResponse> Command_ExecuteNonQueryAsync(Command_ExecuteNonQueryRequest request) { return Task.FromResult(Command_ExecuteNonQuery(request)); }
        public Task<Command_ExecuteScalarResponse> Command_ExecuteScalarAsync(Command_ExecuteScalarRequest request) { return Task.FromResult(Command_ExecuteScalar(request)); }
        public Task<Command_ExecuteDbDataReaderResponse> Command_ExecuteDbDataReaderAsync(Command_ExecuteDbDataReaderRequest request) { return Task.FromResult(Command_ExecuteDbDataReader(request)); }
        public Task<CommandCollection_ExecuteMultiQueryResponse> CommandCollection_ExecuteMultiQueryAsync(CommandCollection_ExecuteMultiQueryRequest request) { return Task.FromResult(CommandCollection_ExecuteMultiQuery(request)); }
    }
}
