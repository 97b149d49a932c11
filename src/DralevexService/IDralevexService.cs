namespace Dralevex.DralevexService
{
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://service.dralevex.example", ConfigurationName="DralevexService.IDralevexService")]
    public interface IDralevexService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CurrentServiceConfig", ReplyAction="http://service.dralevex.example/IDralevexService/CurrentServiceConfigResponse")]
        ServiceConfig CurrentServiceConfig(string ClientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CurrentServiceConfig", ReplyAction="http://service.dralevex.example/IDralevexService/CurrentServiceConfigResponse")]
        System.Threading.Tasks.Task<ServiceConfig> CurrentServiceConfigAsync(string ClientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Connection_Open", ReplyAction="http://service.dralevex.example/IDralevexService/Connection_OpenResponse")]
        Connection_OpenResponse Connection_Open(Connection_OpenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Connection_Open", ReplyAction="http://service.dralevex.example/IDralevexService/Connection_OpenResponse")]
        System.Threading.Tasks.Task<Connection_OpenResponse> Connection_OpenAsync(Connection_OpenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_MultiFill", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_MultiFillResponse")]
        DataAdapter_MultiFillResponse DataAdapter_MultiFill(DataAdapter_MultiFillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_MultiFill", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_MultiFillResponse")]
        System.Threading.Tasks.Task<DataAdapter_MultiFillResponse> DataAdapter_MultiFillAsync(DataAdapter_MultiFillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_Fill", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_FillResponse")]
        DataAdapter_FillResponse DataAdapter_Fill(DataAdapter_FillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_Fill", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_FillResponse")]
        System.Threading.Tasks.Task<DataAdapter_FillResponse> DataAdapter_FillAsync(DataAdapter_FillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_FillSchema", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_FillSchemaResponse")]
        DataAdapter_FillSchemaResponse DataAdapter_FillSchema(DataAdapter_FillSchemaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_FillSchema", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_FillSchemaResponse")]
        System.Threading.Tasks.Task<DataAdapter_FillSchemaResponse> DataAdapter_FillSchemaAsync(DataAdapter_FillSchemaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_Update", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_UpdateResponse")]
        DataAdapter_UpdateResponse DataAdapter_Update(DataAdapter_UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/DataAdapter_Update", ReplyAction="http://service.dralevex.example/IDralevexService/DataAdapter_UpdateResponse")]
        System.Threading.Tasks.Task<DataAdapter_UpdateResponse> DataAdapter_UpdateAsync(DataAdapter_UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CommandBuilder_GetCommand", ReplyAction="http://service.dralevex.example/IDralevexService/CommandBuilder_GetCommandResponse")]
        CommandBuilder_GetCommandResponse CommandBuilder_GetCommand(CommandBuilder_GetCommandRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CommandBuilder_GetCommand", ReplyAction="http://service.dralevex.example/IDralevexService/CommandBuilder_GetCommandResponse")]
        System.Threading.Tasks.Task<CommandBuilder_GetCommandResponse> CommandBuilder_GetCommandAsync(CommandBuilder_GetCommandRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CommandBuilder_DeriveParameters", ReplyAction="http://service.dralevex.example/IDralevexService/CommandBuilder_DeriveParametersResponse")]
        CommandBuilder_DeriveParametersResponse CommandBuilder_DeriveParameters(CommandBuilder_DeriveParametersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CommandBuilder_DeriveParameters", ReplyAction="http://service.dralevex.example/IDralevexService/CommandBuilder_DeriveParametersResponse")]
        System.Threading.Tasks.Task<CommandBuilder_DeriveParametersResponse> CommandBuilder_DeriveParametersAsync(CommandBuilder_DeriveParametersRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Command_ExecuteNonQuery", ReplyAction="http://service.dralevex.example/IDralevexService/Command_ExecuteNonQueryResponse")]
        Command_ExecuteNonQueryResponse Command_ExecuteNonQuery(Command_ExecuteNonQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Command_ExecuteNonQuery", ReplyAction="http://service.dralevex.example/IDralevexService/Command_ExecuteNonQueryResponse")]
        System.Threading.Tasks.Task<Command_ExecuteNonQueryResponse> Command_ExecuteNonQueryAsync(Command_ExecuteNonQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Command_ExecuteScalar", ReplyAction="http://service.dralevex.example/IDralevexService/Command_ExecuteScalarResponse")]
        Command_ExecuteScalarResponse Command_ExecuteScalar(Command_ExecuteScalarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Command_ExecuteScalar", ReplyAction="http://service.dralevex.example/IDralevexService/Command_ExecuteScalarResponse")]
        System.Threading.Tasks.Task<Command_ExecuteScalarResponse> Command_ExecuteScalarAsync(Command_ExecuteScalarRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Command_ExecuteDbDataReader", ReplyAction="http://service.dralevex.example/IDralevexService/Command_ExecuteDbDataReaderResponse")]
        Command_ExecuteDbDataReaderResponse Command_ExecuteDbDataReader(Command_ExecuteDbDataReaderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/Command_ExecuteDbDataReader", ReplyAction="http://service.dralevex.example/IDralevexService/Command_ExecuteDbDataReaderResponse")]
        System.Threading.Tasks.Task<Command_ExecuteDbDataReaderResponse> Command_ExecuteDbDataReaderAsync(Command_ExecuteDbDataReaderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CommandCollection_ExecuteMultiQuery", ReplyAction="http://service.dralevex.example/IDralevexService/CommandCollection_ExecuteMultiQueryResponse")]
        CommandCollection_ExecuteMultiQueryResponse CommandCollection_ExecuteMultiQuery(CommandCollection_ExecuteMultiQueryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://service.dralevex.example/IDralevexService/CommandCollection_ExecuteMultiQuery", ReplyAction="http://service.dralevex.example/IDralevexService/CommandCollection_ExecuteMultiQueryResponse")]
        System.Threading.Tasks.Task<CommandCollection_ExecuteMultiQueryResponse> CommandCollection_ExecuteMultiQueryAsync(CommandCollection_ExecuteMultiQueryRequest request);
    }
}
