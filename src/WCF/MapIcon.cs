namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MapIcon", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    [System.SerializableAttribute()]
    public struct MapIcon : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LabelOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapIconNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefMapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long RefToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ScaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MapTypeRef TypeRefField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int XField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public int LabelOptions {
            get {
                return this.LabelOptionsField;
            }
            set {
                if ((this.LabelOptionsField.Equals(value) != true)) {
                    this.LabelOptionsField = value;
                    this.RaisePropertyChanged("LabelOptions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapIconName {
            get {
                return this.MapIconNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MapIconNameField, value) != true)) {
                    this.MapIconNameField = value;
                    this.RaisePropertyChanged("MapIconName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RefMap {
            get {
                return this.RefMapField;
            }
            set {
                if ((this.RefMapField.Equals(value) != true)) {
                    this.RefMapField = value;
                    this.RaisePropertyChanged("RefMap");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RefTo {
            get {
                return this.RefToField;
            }
            set {
                if ((this.RefToField.Equals(value) != true)) {
                    this.RefToField = value;
                    this.RaisePropertyChanged("RefTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Scale {
            get {
                return this.ScaleField;
            }
            set {
                if ((this.ScaleField.Equals(value) != true)) {
                    this.ScaleField = value;
                    this.RaisePropertyChanged("Scale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MapTypeRef TypeRef {
            get {
                return this.TypeRefField;
            }
            set {
                if ((this.TypeRefField.Equals(value) != true)) {
                    this.TypeRefField = value;
                    this.RaisePropertyChanged("TypeRef");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int X {
            get {
                return this.XField;
            }
            set {
                if ((this.XField.Equals(value) != true)) {
                    this.XField = value;
                    this.RaisePropertyChanged("X");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Y {
            get {
                return this.YField;
            }
            set {
                if ((this.YField.Equals(value) != true)) {
                    this.YField = value;
                    this.RaisePropertyChanged("Y");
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
