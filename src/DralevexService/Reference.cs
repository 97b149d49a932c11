/*
 * Defines the wrapped SOAP request and response messages for the DataAdapter_MultiFillWithUpdate
 * operation, with every body element in the tempuri.org namespace. The request sends three byte
 * arrays: info, adapter and exception. The response returns a bool result followed by adapter and
 * exception again, so a caller gets updated copies of those two arrays back. The constructors only
 * store the references they are given.
 */
namespace Dralevex.DralevexService {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_MultiFillWithUpdate", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DataAdapter_MultiFillWithUpdateRequest {
        
        /// <summary>
        /// Order sets where each element sits inside the wrapper; renumbering would change the
        /// message layout the service expects.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public byte[] info;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public byte[] adapter;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public byte[] exception;
        
        public DataAdapter_MultiFillWithUpdateRequest() {
        }
        
        /// <summary>
        /// Stores the arrays as passed and accepts null for any of them.
        /// </summary>
        public DataAdapter_MultiFillWithUpdateRequest(byte[] info, byte[] adapter, byte[] exception) {
            this.info = info;
            this.adapter = adapter;
            this.exception = exception;
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="DataAdapter_MultiFillWithUpdateResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DataAdapter_MultiFillWithUpdateResponse {
        
        /// <summary>
        /// The result comes first at Order 0, ahead of the returned arrays.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool DataAdapter_MultiFillWithUpdateResult;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public byte[] adapter;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public byte[] exception;
        
        public DataAdapter_MultiFillWithUpdateResponse() {
        }
        
        /// <summary>
        /// Like the request constructor, it assigns references without copying or checking them.
        /// </summary>
        public DataAdapter_MultiFillWithUpdateResponse(bool DataAdapter_MultiFillWithUpdateResult, byte[] adapter, byte[] exception) {
            this.DataAdapter_MultiFillWithUpdateResult = DataAdapter_MultiFillWithUpdateResult;
            this.adapter = adapter;
            this.exception = exception;
        }
    }
}
