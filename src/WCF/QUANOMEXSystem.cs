namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QUANOMEXSystem", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    [System.SerializableAttribute()]
    public struct QUANOMEXSystem : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CommRetriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CommTimeOutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SystemComType CommTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LoopPresentationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LoopsPerPanelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PortField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialCommsParamField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SystemNumberField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CommRetries {
            get {
                return this.CommRetriesField;
            }
            set {
                if ((this.CommRetriesField.Equals(value) != true)) {
                    this.CommRetriesField = value;
                    this.RaisePropertyChanged("CommRetries");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CommTimeOut {
            get {
                return this.CommTimeOutField;
            }
            set {
                if ((this.CommTimeOutField.Equals(value) != true)) {
                    this.CommTimeOutField = value;
                    this.RaisePropertyChanged("CommTimeOut");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SystemComType CommType {
            get {
                return this.CommTypeField;
            }
            set {
                if ((this.CommTypeField.Equals(value) != true)) {
                    this.CommTypeField = value;
                    this.RaisePropertyChanged("CommType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.IPAddressField, value) != true)) {
                    this.IPAddressField = value;
                    this.RaisePropertyChanged("IPAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoopPresentation {
            get {
                return this.LoopPresentationField;
            }
            set {
                if ((this.LoopPresentationField.Equals(value) != true)) {
                    this.LoopPresentationField = value;
                    this.RaisePropertyChanged("LoopPresentation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LoopsPerPanel {
            get {
                return this.LoopsPerPanelField;
            }
            set {
                if ((this.LoopsPerPanelField.Equals(value) != true)) {
                    this.LoopsPerPanelField = value;
                    this.RaisePropertyChanged("LoopsPerPanel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Port {
            get {
                return this.PortField;
            }
            set {
                if ((this.PortField.Equals(value) != true)) {
                    this.PortField = value;
                    this.RaisePropertyChanged("Port");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialCommsParam {
            get {
                return this.SerialCommsParamField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialCommsParamField, value) != true)) {
                    this.SerialCommsParamField = value;
                    this.RaisePropertyChanged("SerialCommsParam");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SystemNumber {
            get {
                return this.SystemNumberField;
            }
            set {
                if ((this.SystemNumberField.Equals(value) != true)) {
                    this.SystemNumberField = value;
                    this.RaisePropertyChanged("SystemNumber");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        private void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
