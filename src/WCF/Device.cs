namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Device", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    [System.SerializableAttribute()]
    public struct Device : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CameraURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DeviceType DevTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LoopField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefPanelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DeviceStatus StatusField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Address {
            get {
                return this.AddressField;
            }
            set {
                if ((this.AddressField.Equals(value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CameraURL {
            get {
                return this.CameraURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CameraURLField, value) != true)) {
                    this.CameraURLField = value;
                    this.RaisePropertyChanged("CameraURL");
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
        public DeviceType DevType {
            get {
                return this.DevTypeField;
            }
            set {
                if ((this.DevTypeField.Equals(value) != true)) {
                    this.DevTypeField = value;
                    this.RaisePropertyChanged("DevType");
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
        public int Loop {
            get {
                return this.LoopField;
            }
            set {
                if ((this.LoopField.Equals(value) != true)) {
                    this.LoopField = value;
                    this.RaisePropertyChanged("Loop");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RefPanel {
            get {
                return this.RefPanelField;
            }
            set {
                if ((this.RefPanelField.Equals(value) != true)) {
                    this.RefPanelField = value;
                    this.RaisePropertyChanged("RefPanel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RefZone {
            get {
                return this.RefZoneField;
            }
            set {
                if ((this.RefZoneField.Equals(value) != true)) {
                    this.RefZoneField = value;
                    this.RaisePropertyChanged("RefZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DeviceStatus Status {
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
