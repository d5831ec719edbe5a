namespace IxdeRia.WCF {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SrvWCFClient : System.ServiceModel.DuplexClientBase<ISrvWCF>, ISrvWCF {
        
        public SrvWCFClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public SrvWCFClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public SrvWCFClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SrvWCFClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public SrvWCFClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        
        public CommunicationResult WUpdateMapLocal(MapLocal obj, User user) {
            return base.Channel.WUpdateMapLocal(obj, user);
        }
        
        public CommunicationResult WDeleteMapLocal(MapLocal obj, User user) {
            return base.Channel.WDeleteMapLocal(obj, user);
        }
        
        public CommunicationResult WInsertMapIcon(out long nId, MapIcon obj, User user) {
            return base.Channel.WInsertMapIcon(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateMapIcon(MapIcon obj, User user) {
            return base.Channel.WUpdateMapIcon(obj, user);
        }
        
        public CommunicationResult WDeleteMapIcon(MapIcon obj, User user) {
            return base.Channel.WDeleteMapIcon(obj, user);
        }
        
        public CommunicationResult WInsertUser(out long nId, User obj, User user) {
            return base.Channel.WInsertUser(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateUser(User obj, User user) {
            return base.Channel.WUpdateUser(obj, user);
        }
        
        public CommunicationResult WDeleteUser(User obj, User user) {
            return base.Channel.WDeleteUser(obj, user);
        }
        
        public CommunicationResult WInsertZone(out long nId, Zone obj, User user) {
            return base.Channel.WInsertZone(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateZone(Zone obj, User user) {
            return base.Channel.WUpdateZone(obj, user);
        }
        
        public CommunicationResult WDeleteZone(Zone obj, User user) {
            return base.Channel.WDeleteZone(obj, user);
        }
        
        public CommunicationResult WGetVariable(out string sValue, string sVar, User user) {
            return base.Channel.WGetVariable(out sValue, sVar, user);
        }
        
        public CommunicationResult WSetVariable(string sVar, string sValue, User user) {
            return base.Channel.WSetVariable(sVar, sValue, user);
        }
        
        public CommunicationResult WDeleteVariable(string sVar, User user) {
            return base.Channel.WDeleteVariable(sVar, user);
        }
        
        public CommunicationResult WInsertNotification(out long nId, Notification obj, User user) {
            return base.Channel.WInsertNotification(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateNotification(Notification obj, User user) {
            return base.Channel.WUpdateNotification(obj, user);
        }
        
        public CommunicationResult WDeleteNotification(Notification obj, User user) {
            return base.Channel.WDeleteNotification(obj, user);
        }
        
        public CommunicationResult WInsertNotificationTarget(out long nId, NotificationTarget obj, User user) {
            return base.Channel.WInsertNotificationTarget(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateNotificationTarget(NotificationTarget obj, User user) {
            return base.Channel.WUpdateNotificationTarget(obj, user);
        }
        
        public CommunicationResult WDeleteNotificationTarget(NotificationTarget obj, User user) {
            return base.Channel.WDeleteNotificationTarget(obj, user);
        }
        
        public CommunicationResult WServiceControlStop(bool bRestart) {
            return base.Channel.WServiceControlStop(bRestart);
        }
        
        public CommunicationResult WSubscribeCallBacks(string guid) {
            return base.Channel.WSubscribeCallBacks(guid);
        }
        
        public CommunicationResult WUnsubscribeCallBacks(string guid) {
            return base.Channel.WUnsubscribeCallBacks(guid);
        }
        
        public CommunicationResult WKeepAlive(string guid) {
            return base.Channel.WKeepAlive(guid);
        }
        
        public CommunicationResult WVersionCheck(out string sMinClientVersion, out string sServerVersion, out bool bOK, string sClientVersion) {
            return base.Channel.WVersionCheck(out sMinClientVersion, out sServerVersion, out bOK, sClientVersion);
        }
        
        public CommunicationResult WGetSerialPorts(out string[] list) {
            return base.Channel.WGetSerialPorts(out list);
        }
        
        public System.IO.Stream WGetFile(string sPath) {
            return base.Channel.WGetFile(sPath);
        }
        
        public CommunicationResult WPutFileName(string sFileName) {
            return base.Channel.WPutFileName(sFileName);
        }
        
        public CommunicationResult WPutFile(System.IO.Stream fs) {
            return base.Channel.WPutFile(fs);
        }
        
        public CommunicationResult WBackupSystem(out string sFileName, out int nRet, User user) {
            return base.Channel.WBackupSystem(out sFileName, out nRet, user);
        }
        
        public CommunicationResult WRestoreSystem(out int nRet, string sFileName, User user) {
            return base.Channel.WRestoreSystem(out nRet, sFileName, user);
        }
        
        public CommunicationResult WFactoryResetSystem(User user) {
            return base.Channel.WFactoryResetSystem(user);
        }
        
        public CommunicationResult WSendSMS(out string sErrorMsg, out bool bOK, int nProvider, string sAPIKeyEncoded, string sTo, string sMessage) {
            return base.Channel.WSendSMS(out sErrorMsg, out bOK, nProvider, sAPIKeyEncoded, sTo, sMessage);
        }
        
        public CommunicationResult WSendEmail(out string sErrorMsg, out bool bOK, SmtpProperties smtp, string sTo, string sSubject, string sMessage) {
            return base.Channel.WSendEmail(out sErrorMsg, out bOK, smtp, sTo, sSubject, sMessage);
        }
        
        public CommunicationResult WLicenceCurrentStatus(out CALMLicenceStatus status, out CALMLicenceData licence, RemoteClientInfo ri) {
            return base.Channel.WLicenceCurrentStatus(out status, out licence, ri);
        }
        
        public CommunicationResult WLicenceGetHostUID(out string sHostUID) {
            return base.Channel.WLicenceGetHostUID(out sHostUID);
        }
        
        public CommunicationResult WLicenceActivate(out bool bResult, out string sLastError, string sAppId, string sClientName, string sHostUID, bool bUpgrade) {
            return base.Channel.WLicenceActivate(out bResult, out sLastError, sAppId, sClientName, sHostUID, bUpgrade);
        }
        
        public CommunicationResult WLicenceFileActivate(out bool bResult, out string sLastError, string sFile) {
            return base.Channel.WLicenceFileActivate(out bResult, out sLastError, sFile);
        }
        
        public CommunicationResult WQueryAuthorizedClient(out AuthorizedClient[] list, string sSqlFilter) {
            return base.Channel.WQueryAuthorizedClient(out list, sSqlFilter);
        }
        
        public CommunicationResult WDeleteAuthorizedClient(AuthorizedClient obj, User user) {
            return base.Channel.WDeleteAuthorizedClient(obj, user);
        }
        
        public CommunicationResult WPanelCommand(out bool bOK, Panel panel, PanelCmd cmd, User user) {
            return base.Channel.WPanelCommand(out bOK, panel, cmd, user);
        }
        
        public CommunicationResult WPanelScanStart(out bool bOK, Panel panel, int nLoop, User user) {
            return base.Channel.WPanelScanStart(out bOK, panel, nLoop, user);
        }
        
        public CommunicationResult WPanelScanStop(Panel panel, User user) {
            return base.Channel.WPanelScanStop(panel, user);
        }
        
        public CommunicationResult WDeviceRealTimeInfo(out bool bOK, Device dev, bool bStart, User user) {
            return base.Channel.WDeviceRealTimeInfo(out bOK, dev, bStart, user);
        }
        
        public CommunicationResult WDeviceCommand(out bool bOK, Device dev, DeviceCmd cmd, User user) {
            return base.Channel.WDeviceCommand(out bOK, dev, cmd, user);
        }
        
        public CommunicationResult WDeviceEnable(out bool bOK, Device dev, bool bEnable, User user) {
            return base.Channel.WDeviceEnable(out bOK, dev, bEnable, user);
        }
        
        public CommunicationResult WZoneEnable(out bool bOK, Zone dev, bool bEnable, User user) {
            return base.Channel.WZoneEnable(out bOK, dev, bEnable, user);
        }
        
        public CommunicationResult WGetDeviceStatus(out DeviceExt sdx, long nId) {
            return base.Channel.WGetDeviceStatus(out sdx, nId);
        }
        
        public CommunicationResult WGetDevicesStatus(out DeviceExt[] list, long nRefPanel, long nRefZone) {
            return base.Channel.WGetDevicesStatus(out list, nRefPanel, nRefZone);
        }
        
        public CommunicationResult WGetZoneStatus(out Zone sd, long nId) {
            return base.Channel.WGetZoneStatus(out sd, nId);
        }
        
        public CommunicationResult WGetZonesStatus(out Zone[] list) {
            return base.Channel.WGetZonesStatus(out list);
        }
        
        public CommunicationResult WGetPanelStatus(out Panel sc, long nId) {
            return base.Channel.WGetPanelStatus(out sc, nId);
        }
        
        public CommunicationResult WGetPanelsStatus(out Panel[] list) {
            return base.Channel.WGetPanelsStatus(out list);
        }
        
        public CommunicationResult WPanelLedDisplayStatusEnabled(long nPanelId, bool bEnable) {
            return base.Channel.WPanelLedDisplayStatusEnabled(nPanelId, bEnable);
        }
        
        public CommunicationResult WGetPanelLedDisplayStatus(out PanelLedDisplayStatus status, long nPanelId) {
            return base.Channel.WGetPanelLedDisplayStatus(out status, nPanelId);
        }
        
        public CommunicationResult WGetActiveEvents(out Event[] list, bool bAlarm, bool bFault) {
            return base.Channel.WGetActiveEvents(out list, bAlarm, bFault);
        }
        
        public CommunicationResult WGetDisabledDevices(out Device[] list) {
            return base.Channel.WGetDisabledDevices(out list);
        }
        
        public CommunicationResult WUserLogin(out User user, string sUser, string sPassword, RemoteClientInfo ri) {
            return base.Channel.WUserLogin(out user, sUser, sPassword, ri);
        }
        
        public CommunicationResult WUserLogout(string sUser, RemoteClientInfo ri) {
            return base.Channel.WUserLogout(sUser, ri);
        }
        
        public CommunicationResult WLoadPanel(Panel sc) {
            return base.Channel.WLoadPanel(sc);
        }
        
        public CommunicationResult WUnloadPanel(Panel sc) {
            return base.Channel.WUnloadPanel(sc);
        }
        
        public CommunicationResult WReloadSystem(QUANOMEXSystem obj) {
            return base.Channel.WReloadSystem(obj);
        }
        
        public CommunicationResult WQueryEvent(out Event[] list, int nYear, int nMonth, string sSqlFilter) {
            return base.Channel.WQueryEvent(out list, nYear, nMonth, sSqlFilter);
        }
        
        public CommunicationResult WQueryDevice(out Device[] list, string sSqlFilter) {
            return base.Channel.WQueryDevice(out list, sSqlFilter);
        }
        
        public CommunicationResult WQueryZone(out Zone[] list, string sSqlFilter) {
            return base.Channel.WQueryZone(out list, sSqlFilter);
        }
        
        public CommunicationResult WQueryPanel(out Panel[] list, string sSqlFilter) {
            return base.Channel.WQueryPanel(out list, sSqlFilter);
        }
        
        public CommunicationResult WQuerySystem(out QUANOMEXSystem[] list, string sSqlFilter) {
            return base.Channel.WQuerySystem(out list, sSqlFilter);
        }
        
        public CommunicationResult WQueryMapLocal(out MapLocal[] list, string sSqlFilter) {
            return base.Channel.WQueryMapLocal(out list, sSqlFilter);
        }
        
        public CommunicationResult WQueryMapIcon(out MapIcon[] list, string sSqlFilter) {
            return base.Channel.WQueryMapIcon(out list, sSqlFilter);
        }
        
        public CommunicationResult WQueryUser(out User[] list, string sSqlFilter) {
            return base.Channel.WQueryUser(out list, sSqlFilter);
        }
        
        public CommunicationResult WQueryNotification(out Notification[] list, string sSqlFilter) {
            return base.Channel.WQueryNotification(out list, sSqlFilter);
        }
        
        public CommunicationResult WQueryNotificationTarget(out NotificationTarget[] list, string sSqlFilter) {
            return base.Channel.WQueryNotificationTarget(out list, sSqlFilter);
        }
        
        public CommunicationResult WInsertEvent(out long nId, Event obj, User user) {
            return base.Channel.WInsertEvent(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateEvent(Event obj, User user) {
            return base.Channel.WUpdateEvent(obj, user);
        }
        
        public CommunicationResult WInsertSystem(out long nId, QUANOMEXSystem obj, User user) {
            return base.Channel.WInsertSystem(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateSystem(QUANOMEXSystem obj, User user) {
            return base.Channel.WUpdateSystem(obj, user);
        }
        
        public CommunicationResult WDeleteSystem(QUANOMEXSystem obj, User user) {
            return base.Channel.WDeleteSystem(obj, user);
        }
        
        public CommunicationResult WInsertPanel(out long nId, Panel obj, User user) {
            return base.Channel.WInsertPanel(out nId, obj, user);
        }
        
        public CommunicationResult WUpdatePanel(Panel obj, User user) {
            return base.Channel.WUpdatePanel(obj, user);
        }
        
        public CommunicationResult WDeletePanel(Panel obj, User user) {
            return base.Channel.WDeletePanel(obj, user);
        }
        
        public CommunicationResult WInsertDevice(out long nId, Device obj, User user) {
            return base.Channel.WInsertDevice(out nId, obj, user);
        }
        
        public CommunicationResult WUpdateDevice(Device obj, User user) {
            return base.Channel.WUpdateDevice(obj, user);
        }
        
        public CommunicationResult WDeleteDevice(Device obj, User user) {
            return base.Channel.WDeleteDevice(obj, user);
        }
        
        public CommunicationResult WInsertMapLocal(out long nId, MapLocal obj, User user) {
            return base.Channel.WInsertMapLocal(out nId, obj, user);
        }
    }
}
