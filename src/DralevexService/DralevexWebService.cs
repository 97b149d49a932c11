namespace Dralevex.DralevexService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Connection_Open", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Connection_OpenRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteConn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Connection_OpenRequest() {
        }
        
        public Connection_OpenRequest(
                    byte[] info, 
                    byte[] byteConn, 
                    byte[] exception) {
            this.info = info;
            this.byteConn = byteConn;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Connection_OpenResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Connection_OpenResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool Connection_OpenResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteConn;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Connection_OpenResponse() {
        }
        
        public Connection_OpenResponse(
                    bool Connection_OpenResult, 
                    byte[] byteConn, 
                    byte[] exception) {
            this.Connection_OpenResult = Connection_OpenResult;
            this.byteConn = byteConn;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_MultiFill", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_MultiFillRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_MultiFillRequest() {
        }
        
        public DataAdapter_MultiFillRequest(
                    byte[] info, 
                    byte[] adapter, 
                    byte[] exception) {
            this.info = info;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_MultiFillResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_MultiFillResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool DataAdapter_MultiFillResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_MultiFillResponse() {
        }
        
        public DataAdapter_MultiFillResponse(
                    bool DataAdapter_MultiFillResult, 
                    byte[] adapter, 
                    byte[] exception) {
            this.DataAdapter_MultiFillResult = DataAdapter_MultiFillResult;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_Fill", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_FillRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_FillRequest() {
        }
        
        public DataAdapter_FillRequest(
                    byte[] info, 
                    byte[] adapter, 
                    byte[] exception) {
            this.info = info;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_FillResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_FillResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool DataAdapter_FillResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_FillResponse() {
        }
        
        public DataAdapter_FillResponse(
                    bool DataAdapter_FillResult, 
                    byte[] adapter, 
                    byte[] exception) {
            this.DataAdapter_FillResult = DataAdapter_FillResult;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_FillSchema", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_FillSchemaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_FillSchemaRequest() {
        }
        
        public DataAdapter_FillSchemaRequest(
                    byte[] info, 
                    byte[] adapter, 
                    byte[] exception) {
            this.info = info;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_FillSchemaResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_FillSchemaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool DataAdapter_FillSchemaResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_FillSchemaResponse() {
        }
        
        public DataAdapter_FillSchemaResponse(
                    bool DataAdapter_FillSchemaResult, 
                    byte[] adapter, 
                    byte[] exception) {
            this.DataAdapter_FillSchemaResult = DataAdapter_FillSchemaResult;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_Update", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_UpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_UpdateRequest() {
        }
        
        public DataAdapter_UpdateRequest(
                    byte[] info, 
                    byte[] adapter, 
                    byte[] exception) {
            this.info = info;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_UpdateResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class DataAdapter_UpdateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool DataAdapter_UpdateResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] adapter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public DataAdapter_UpdateResponse() {
        }
        
        public DataAdapter_UpdateResponse(
                    bool DataAdapter_UpdateResult, 
                    byte[] adapter, 
                    byte[] exception) {
            this.DataAdapter_UpdateResult = DataAdapter_UpdateResult;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommandBuilder_GetCommand", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class CommandBuilder_GetCommandRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteCmdBuilder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public CommandBuilder_GetCommandRequest() {
        }
        
        public CommandBuilder_GetCommandRequest(
                    byte[] info, 
                    byte[] byteCmdBuilder, 
                    byte[] exception) {
            this.info = info;
            this.byteCmdBuilder = byteCmdBuilder;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommandBuilder_GetCommandResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class CommandBuilder_GetCommandResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool CommandBuilder_GetCommandResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteCmdBuilder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public CommandBuilder_GetCommandResponse() {
        }
        
        public CommandBuilder_GetCommandResponse(
                    bool CommandBuilder_GetCommandResult, 
                    byte[] byteCmdBuilder, 
                    byte[] exception) {
            this.CommandBuilder_GetCommandResult = CommandBuilder_GetCommandResult;
            this.byteCmdBuilder = byteCmdBuilder;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommandBuilder_DeriveParameters", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class CommandBuilder_DeriveParametersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteCmdBuilder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public CommandBuilder_DeriveParametersRequest() {
        }
        
        public CommandBuilder_DeriveParametersRequest(
                    byte[] info, 
                    byte[] byteCmdBuilder, 
                    byte[] exception) {
            this.info = info;
            this.byteCmdBuilder = byteCmdBuilder;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommandBuilder_DeriveParametersResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class CommandBuilder_DeriveParametersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool CommandBuilder_DeriveParametersResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteCmdBuilder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public CommandBuilder_DeriveParametersResponse() {
        }
        
        public CommandBuilder_DeriveParametersResponse(
                    bool CommandBuilder_DeriveParametersResult, 
                    byte[] byteCmdBuilder, 
                    byte[] exception) {
            this.CommandBuilder_DeriveParametersResult = CommandBuilder_DeriveParametersResult;
            this.byteCmdBuilder = byteCmdBuilder;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Command_ExecuteNonQuery", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Command_ExecuteNonQueryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] command;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Command_ExecuteNonQueryRequest() {
        }
        
        public Command_ExecuteNonQueryRequest(
                    byte[] info, 
                    byte[] command, 
                    byte[] exception) {
            this.info = info;
            this.command = command;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Command_ExecuteNonQueryResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Command_ExecuteNonQueryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool Command_ExecuteNonQueryResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] command;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Command_ExecuteNonQueryResponse() {
        }
        
        public Command_ExecuteNonQueryResponse(
                    bool Command_ExecuteNonQueryResult, 
                    byte[] command, 
                    byte[] exception) {
            this.Command_ExecuteNonQueryResult = Command_ExecuteNonQueryResult;
            this.command = command;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Command_ExecuteScalar", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Command_ExecuteScalarRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] command;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Command_ExecuteScalarRequest() {
        }
        
        public Command_ExecuteScalarRequest(
                    byte[] info, 
                    byte[] command, 
                    byte[] exception) {
            this.info = info;
            this.command = command;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Command_ExecuteScalarResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Command_ExecuteScalarResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool Command_ExecuteScalarResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] command;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Command_ExecuteScalarResponse() {
        }
        
        public Command_ExecuteScalarResponse(
                    bool Command_ExecuteScalarResult, 
                    byte[] command, 
                    byte[] exception) {
            this.Command_ExecuteScalarResult = Command_ExecuteScalarResult;
            this.command = command;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Command_ExecuteDbDataReader", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Command_ExecuteDbDataReaderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] command;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Command_ExecuteDbDataReaderRequest() {
        }
        
        public Command_ExecuteDbDataReaderRequest(
                    byte[] info, 
                    byte[] command, 
                    byte[] exception) {
            this.info = info;
            this.command = command;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Command_ExecuteDbDataReaderResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class Command_ExecuteDbDataReaderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool Command_ExecuteDbDataReaderResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] command;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public Command_ExecuteDbDataReaderResponse() {
        }
        
        public Command_ExecuteDbDataReaderResponse(
                    bool Command_ExecuteDbDataReaderResult, 
                    byte[] command, 
                    byte[] exception) {
            this.Command_ExecuteDbDataReaderResult = Command_ExecuteDbDataReaderResult;
            this.command = command;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommandCollection_ExecuteMultiQuery", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class CommandCollection_ExecuteMultiQueryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public byte[] info;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteCommand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public CommandCollection_ExecuteMultiQueryRequest() {
        }
        
        public CommandCollection_ExecuteMultiQueryRequest(
                    byte[] info, 
                    byte[] byteCommand, 
                    byte[] exception) {
            this.info = info;
            this.byteCommand = byteCommand;
            this.exception = exception;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CommandCollection_ExecuteMultiQueryResponse", WrapperNamespace="http://service.dralevex.cloud", IsWrapped=true)]
    public partial class CommandCollection_ExecuteMultiQueryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=0)]
        public bool CommandCollection_ExecuteMultiQueryResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=1)]
        public byte[] byteCommand;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://service.dralevex.cloud", Order=2)]
        public byte[] exception;
        
        public CommandCollection_ExecuteMultiQueryResponse() {
        }
        
        public CommandCollection_ExecuteMultiQueryResponse(
                    bool CommandCollection_ExecuteMultiQueryResult, 
                    byte[] byteCommand, 
                    byte[] exception) {
            this.CommandCollection_ExecuteMultiQueryResult = CommandCollection_ExecuteMultiQueryResult;
            this.byteCommand = byteCommand;
            this.exception = exception;
        }
    }
}
