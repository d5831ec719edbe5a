namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Notification", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    [System.SerializableAttribute()]
    public struct Notification : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlarmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefPanelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefSystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WarningField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Alarm {
            get {
                return this.AlarmField;
            }
            set {
                if ((this.AlarmField.Equals(value) != true)) {
                    this.AlarmField = value;
                    this.RaisePropertyChanged("Alarm");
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
        public bool Disabled {
            get {
                return this.DisabledField;
            }
            set {
                if ((this.DisabledField.Equals(value) != true)) {
                    this.DisabledField = value;
                    this.RaisePropertyChanged("Disabled");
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
        public long RefDevice {
            get {
                return this.RefDeviceField;
            }
            set {
                if ((this.RefDeviceField.Equals(value) != true)) {
                    this.RefDeviceField = value;
                    this.RaisePropertyChanged("RefDevice");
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
        public bool Warning {
            get {
                return this.WarningField;
            }
            set {
                if ((this.WarningField.Equals(value) != true)) {
                    this.WarningField = value;
                    this.RaisePropertyChanged("Warning");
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
