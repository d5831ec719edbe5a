namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PanelCmd", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum PanelCmd : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetPanel = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SilenceBuzzer = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoundersToggle = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvacuateEN54Toggle = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DelayActiveToggle = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuxRelayToggle = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SelectedDetectorsToggle = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CycleFireSignals = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CycleFaultSignals = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CycleTestSignals = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CycleDisbaledSignals = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeyUp = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeyDown = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeyRight = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeyEnter = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KeyEscape = 16,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PanelType", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum PanelType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gekko = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 99,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PanelStatus", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum PanelStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fault = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreAlarm = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fire = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoConnection = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoftDisabled = 100,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZoneStatus", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum ZoneStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fault = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreAlarm = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fire = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoftDisabled = 100,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemComType", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum SystemComType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Serial = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TCP = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccessLevel", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum UserAccessLevel : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Operator = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Engineer = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Administrator = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TargetType", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum TargetType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sms = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CALM.LicenceType", Namespace="http://schemas.datacontract.org/2004/07/Belvofen")]
    public enum CALMLicenceType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Full = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NFR = 1,
    }
}
