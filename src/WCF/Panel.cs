namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Panel", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    [System.SerializableAttribute()]
    public struct Panel : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AddressableDevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PanelType PanTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PanelNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefSystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PanelStatus StatusField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddressableDevices {
            get {
                return this.AddressableDevicesField;
            }
            set {
                if ((this.AddressableDevicesField.Equals(value) != true)) {
                    this.AddressableDevicesField = value;
                    this.RaisePropertyChanged("AddressableDevices");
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
        public PanelType PanType {
            get {
                return this.PanTypeField;
            }
            set {
                if ((this.PanTypeField.Equals(value) != true)) {
                    this.PanTypeField = value;
                    this.RaisePropertyChanged("PanType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PanelNumber {
            get {
                return this.PanelNumberField;
            }
            set {
                if ((this.PanelNumberField.Equals(value) != true)) {
                    this.PanelNumberField = value;
                    this.RaisePropertyChanged("PanelNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RefSystem {
            get {
                return this.RefSystemField;
            }
            set {
                if ((this.RefSystemField.Equals(value) != true)) {
                    this.RefSystemField = value;
                    this.RaisePropertyChanged("RefSystem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PanelStatus Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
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
