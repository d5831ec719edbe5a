namespace IxdeRia.WCF {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceStatus", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum DeviceStatus : int {
        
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
        Changed = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Removed = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Initialising = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Isolated = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SoftDisabled = 100,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceType", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum DeviceType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotFitted = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sounder = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IOUnit = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IonisationDetector = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZoneMonitor = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpticalDetector = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HeatDetector = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallPoint = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NatGasDetector = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FireModule = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GasModule = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MonitorModule = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ControlModule = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Soundermodule = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ModuleA = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutputModule = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IRBeam = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CODetector = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SensorA = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SensorB = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HighSensOpt = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiSensor = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DualSensor = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ViewSensor = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HighTempHeat = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HMO = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Elotecniq = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Aspirating = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Aspect = 28,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LinearHeat = 29,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FlameDetector = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XP95CallPoint = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SprinklerSwitch = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unrecognised = 33,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventType", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum EventType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Alarm = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warning = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Event = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MapTypeRef", Namespace="http://schemas.datacontract.org/2004/07/Belvofen.QUANOMEX.OWLSrv")]
    public enum MapTypeRef : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Map = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Device = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Zone = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Panel = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WCF.ISrvWCF", CallbackContract=typeof(ISrvWCFCallback))]
    public interface ISrvWCF {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateMapLocal", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateMapLocalResponse")]
        CommunicationResult WUpdateMapLocal(MapLocal obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteMapLocal", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteMapLocalResponse")]
        CommunicationResult WDeleteMapLocal(MapLocal obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertMapIcon", ReplyAction="http://tempuri.org/ISrvWCF/WInsertMapIconResponse")]
        CommunicationResult WInsertMapIcon(out long nId, MapIcon obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateMapIcon", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateMapIconResponse")]
        CommunicationResult WUpdateMapIcon(MapIcon obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteMapIcon", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteMapIconResponse")]
        CommunicationResult WDeleteMapIcon(MapIcon obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertUser", ReplyAction="http://tempuri.org/ISrvWCF/WInsertUserResponse")]
        CommunicationResult WInsertUser(out long nId, User obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateUser", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateUserResponse")]
        CommunicationResult WUpdateUser(User obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteUser", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteUserResponse")]
        CommunicationResult WDeleteUser(User obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertZone", ReplyAction="http://tempuri.org/ISrvWCF/WInsertZoneResponse")]
        CommunicationResult WInsertZone(out long nId, Zone obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateZone", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateZoneResponse")]
        CommunicationResult WUpdateZone(Zone obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteZone", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteZoneResponse")]
        CommunicationResult WDeleteZone(Zone obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetVariable", ReplyAction="http://tempuri.org/ISrvWCF/WGetVariableResponse")]
        CommunicationResult WGetVariable(out string sValue, string sVar, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WSetVariable", ReplyAction="http://tempuri.org/ISrvWCF/WSetVariableResponse")]
        CommunicationResult WSetVariable(string sVar, string sValue, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteVariable", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteVariableResponse")]
        CommunicationResult WDeleteVariable(string sVar, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertNotification", ReplyAction="http://tempuri.org/ISrvWCF/WInsertNotificationResponse")]
        CommunicationResult WInsertNotification(out long nId, Notification obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateNotification", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateNotificationResponse")]
        CommunicationResult WUpdateNotification(Notification obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteNotification", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteNotificationResponse")]
        CommunicationResult WDeleteNotification(Notification obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertNotificationTarget", ReplyAction="http://tempuri.org/ISrvWCF/WInsertNotificationTargetResponse")]
        CommunicationResult WInsertNotificationTarget(out long nId, NotificationTarget obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateNotificationTarget", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateNotificationTargetResponse")]
        CommunicationResult WUpdateNotificationTarget(NotificationTarget obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteNotificationTarget", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteNotificationTargetResponse")]
        CommunicationResult WDeleteNotificationTarget(NotificationTarget obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WServiceControlStop", ReplyAction="http://tempuri.org/ISrvWCF/WServiceControlStopResponse")]
        CommunicationResult WServiceControlStop(bool bRestart);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WSubscribeCallBacks", ReplyAction="http://tempuri.org/ISrvWCF/WSubscribeCallBacksResponse")]
        CommunicationResult WSubscribeCallBacks(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUnsubscribeCallBacks", ReplyAction="http://tempuri.org/ISrvWCF/WUnsubscribeCallBacksResponse")]
        CommunicationResult WUnsubscribeCallBacks(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WKeepAlive", ReplyAction="http://tempuri.org/ISrvWCF/WKeepAliveResponse")]
        CommunicationResult WKeepAlive(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WVersionCheck", ReplyAction="http://tempuri.org/ISrvWCF/WVersionCheckResponse")]
        CommunicationResult WVersionCheck(out string sMinClientVersion, out string sServerVersion, out bool bOK, string sClientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetSerialPorts", ReplyAction="http://tempuri.org/ISrvWCF/WGetSerialPortsResponse")]
        CommunicationResult WGetSerialPorts(out string[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetFile", ReplyAction="http://tempuri.org/ISrvWCF/WGetFileResponse")]
        System.IO.Stream WGetFile(string sPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WPutFileName", ReplyAction="http://tempuri.org/ISrvWCF/WPutFileNameResponse")]
        CommunicationResult WPutFileName(string sFileName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WPutFile", ReplyAction="http://tempuri.org/ISrvWCF/WPutFileResponse")]
        CommunicationResult WPutFile(System.IO.Stream fs);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WBackupSystem", ReplyAction="http://tempuri.org/ISrvWCF/WBackupSystemResponse")]
        CommunicationResult WBackupSystem(out string sFileName, out int nRet, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WRestoreSystem", ReplyAction="http://tempuri.org/ISrvWCF/WRestoreSystemResponse")]
        CommunicationResult WRestoreSystem(out int nRet, string sFileName, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WFactoryResetSystem", ReplyAction="http://tempuri.org/ISrvWCF/WFactoryResetSystemResponse")]
        CommunicationResult WFactoryResetSystem(User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WSendSMS", ReplyAction="http://tempuri.org/ISrvWCF/WSendSMSResponse")]
        CommunicationResult WSendSMS(out string sErrorMsg, out bool bOK, int nProvider, string sAPIKeyEncoded, string sTo, string sMessage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WSendEmail", ReplyAction="http://tempuri.org/ISrvWCF/WSendEmailResponse")]
        CommunicationResult WSendEmail(out string sErrorMsg, out bool bOK, SmtpProperties smtp, string sTo, string sSubject, string sMessage);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WLicenceCurrentStatus", ReplyAction="http://tempuri.org/ISrvWCF/WLicenceCurrentStatusResponse")]
        CommunicationResult WLicenceCurrentStatus(out CALMLicenceStatus status, out CALMLicenceData licence, RemoteClientInfo ri);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WLicenceGetHostUID", ReplyAction="http://tempuri.org/ISrvWCF/WLicenceGetHostUIDResponse")]
        CommunicationResult WLicenceGetHostUID(out string sHostUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WLicenceActivate", ReplyAction="http://tempuri.org/ISrvWCF/WLicenceActivateResponse")]
        CommunicationResult WLicenceActivate(out bool bResult, out string sLastError, string sAppId, string sClientName, string sHostUID, bool bUpgrade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WLicenceFileActivate", ReplyAction="http://tempuri.org/ISrvWCF/WLicenceFileActivateResponse")]
        CommunicationResult WLicenceFileActivate(out bool bResult, out string sLastError, string sFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryAuthorizedClient", ReplyAction="http://tempuri.org/ISrvWCF/WQueryAuthorizedClientResponse")]
        CommunicationResult WQueryAuthorizedClient(out AuthorizedClient[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteAuthorizedClient", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteAuthorizedClientResponse")]
        CommunicationResult WDeleteAuthorizedClient(AuthorizedClient obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WPanelCommand", ReplyAction="http://tempuri.org/ISrvWCF/WPanelCommandResponse")]
        CommunicationResult WPanelCommand(out bool bOK, Panel panel, PanelCmd cmd, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WPanelScanStart", ReplyAction="http://tempuri.org/ISrvWCF/WPanelScanStartResponse")]
        CommunicationResult WPanelScanStart(out bool bOK, Panel panel, int nLoop, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WPanelScanStop", ReplyAction="http://tempuri.org/ISrvWCF/WPanelScanStopResponse")]
        CommunicationResult WPanelScanStop(Panel panel, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeviceRealTimeInfo", ReplyAction="http://tempuri.org/ISrvWCF/WDeviceRealTimeInfoResponse")]
        CommunicationResult WDeviceRealTimeInfo(out bool bOK, Device dev, bool bStart, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeviceCommand", ReplyAction="http://tempuri.org/ISrvWCF/WDeviceCommandResponse")]
        CommunicationResult WDeviceCommand(out bool bOK, Device dev, DeviceCmd cmd, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeviceEnable", ReplyAction="http://tempuri.org/ISrvWCF/WDeviceEnableResponse")]
        CommunicationResult WDeviceEnable(out bool bOK, Device dev, bool bEnable, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WZoneEnable", ReplyAction="http://tempuri.org/ISrvWCF/WZoneEnableResponse")]
        CommunicationResult WZoneEnable(out bool bOK, Zone dev, bool bEnable, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetDeviceStatus", ReplyAction="http://tempuri.org/ISrvWCF/WGetDeviceStatusResponse")]
        CommunicationResult WGetDeviceStatus(out DeviceExt sdx, long nId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetDevicesStatus", ReplyAction="http://tempuri.org/ISrvWCF/WGetDevicesStatusResponse")]
        CommunicationResult WGetDevicesStatus(out DeviceExt[] list, long nRefPanel, long nRefZone);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetZoneStatus", ReplyAction="http://tempuri.org/ISrvWCF/WGetZoneStatusResponse")]
        CommunicationResult WGetZoneStatus(out Zone sd, long nId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetZonesStatus", ReplyAction="http://tempuri.org/ISrvWCF/WGetZonesStatusResponse")]
        CommunicationResult WGetZonesStatus(out Zone[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetPanelStatus", ReplyAction="http://tempuri.org/ISrvWCF/WGetPanelStatusResponse")]
        CommunicationResult WGetPanelStatus(out Panel sc, long nId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetPanelsStatus", ReplyAction="http://tempuri.org/ISrvWCF/WGetPanelsStatusResponse")]
        CommunicationResult WGetPanelsStatus(out Panel[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WPanelLedDisplayStatusEnabled", ReplyAction="http://tempuri.org/ISrvWCF/WPanelLedDisplayStatusEnabledResponse")]
        CommunicationResult WPanelLedDisplayStatusEnabled(long nPanelId, bool bEnable);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetPanelLedDisplayStatus", ReplyAction="http://tempuri.org/ISrvWCF/WGetPanelLedDisplayStatusResponse")]
        CommunicationResult WGetPanelLedDisplayStatus(out PanelLedDisplayStatus status, long nPanelId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetActiveEvents", ReplyAction="http://tempuri.org/ISrvWCF/WGetActiveEventsResponse")]
        CommunicationResult WGetActiveEvents(out Event[] list, bool bAlarm, bool bFault);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WGetDisabledDevices", ReplyAction="http://tempuri.org/ISrvWCF/WGetDisabledDevicesResponse")]
        CommunicationResult WGetDisabledDevices(out Device[] list);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUserLogin", ReplyAction="http://tempuri.org/ISrvWCF/WUserLoginResponse")]
        CommunicationResult WUserLogin(out User user, string sUser, string sPassword, RemoteClientInfo ri);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUserLogout", ReplyAction="http://tempuri.org/ISrvWCF/WUserLogoutResponse")]
        CommunicationResult WUserLogout(string sUser, RemoteClientInfo ri);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WLoadPanel", ReplyAction="http://tempuri.org/ISrvWCF/WLoadPanelResponse")]
        CommunicationResult WLoadPanel(Panel sc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUnloadPanel", ReplyAction="http://tempuri.org/ISrvWCF/WUnloadPanelResponse")]
        CommunicationResult WUnloadPanel(Panel sc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WReloadSystem", ReplyAction="http://tempuri.org/ISrvWCF/WReloadSystemResponse")]
        CommunicationResult WReloadSystem(QUANOMEXSystem obj);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryEvent", ReplyAction="http://tempuri.org/ISrvWCF/WQueryEventResponse")]
        CommunicationResult WQueryEvent(out Event[] list, int nYear, int nMonth, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryDevice", ReplyAction="http://tempuri.org/ISrvWCF/WQueryDeviceResponse")]
        CommunicationResult WQueryDevice(out Device[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryZone", ReplyAction="http://tempuri.org/ISrvWCF/WQueryZoneResponse")]
        CommunicationResult WQueryZone(out Zone[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryPanel", ReplyAction="http://tempuri.org/ISrvWCF/WQueryPanelResponse")]
        CommunicationResult WQueryPanel(out Panel[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQuerySystem", ReplyAction="http://tempuri.org/ISrvWCF/WQuerySystemResponse")]
        CommunicationResult WQuerySystem(out QUANOMEXSystem[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryMapLocal", ReplyAction="http://tempuri.org/ISrvWCF/WQueryMapLocalResponse")]
        CommunicationResult WQueryMapLocal(out MapLocal[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryMapIcon", ReplyAction="http://tempuri.org/ISrvWCF/WQueryMapIconResponse")]
        CommunicationResult WQueryMapIcon(out MapIcon[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryUser", ReplyAction="http://tempuri.org/ISrvWCF/WQueryUserResponse")]
        CommunicationResult WQueryUser(out User[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryNotification", ReplyAction="http://tempuri.org/ISrvWCF/WQueryNotificationResponse")]
        CommunicationResult WQueryNotification(out Notification[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WQueryNotificationTarget", ReplyAction="http://tempuri.org/ISrvWCF/WQueryNotificationTargetResponse")]
        CommunicationResult WQueryNotificationTarget(out NotificationTarget[] list, string sSqlFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertEvent", ReplyAction="http://tempuri.org/ISrvWCF/WInsertEventResponse")]
        CommunicationResult WInsertEvent(out long nId, Event obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateEvent", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateEventResponse")]
        CommunicationResult WUpdateEvent(Event obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertSystem", ReplyAction="http://tempuri.org/ISrvWCF/WInsertSystemResponse")]
        CommunicationResult WInsertSystem(out long nId, QUANOMEXSystem obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateSystem", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateSystemResponse")]
        CommunicationResult WUpdateSystem(QUANOMEXSystem obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteSystem", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteSystemResponse")]
        CommunicationResult WDeleteSystem(QUANOMEXSystem obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertPanel", ReplyAction="http://tempuri.org/ISrvWCF/WInsertPanelResponse")]
        CommunicationResult WInsertPanel(out long nId, Panel obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdatePanel", ReplyAction="http://tempuri.org/ISrvWCF/WUpdatePanelResponse")]
        CommunicationResult WUpdatePanel(Panel obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeletePanel", ReplyAction="http://tempuri.org/ISrvWCF/WDeletePanelResponse")]
        CommunicationResult WDeletePanel(Panel obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertDevice", ReplyAction="http://tempuri.org/ISrvWCF/WInsertDeviceResponse")]
        CommunicationResult WInsertDevice(out long nId, Device obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WUpdateDevice", ReplyAction="http://tempuri.org/ISrvWCF/WUpdateDeviceResponse")]
        CommunicationResult WUpdateDevice(Device obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WDeleteDevice", ReplyAction="http://tempuri.org/ISrvWCF/WDeleteDeviceResponse")]
        CommunicationResult WDeleteDevice(Device obj, User user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WInsertMapLocal", ReplyAction="http://tempuri.org/ISrvWCF/WInsertMapLocalResponse")]
        CommunicationResult WInsertMapLocal(out long nId, MapLocal obj, User user);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ISrvWCFCallback {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WCBNewEvent", IsOneWay=true)]
        void WCBNewEvent(Event evt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WCBResetPanel", IsOneWay=true)]
        void WCBResetPanel(Panel sc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISrvWCF/WCBDeviceInfo", IsOneWay=true)]
        void WCBDeviceInfo(DeviceExt device, bool bParam);
    }
}
