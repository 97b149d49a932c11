namespace Dralevex.DralevexService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DralevexServiceClient : System.ServiceModel.ClientBase<IDralevexService>, IDralevexService
    {
        
        public DralevexServiceClient()
        {
        }
        
        public DralevexServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public DralevexServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DralevexServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public DralevexServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ServiceConfig CurrentServiceConfig(string ClientVersion)
        {
            return base.Channel.CurrentServiceConfig(ClientVersion);
        }
        
        public System.Threading.Tasks.Task<ServiceConfig> CurrentServiceConfigAsync(string ClientVersion)
        {
            return base.Channel.CurrentServiceConfigAsync(ClientVersion);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Connection_OpenResponse IDralevexService.Connection_Open(Connection_OpenRequest request)
        {
            return base.Channel.Connection_Open(request);
        }
        
        public bool Connection_Open(byte[] info, ref byte[] byteConn, ref byte[] exception)
        {
            Connection_OpenRequest inValue = new Connection_OpenRequest();
            inValue.info = info;
            inValue.byteConn = byteConn;
            inValue.exception = exception;
            Connection_OpenResponse retVal = ((IDralevexService)(this)).Connection_Open(inValue);
            byteConn = retVal.byteConn;
            exception = retVal.exception;
            return retVal.Connection_OpenResult;
        }
        
        public System.Threading.Tasks.Task<Connection_OpenResponse> Connection_OpenAsync(Connection_OpenRequest request)
        {
            return base.Channel.Connection_OpenAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataAdapter_MultiFillResponse IDralevexService.DataAdapter_MultiFill(DataAdapter_MultiFillRequest request)
        {
            return base.Channel.DataAdapter_MultiFill(request);
        }
        
        public bool DataAdapter_MultiFill(byte[] info, ref byte[] adapter, ref byte[] exception)
        {
            DataAdapter_MultiFillRequest inValue = new DataAdapter_MultiFillRequest();
            inValue.info = info;
            inValue.adapter = adapter;
            inValue.exception = exception;
            DataAdapter_MultiFillResponse retVal = ((IDralevexService)(this)).DataAdapter_MultiFill(inValue);
            adapter = retVal.adapter;
            exception = retVal.exception;
            return retVal.DataAdapter_MultiFillResult;
        }
        
        public System.Threading.Tasks.Task<DataAdapter_MultiFillResponse> DataAdapter_MultiFillAsync(DataAdapter_MultiFillRequest request)
        {
            return base.Channel.DataAdapter_MultiFillAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataAdapter_FillResponse IDralevexService.DataAdapter_Fill(DataAdapter_FillRequest request)
        {
            return base.Channel.DataAdapter_Fill(request);
        }
        
        public bool DataAdapter_Fill(byte[] info, ref byte[] adapter, ref byte[] exception)
        {
            DataAdapter_FillRequest inValue = new DataAdapter_FillRequest();
            inValue.info = info;
            inValue.adapter = adapter;
            inValue.exception = exception;
            DataAdapter_FillResponse retVal = ((IDralevexService)(this)).DataAdapter_Fill(inValue);
            adapter = retVal.adapter;
            exception = retVal.exception;
            return retVal.DataAdapter_FillResult;
        }
        
        public System.Threading.Tasks.Task<DataAdapter_FillResponse> DataAdapter_FillAsync(DataAdapter_FillRequest request)
        {
            return base.Channel.DataAdapter_FillAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataAdapter_FillSchemaResponse IDralevexService.DataAdapter_FillSchema(DataAdapter_FillSchemaRequest request)
        {
            return base.Channel.DataAdapter_FillSchema(request);
        }
        
        public bool DataAdapter_FillSchema(byte[] info, ref byte[] adapter, ref byte[] exception)
        {
            DataAdapter_FillSchemaRequest inValue = new DataAdapter_FillSchemaRequest();
            inValue.info = info;
            inValue.adapter = adapter;
            inValue.exception = exception;
            DataAdapter_FillSchemaResponse retVal = ((IDralevexService)(this)).DataAdapter_FillSchema(inValue);
            adapter = retVal.adapter;
            exception = retVal.exception;
            return retVal.DataAdapter_FillSchemaResult;
        }
        
        public System.Threading.Tasks.Task<DataAdapter_FillSchemaResponse> DataAdapter_FillSchemaAsync(DataAdapter_FillSchemaRequest request)
        {
            return base.Channel.DataAdapter_FillSchemaAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DataAdapter_UpdateResponse IDralevexService.DataAdapter_Update(DataAdapter_UpdateRequest request)
        {
            return base.Channel.DataAdapter_Update(request);
        }
        
        public bool DataAdapter_Update(byte[] info, ref byte[] adapter, ref byte[] exception)
        {
            DataAdapter_UpdateRequest inValue = new DataAdapter_UpdateRequest();
            inValue.info = info;
            inValue.adapter = adapter;
            inValue.exception = exception;
            DataAdapter_UpdateResponse retVal = ((IDralevexService)(this)).DataAdapter_Update(inValue);
            adapter = retVal.adapter;
            exception = retVal.exception;
            return retVal.DataAdapter_UpdateResult;
        }
        
        public System.Threading.Tasks.Task<DataAdapter_UpdateResponse> DataAdapter_UpdateAsync(DataAdapter_UpdateRequest request)
        {
            return base.Channel.DataAdapter_UpdateAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommandBuilder_GetCommandResponse IDralevexService.CommandBuilder_GetCommand(CommandBuilder_GetCommandRequest request)
        {
            return base.Channel.CommandBuilder_GetCommand(request);
        }
        
        public bool CommandBuilder_GetCommand(byte[] info, ref byte[] byteCmdBuilder, ref byte[] exception)
        {
            CommandBuilder_GetCommandRequest inValue = new CommandBuilder_GetCommandRequest();
            inValue.info = info;
            inValue.byteCmdBuilder = byteCmdBuilder;
            inValue.exception = exception;
            CommandBuilder_GetCommandResponse retVal = ((IDralevexService)(this)).CommandBuilder_GetCommand(inValue);
            byteCmdBuilder = retVal.byteCmdBuilder;
            exception = retVal.exception;
            return retVal.CommandBuilder_GetCommandResult;
        }
        
        public System.Threading.Tasks.Task<CommandBuilder_GetCommandResponse> CommandBuilder_GetCommandAsync(CommandBuilder_GetCommandRequest request)
        {
            return base.Channel.CommandBuilder_GetCommandAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommandBuilder_DeriveParametersResponse IDralevexService.CommandBuilder_DeriveParameters(CommandBuilder_DeriveParametersRequest request)
        {
            return base.Channel.CommandBuilder_DeriveParameters(request);
        }
        
        public bool CommandBuilder_DeriveParameters(byte[] info, ref byte[] byteCmdBuilder, ref byte[] exception)
        {
            CommandBuilder_DeriveParametersRequest inValue = new CommandBuilder_DeriveParametersRequest();
            inValue.info = info;
            inValue.byteCmdBuilder = byteCmdBuilder;
            inValue.exception = exception;
            CommandBuilder_DeriveParametersResponse retVal = ((IDralevexService)(this)).CommandBuilder_DeriveParameters(inValue);
            byteCmdBuilder = retVal.byteCmdBuilder;
            exception = retVal.exception;
            return retVal.CommandBuilder_DeriveParametersResult;
        }
        
        public System.Threading.Tasks.Task<CommandBuilder_DeriveParametersResponse> CommandBuilder_DeriveParametersAsync(CommandBuilder_DeriveParametersRequest request)
        {
            return base.Channel.CommandBuilder_DeriveParametersAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Command_ExecuteNonQueryResponse IDralevexService.Command_ExecuteNonQuery(Command_ExecuteNonQueryRequest request)
        {
            return base.Channel.Command_ExecuteNonQuery(request);
        }
        
        public bool Command_ExecuteNonQuery(byte[] info, ref byte[] command, ref byte[] exception)
        {
            Command_ExecuteNonQueryRequest inValue = new Command_ExecuteNonQueryRequest();
            inValue.info = info;
            inValue.command = command;
            inValue.exception = exception;
            Command_ExecuteNonQueryResponse retVal = ((IDralevexService)(this)).Command_ExecuteNonQuery(inValue);
            command = retVal.command;
            exception = retVal.exception;
            return retVal.Command_ExecuteNonQueryResult;
        }
        
        public System.Threading.Tasks.Task<Command_ExecuteNonQueryResponse> Command_ExecuteNonQueryAsync(Command_ExecuteNonQueryRequest request)
        {
            return base.Channel.Command_ExecuteNonQueryAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Command_ExecuteScalarResponse IDralevexService.Command_ExecuteScalar(Command_ExecuteScalarRequest request)
        {
            return base.Channel.Command_ExecuteScalar(request);
        }
        
        public bool Command_ExecuteScalar(byte[] info, ref byte[] command, ref byte[] exception)
        {
            Command_ExecuteScalarRequest inValue = new Command_ExecuteScalarRequest();
            inValue.info = info;
            inValue.command = command;
            inValue.exception = exception;
            Command_ExecuteScalarResponse retVal = ((IDralevexService)(this)).Command_ExecuteScalar(inValue);
            command = retVal.command;
            exception = retVal.exception;
            return retVal.Command_ExecuteScalarResult;
        }
        
        public System.Threading.Tasks.Task<Command_ExecuteScalarResponse> Command_ExecuteScalarAsync(Command_ExecuteScalarRequest request)
        {
            return base.Channel.Command_ExecuteScalarAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Command_ExecuteDbDataReaderResponse IDralevexService.Command_ExecuteDbDataReader(Command_ExecuteDbDataReaderRequest request)
        {
            return base.Channel.Command_ExecuteDbDataReader(request);
        }
        
        public bool Command_ExecuteDbDataReader(byte[] info, ref byte[] command, ref byte[] exception)
        {
            Command_ExecuteDbDataReaderRequest inValue = new Command_ExecuteDbDataReaderRequest();
            inValue.info = info;
            inValue.command = command;
            inValue.exception = exception;
            Command_ExecuteDbDataReaderResponse retVal = ((IDralevexService)(this)).Command_ExecuteDbDataReader(inValue);
            command = retVal.command;
            exception = retVal.exception;
            return retVal.Command_ExecuteDbDataReaderResult;
        }
        
        public System.Threading.Tasks.Task<Command_ExecuteDbDataReaderResponse> Command_ExecuteDbDataReaderAsync(Command_ExecuteDbDataReaderRequest request)
        {
            return base.Channel.Command_ExecuteDbDataReaderAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommandCollection_ExecuteMultiQueryResponse IDralevexService.CommandCollection_ExecuteMultiQuery(CommandCollection_ExecuteMultiQueryRequest request)
        {
            return base.Channel.CommandCollection_ExecuteMultiQuery(request);
        }
        
        public bool CommandCollection_ExecuteMultiQuery(byte[] info, ref byte[] byteCommand, ref byte[] exception)
        {
            CommandCollection_ExecuteMultiQueryRequest inValue = new CommandCollection_ExecuteMultiQueryRequest();
            inValue.info = info;
            inValue.byteCommand = byteCommand;
            inValue.exception = exception;
            CommandCollection_ExecuteMultiQueryResponse retVal = ((IDralevexService)(this)).CommandCollection_ExecuteMultiQuery(inValue);
            byteCommand = retVal.byteCommand;
            exception = retVal.exception;
            return retVal.CommandCollection_ExecuteMultiQueryResult;
        }
        
        public System.Threading.Tasks.Task<CommandCollection_ExecuteMultiQueryResponse> CommandCollection_ExecuteMultiQueryAsync(CommandCollection_ExecuteMultiQueryRequest request)
        {
            return base.Channel.CommandCollection_ExecuteMultiQueryAsync(request);
        }
    }
}
