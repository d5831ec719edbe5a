namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Event", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    [System.SerializableAttribute()]
    public struct Event : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PanelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefDeviceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefPanelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefSystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EventType TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZoneField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateTime {
            get {
                return this.DateTimeField;
            }
            set {
                if ((this.DateTimeField.Equals(value) != true)) {
                    this.DateTimeField = value;
                    this.RaisePropertyChanged("DateTime");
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
        public string Details {
            get {
                return this.DetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.DetailsField, value) != true)) {
                    this.DetailsField = value;
                    this.RaisePropertyChanged("Details");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Device {
            get {
                return this.DeviceField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceField, value) != true)) {
                    this.DeviceField = value;
                    this.RaisePropertyChanged("Device");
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
        public string Panel {
            get {
                return this.PanelField;
            }
            set {
                if ((object.ReferenceEquals(this.PanelField, value) != true)) {
                    this.PanelField = value;
                    this.RaisePropertyChanged("Panel");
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
        public string System {
            get {
                return this.SystemField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemField, value) != true)) {
                    this.SystemField = value;
                    this.RaisePropertyChanged("System");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EventType Type {
            get {
                return this.TypeField;
            }
            set {
                if ((this.TypeField.Equals(value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zone {
            get {
                return this.ZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.ZoneField, value) != true)) {
                    this.ZoneField = value;
                    this.RaisePropertyChanged("Zone");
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
