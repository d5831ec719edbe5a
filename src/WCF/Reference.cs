namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CommunicationResult", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv.WCF")]
    public enum CommunicationResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ok = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Error = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConectionError = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientRejected = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceCmd", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum DeviceCmd : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Activate = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Deactivate = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Enable = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disable = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CALM.LicenceStatus", Namespace="http://schemas.datacontract.org/2004/07/Belvofen")]
    public enum CALMLicenceStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotLicensed = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedTamperedFile = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidAppType = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidUID = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedExpired = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedPartnersRejected = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidAppVersion = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBAppID = 40,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBAppType = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBAppVersion = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBClientName = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBLimits = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBDeadLine = 46,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBPooltime = 47,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBLicType = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockedInvalidDBUID = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotLicensedLibsMissing = 80,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotLicensedExperimentalPeriod = 90,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullLicensed = 100,
    }
}
