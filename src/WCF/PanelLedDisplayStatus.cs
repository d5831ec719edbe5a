namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PanelLedDisplayStatus", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    [System.SerializableAttribute()]
    public struct PanelLedDisplayStatus : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FireField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private char[][] LCDTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedAlarmFaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedAlarmSilenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedDelaysActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedDisableAuxiliaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedDisableSelectedDetectorsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedDisableSoundersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedDisabledQueueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedFaultQueueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedFireQueueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedSupplyFaultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedSystemOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LedTestQueueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] LedZoneFireField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreAlarmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SoundAlarmsOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PanelStatus StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TestField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public bool Fault {
            get {
                return this.FaultField;
            }
            set {
                if ((this.FaultField.Equals(value) != true)) {
                    this.FaultField = value;
                    this.RaisePropertyChanged("Fault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Fire {
            get {
                return this.FireField;
            }
            set {
                if ((this.FireField.Equals(value) != true)) {
                    this.FireField = value;
                    this.RaisePropertyChanged("Fire");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public char[][] LCDText {
            get {
                return this.LCDTextField;
            }
            set {
                if ((object.ReferenceEquals(this.LCDTextField, value) != true)) {
                    this.LCDTextField = value;
                    this.RaisePropertyChanged("LCDText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedAlarmFault {
            get {
                return this.LedAlarmFaultField;
            }
            set {
                if ((this.LedAlarmFaultField.Equals(value) != true)) {
                    this.LedAlarmFaultField = value;
                    this.RaisePropertyChanged("LedAlarmFault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedAlarmSilence {
            get {
                return this.LedAlarmSilenceField;
            }
            set {
                if ((this.LedAlarmSilenceField.Equals(value) != true)) {
                    this.LedAlarmSilenceField = value;
                    this.RaisePropertyChanged("LedAlarmSilence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedDelaysActive {
            get {
                return this.LedDelaysActiveField;
            }
            set {
                if ((this.LedDelaysActiveField.Equals(value) != true)) {
                    this.LedDelaysActiveField = value;
                    this.RaisePropertyChanged("LedDelaysActive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedDisableAuxiliary {
            get {
                return this.LedDisableAuxiliaryField;
            }
            set {
                if ((this.LedDisableAuxiliaryField.Equals(value) != true)) {
                    this.LedDisableAuxiliaryField = value;
                    this.RaisePropertyChanged("LedDisableAuxiliary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedDisableSelectedDetectors {
            get {
                return this.LedDisableSelectedDetectorsField;
            }
            set {
                if ((this.LedDisableSelectedDetectorsField.Equals(value) != true)) {
                    this.LedDisableSelectedDetectorsField = value;
                    this.RaisePropertyChanged("LedDisableSelectedDetectors");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedDisableSounders {
            get {
                return this.LedDisableSoundersField;
            }
            set {
                if ((this.LedDisableSoundersField.Equals(value) != true)) {
                    this.LedDisableSoundersField = value;
                    this.RaisePropertyChanged("LedDisableSounders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedDisabledQueue {
            get {
                return this.LedDisabledQueueField;
            }
            set {
                if ((this.LedDisabledQueueField.Equals(value) != true)) {
                    this.LedDisabledQueueField = value;
                    this.RaisePropertyChanged("LedDisabledQueue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedFaultQueue {
            get {
                return this.LedFaultQueueField;
            }
            set {
                if ((this.LedFaultQueueField.Equals(value) != true)) {
                    this.LedFaultQueueField = value;
                    this.RaisePropertyChanged("LedFaultQueue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedFireQueue {
            get {
                return this.LedFireQueueField;
            }
            set {
                if ((this.LedFireQueueField.Equals(value) != true)) {
                    this.LedFireQueueField = value;
                    this.RaisePropertyChanged("LedFireQueue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedSupplyFault {
            get {
                return this.LedSupplyFaultField;
            }
            set {
                if ((this.LedSupplyFaultField.Equals(value) != true)) {
                    this.LedSupplyFaultField = value;
                    this.RaisePropertyChanged("LedSupplyFault");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedSystemOn {
            get {
                return this.LedSystemOnField;
            }
            set {
                if ((this.LedSystemOnField.Equals(value) != true)) {
                    this.LedSystemOnField = value;
                    this.RaisePropertyChanged("LedSystemOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LedTestQueue {
            get {
                return this.LedTestQueueField;
            }
            set {
                if ((this.LedTestQueueField.Equals(value) != true)) {
                    this.LedTestQueueField = value;
                    this.RaisePropertyChanged("LedTestQueue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] LedZoneFire {
            get {
                return this.LedZoneFireField;
            }
            set {
                if ((object.ReferenceEquals(this.LedZoneFireField, value) != true)) {
                    this.LedZoneFireField = value;
                    this.RaisePropertyChanged("LedZoneFire");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreAlarm {
            get {
                return this.PreAlarmField;
            }
            set {
                if ((this.PreAlarmField.Equals(value) != true)) {
                    this.PreAlarmField = value;
                    this.RaisePropertyChanged("PreAlarm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SoundAlarmsOn {
            get {
                return this.SoundAlarmsOnField;
            }
            set {
                if ((this.SoundAlarmsOnField.Equals(value) != true)) {
                    this.SoundAlarmsOnField = value;
                    this.RaisePropertyChanged("SoundAlarmsOn");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Test {
            get {
                return this.TestField;
            }
            set {
                if ((this.TestField.Equals(value) != true)) {
                    this.TestField = value;
                    this.RaisePropertyChanged("Test");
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
