using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Dralevex.DralevexService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceConfig", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class ServiceConfig : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ServerUtcNowField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isSupportedClientVersionField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ServerUtcNow {
            get {
                return this.ServerUtcNowField;
            }
            set {
                if ((this.ServerUtcNowField.Equals(value) != true)) {
                    this.ServerUtcNowField = value;
                    this.RaisePropertyChanged("ServerUtcNow");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceVersion
        {
            get
            {
                return this.ServiceVersionField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ServiceVersionField, value) != true))
                {
                    this.ServiceVersionField = value;
                    this.RaisePropertyChanged("ServiceVersion");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isSupportedClientVersion
        {
            get
            {
                return this.isSupportedClientVersionField;
            }
            set
            {
                if ((this.isSupportedClientVersionField.Equals(value) != true))
                {
                    this.isSupportedClientVersionField = value;
                    this.RaisePropertyChanged("isSupportedClientVersion");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
