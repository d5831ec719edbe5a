namespace IxdeRia
{
	using System;
	using System.Net;
	using System.IO;
	using System.ServiceModel;
	using System.Diagnostics;
	using System.Reflection;
	using IxdeRia.WCF;
	using System.Net.Sockets;

	/// <summary>
	/// Implements the callback contract, so the server can invoke WCBNewEvent, WCBResetPanel and
	/// WCBDeviceInfo on this instance through the InstanceContext created in Connect.
	/// </summary>
	class WCFProxy : ISrvWCFCallback
	{
		/// <summary>
		/// Owning tray form; its User property is read on every write, command, variable, backup
		/// and restore call, so it must be set before any of those run.
		/// </summary>
		internal FormTray _formTray = null;
		/// <summary>
		/// Identity of this client sent with login, logout and licence-status calls; it is filled
		/// once in the constructor and not changed afterwards.
		/// </summary>
		RemoteClientInfo _remoteClientInfo;
		/// <summary>
		/// Created once per proxy and sent with subscribe, unsubscribe and keep-alive, so all three
		/// calls refer to the same server-side registration for the lifetime of this object.
		/// </summary>
		readonly string _guid = Guid.NewGuid().ToString();
		/// <summary>
		/// Starts true and only the version check in Connect changes it, so it reads true before
		/// any check has run.
		/// </summary>
		bool _bClientVersionOK = true;
		/// <summary>
		/// Stays empty until WVersionCheck fills it, as do the server and client version strings
		/// below.
		/// </summary>
		string _sMinClientVersion = "";
		string _sServerVersion = "";
		string _sClientVersion = "";
		/// <summary>
		/// False after Connect returned false because the server rejected this client's version;
		/// this lets a caller tell a version rejection apart from a network failure.
		/// </summary>
		internal bool ClientVersionOK
		{
			get { return _bClientVersionOK; }
		}
		internal string MinClientVersion
		{
			get { return _sMinClientVersion; }
		}
		internal string ServerVersion
		{
			get { return _sServerVersion; }
		}
		/// <summary>
		/// Get the current version number of WCFProxy object
		/// </summary>
		public string ClientVersion
		{
			get { return _sClientVersion; }
		}
		/// <summary>
		/// Raised by both channel handlers after Disconnect has cleared the connection state, so
		/// listeners already see IsConnected() as false.
		/// </summary>
		internal delegate void ConnectionLost_Delegate();
		internal event ConnectionLost_Delegate OnConnectionLost;

		/// <summary>
		/// Re-raised from WCBNewEvent; with no subscriber, the pushed event is dropped.
		/// </summary>
		internal delegate void CBNewEvent_Delegate(Event evt);
		internal event CBNewEvent_Delegate OnCBNewEvent;

		internal delegate void CBResetPanel_Delegate(Panel panel);
		internal event CBResetPanel_Delegate OnCBResetPanel;

		/// <summary>
		/// The device data and the bFinished flag come straight from the server callback and are
		/// passed on unchanged.
		/// </summary>
		internal delegate void CBDeviceInfo_Delegate(DeviceExt device, bool bFinished);
		internal event CBDeviceInfo_Delegate OnCBDeviceInfo;

		/// <summary>
		/// Stores the form and fills the client identity: the machine name as UUID, this assembly's
		/// version, and the host's first IPv4 address.
		/// </summary>
		public WCFProxy(FormTray fmTray)
		{
			_formTray = fmTray;
			// Uses the machine name, not a generated id, so every proxy on the same machine
			// reports the same UUID.
			_remoteClientInfo.UUID = System.Environment.MachineName;
			_remoteClientInfo.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

			// Resolves this host's own name and takes the first IPv4 (InterNetwork) address in
			// list order. If there is none, IPAddress is never assigned. A DNS exception is not
			// caught here and leaves the constructor.
			var host = Dns.GetHostEntry(Dns.GetHostName());
			foreach (var ip in host.AddressList)
			{
				if (ip.AddressFamily == AddressFamily.InterNetwork)
				{
					_remoteClientInfo.IPAddress = ip.ToString();
					break;
				}
			}
		}

		/// <summary>
		/// Channel used by all forwarding methods; Connect sets it, and Disconnect sets it back to
		/// null after aborting.
		/// </summary>
		ISrvWCF _wcf = null;
		DuplexChannelFactory<ISrvWCF> _wcfFactory = null;
		/// <summary>
		/// Returns true only when the channel was created, the callback subscription succeeded and
		/// the server accepted the client version. The URL is the scheme, sIP, a colon, the port
		/// number and the fixed path /OWLService.
		/// </summary>
		internal bool Connect(string sIP, int nPort)
		{
			try
			{
				String sUrl = "net.tcp://" + sIP + ":" + nPort.ToString() + "/OWLService";
				Trace.TraceInformation("Connect: " + sUrl);

				// Buffered transfer with every size limit and reader quota at its maximum lets
				// large arrays and file streams fit in one message. The channel waits up to 10
				// minutes to receive and 1 minute to send.
				var binding = new NetTcpBinding();

				//prevent timeout
				binding.Security.Mode = SecurityMode.None;
				binding.TransferMode = TransferMode.Buffered;
				binding.MaxBufferSize = Int32.MaxValue;
				binding.MaxBufferPoolSize = int.MaxValue;
				binding.MaxReceivedMessageSize = int.MaxValue;
				binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
				binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
				binding.SendTimeout = new TimeSpan(0, 1, 0);
				// Reliable messaging is switched off for this binding.
				if (binding.ReliableSession != null)
				{
					binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
					binding.ReliableSession.Enabled = false;
				}

				// InstanceContext(this) routes server callbacks to this object. The factory is
				// kept in a field so both Disconnect and the catch below can abort it.
				_wcfFactory = new DuplexChannelFactory<ISrvWCF>(new InstanceContext(this), binding, new EndpointAddress(sUrl));
				// The Faulted and Closed handlers are hooked right after this line, before the
				// first call opens the channel, so a failure during subscription already reaches
				// them.
				_wcf = _wcfFactory.CreateChannel();

				((ICommunicationObject)_wcf).Faulted += new EventHandler(Channel_Faulted);
				((ICommunicationObject)_wcf).Closed += new EventHandler(Channel_Closed);

                // Subscription happens before the connected flag is set. If it throws, the catch
                // aborts the factory and the flag keeps its earlier value.
                _wcf.WSubscribeCallBacks(_guid);
				_bIsConnected = true;

				_sClientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
				// Sends this assembly's version. The server returns the minimum client version,
				// its own version and the accept flag through the out fields backing the
				// properties.
				_wcf.WVersionCheck(out _sMinClientVersion, out _sServerVersion, out _bClientVersionOK, _sClientVersion);
				// Rejection path: because _bIsConnected is already true, Disconnect really
				// unsubscribes and aborts here. ClientVersionOK then stays false for the caller to
				// inspect.
				if (!_bClientVersionOK)
				{
					Trace.TraceWarning("Client version {0} not sported by server version {1}, minimum version {2}!", _sClientVersion, _sServerVersion, _sMinClientVersion);
					Disconnect();
					return false;
				}
			}
			catch (Exception ex)
			{
				// Any failure while creating the channel, subscribing or checking the version
				// lands here; the factory is aborted when it was created.
				Trace.TraceError("Connect: " + ex);
				if (_wcfFactory != null)
				{
					_wcfFactory.Abort();
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Disconnect runs first so the connected flag is already false when OnConnectionLost
		/// listeners run.
		/// </summary>
		void Channel_Closed(object sender, EventArgs e)
		{
			Disconnect();
			OnConnectionLost?.Invoke();
		}

		/// <summary>
		/// Same sequence as Channel_Closed; a faulted channel is torn down and reported in the same
		/// way.
		/// </summary>
		void Channel_Faulted(object sender, EventArgs e)
		{
			Disconnect();
			if (OnConnectionLost != null)
				OnConnectionLost();
		}

		/// <summary>
		/// Set only after a successful subscription and cleared at the start of Disconnect, so
		/// Disconnect does its work once per connection.
		/// </summary>
		bool _bIsConnected = false;

		/// <summary>
		/// Clears the flag first, then unhooks the channel handlers. This stops the aborts below
		/// from re-entering Channel_Closed and raising OnConnectionLost for a deliberate
		/// disconnect. Removing a freshly built delegate works because delegates compare equal by
		/// target and method.
		/// </summary>
		internal void Disconnect()
		{
			if (!_bIsConnected)
				return;
			_bIsConnected = false;
			if (_wcf == null)
				return;
			((ICommunicationObject)_wcf).Faulted -= new EventHandler(Channel_Faulted);
			((ICommunicationObject)_wcf).Closed -= new EventHandler(Channel_Closed);
			// Unsubscribing needs a working channel, so it is attempted only in the Opened state.
			// A faulted or closing channel skips it, and an unsubscribe error is logged without
			// stopping the teardown.
			if (((ICommunicationObject)_wcf).State == CommunicationState.Opened)
            {
                try
                {
                    _wcf.WUnsubscribeCallBacks(_guid);
                }
                catch (Exception ex)
                {
                    WCFException("WCFProxy.Disconnect", ex);
                }
			}
			// WCF channel proxies implement IDisposable through IClientChannel, so this branch is
			// where the factory and channel are aborted and _wcf is cleared.
			if (_wcf is IDisposable)
			{
				try
				{
					_wcfFactory.Abort();
					((ICommunicationObject)_wcf).Abort();
					_wcf = null;
					Trace.TraceWarning("Connection closed.");
				}
				catch (Exception ex)
				{
					Trace.TraceError("Disconnect: Exception " + ex);
				}
			}
			// Logged whenever the method gets past the two early returns, even if the abort above
			// threw.
			Trace.TraceInformation(DateTime.Now.ToLongTimeString() + " - WCFProxy.Disconnect\n.");
		}

		/// <summary>
		/// Reports the flag kept by Connect and Disconnect; it does not query the channel state.
		/// </summary>
		internal bool IsConnected()
		{
			return _bIsConnected;
		}

		/// <summary>
		/// Common logger for the forwarding methods: writes the context name and the full exception
		/// text to Trace.
		/// </summary>
		internal void WCFException(string sContext, Exception ex)
		{
			Trace.TraceError(sContext + ": " + ex);
		}

		/// <summary>
		/// Looks up a user by id through QueryUser with a filter built from the id; for nId 7 the
		/// filter is Id=7 and the first match is returned. If the server answers Ok but finds
		/// nothing, the result is still Ok and user stays a freshly constructed User.
		/// </summary>
		internal CommunicationResult GetUserFromId(out User user, long nId)
		{
			user = new User();
			try
			{
				User[] list = null;
				CommunicationResult ret = QueryUser(out list, "Id=" + nId);
				if (ret != CommunicationResult.Ok)
					return ret;
				if (list != null && list.GetLength(0) > 0)
					user = list[0];
				return ret;
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetUserFromId", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// The filter text goes to the server unchanged, so its syntax is whatever WQueryUser
		/// accepts. The empty preset gives the out array a value on the catch path.
		/// </summary>
		internal CommunicationResult QueryUser(out User[] list, String sFilter)
		{
			list = new User[0];
			try
			{
				return _wcf.WQueryUser(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryUser", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Sends the credentials together with this client's identity. On an exception, user stays
		/// a new User and the result is Error.
		/// </summary>
		internal CommunicationResult UserLogin(string sUser, string sPassword, out User user)
		{
			user = new User();
			try
			{
				return _wcf.WUserLogin(out user, sUser, sPassword, _remoteClientInfo);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UserLogin", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Also sends the client identity, the same data as at login.
		/// </summary>
		internal CommunicationResult UserLogout(string sUser)
		{
			try
			{
				return _wcf.WUserLogout(sUser, _remoteClientInfo);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UserLogout", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same lookup pattern as GetUserFromId: filter Id=&lt;nId&gt;, first element, and Ok with
		/// a default MapLocal when nothing matches.
		/// </summary>
		internal CommunicationResult GetMapLocalFromId(out MapLocal mapLocal, long nId)
		{
			mapLocal = new MapLocal();
			try
			{
				MapLocal[] list = null;
				CommunicationResult ret = QueryMapLocal(out list, "Id=" + nId);
				if (ret != CommunicationResult.Ok)
					return ret;
				if (list != null && list.GetLength(0) > 0)
					mapLocal = list[0];
				return ret;
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetMapLocalFromId", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same forwarding pattern as QueryUser: the empty preset, then the server's result or
		/// Error.
		/// </summary>
		internal CommunicationResult QueryMapLocal(out MapLocal[] list, String sFilter)
		{
			list = new MapLocal[0];
			try
			{
				return _wcf.WQueryMapLocal(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryMapLocal", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same lookup pattern as GetUserFromId, here for map icons through QueryMapIcon.
		/// </summary>
		internal CommunicationResult GetMapIconFromId(out MapIcon mapIcon, long nId)
		{
			mapIcon = new MapIcon();
			try
			{
				MapIcon[] list = null;
				CommunicationResult ret = QueryMapIcon(out list, "Id=" + nId);
				if (ret != CommunicationResult.Ok)
					return ret;
				if (list != null && list.GetLength(0) > 0)
					mapIcon = list[0];
				return ret;
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetMapIconFromId", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult QueryMapIcon(out MapIcon[] list, String sFilter)
		{
			list = new MapIcon[0];
			try
			{
				return _wcf.WQueryMapIcon(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryMapIcon", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Besides the free filter, the query is narrowed by year and month, which are passed to
		/// the server as given.
		/// </summary>
		internal CommunicationResult QueryEvent(out Event[] list, int nYear, int nMonth, string sFilter)
		{
			list = new Event[0];
			try
			{
				return _wcf.WQueryEvent(out list, nYear, nMonth, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryEvent", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same lookup pattern as GetUserFromId; an id with no match returns Ok with a default
		/// Device.
		/// </summary>
		internal CommunicationResult GetDeviceFromId(out Device sd, long nId)
		{
			sd = new Device();
			try
			{
				Device[] list = null;
				CommunicationResult ret = QueryDevice(out list, "Id=" + nId);
				if (ret != CommunicationResult.Ok)
					return ret;
				if (list != null && list.GetLength(0) > 0)
					sd = list[0];
				return ret;
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetDeviceFromId", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult QueryDevice(out Device[] list, String sFilter)
		{
			list = new Device[0];
			try
			{
				return _wcf.WQueryDevice(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryDevice", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same lookup pattern as GetUserFromId, here through QueryZone.
		/// </summary>
		internal CommunicationResult GetZoneFromId(out Zone sd, long nId)
		{
			sd = new Zone();
			try
			{
				Zone[] list = null;
				CommunicationResult ret = QueryZone(out list, "Id=" + nId);
				if (ret != CommunicationResult.Ok)
					return ret;
				if (list != null && list.GetLength(0) > 0)
					sd = list[0];
				return ret;
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetZoneFromId", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult QueryZone(out Zone[] list, String sFilter)
		{
			list = new Zone[0];
			try
			{
				return _wcf.WQueryZone(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryZone", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same lookup pattern as GetUserFromId, here through QueryPanel.
		/// </summary>
		internal CommunicationResult GetPanelFromId(out Panel panel, long nId)
		{
			panel = new Panel();
			try
			{
				Panel[] list = null;
				CommunicationResult ret = QueryPanel(out list, "Id=" + nId);
				if (ret != CommunicationResult.Ok)
					return ret;
				if (list != null && list.GetLength(0) > 0)
					panel = list[0];
				return ret;
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetPanelFromId", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult QueryPanel(out Panel[] list, String sFilter)
		{
			list = new Panel[0];
			try
			{
				return _wcf.WQueryPanel(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryPanel", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same lookup pattern as GetUserFromId, here through QuerySystem.
		/// </summary>
		internal CommunicationResult GetSystemFromId(out QUANOMEXSystem system, long nId)
		{
			system = new QUANOMEXSystem();
			try
			{
				QUANOMEXSystem[] list = null;
				CommunicationResult ret = QuerySystem(out list, "Id=" + nId);
				if (ret != CommunicationResult.Ok)
					return ret;
				if (list != null && list.GetLength(0) > 0)
					system = list[0];
				return ret;
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetSystemFromId", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult QuerySystem(out QUANOMEXSystem[] list, String sFilter)
		{
			list = new QUANOMEXSystem[0];
			try
			{
				return _wcf.WQuerySystem(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QuerySystem", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Query forwarder with the same empty preset and Error-on-exception pattern as QueryUser.
		/// </summary>
		internal CommunicationResult QueryAuthorizedClient(out AuthorizedClient[] list, String sFilter)
		{
			list = new AuthorizedClient[0];
			try
			{
				return _wcf.WQueryAuthorizedClient(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryAuthorizedClient", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Query forwarder following the same pattern as QueryUser.
		/// </summary>
		internal CommunicationResult QueryNotification(out Notification[] list, String sFilter)
		{
			list = new Notification[0];
			try
			{
				return _wcf.WQueryNotification(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryNotification", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult QueryNotificationTarget(out NotificationTarget[] list, String sFilter)
		{
			list = new NotificationTarget[0];
			try
			{
				return _wcf.WQueryNotificationTarget(out list, sFilter);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.QueryNotificationTarget", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Insert pattern used by every Insert method below: nId starts at 0 and stays 0 on an
		/// exception, otherwise it holds the id the server reports. The current form user goes
		/// along with the object.
		/// </summary>
		internal CommunicationResult InsertEvent(Event obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertEvent(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertEvent", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Update pattern used by every Update method below: it returns the server's result, or
		/// Error if the call throws.
		/// </summary>
		internal CommunicationResult UpdateEvent(Event obj)
		{
			try
			{
				return _wcf.WUpdateEvent(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateEvent", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertSystem(QUANOMEXSystem obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertSystem(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertSystem", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateSystem(QUANOMEXSystem obj)
		{
			try
			{
				return _wcf.WUpdateSystem(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateSystem", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Delete pattern used by every Delete method below: the object and the current user go to
		/// the server, and an exception becomes Error.
		/// </summary>
		internal CommunicationResult DeleteSystem(QUANOMEXSystem obj)
		{
			try
			{
				return _wcf.WDeleteSystem(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteSystem", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertPanel(Panel obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertPanel(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertPanel", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdatePanel(Panel obj)
		{
			try
			{
				return _wcf.WUpdatePanel(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdatePanel", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeletePanel(Panel obj)
		{
			try
			{
				return _wcf.WDeletePanel(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeletePanel", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertZone(Zone obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertZone(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertZone", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateZone(Zone obj)
		{
			try
			{
				return _wcf.WUpdateZone(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateZone", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeleteZone(Zone obj)
		{
			try
			{
				return _wcf.WDeleteZone(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteZone", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertDevice(Device obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertDevice(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertDevice", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateDevice(Device obj)
		{
			try
			{
				return _wcf.WUpdateDevice(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateDevice", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeleteDevice(Device obj)
		{
			try
			{
				return _wcf.WDeleteDevice(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteDevice", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertMapIcon(MapIcon obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertMapIcon(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertMapIcon", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateMapIcon(MapIcon obj)
		{
			try
			{
				return _wcf.WUpdateMapIcon(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateMapIcon", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeleteMapIcon(MapIcon obj)
		{
			try
			{
				return _wcf.WDeleteMapIcon(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteMapIcon", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertMapLocal(MapLocal obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertMapLocal(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertMapLocal", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateMapLocal(MapLocal obj)
		{
			try
			{
				return _wcf.WUpdateMapLocal(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateMapLocal", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeleteMapLocal(MapLocal obj)
		{
			try
			{
				return _wcf.WDeleteMapLocal(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteMapLocal", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent; the new user's record and the acting user are two
		/// separate arguments.
		/// </summary>
		internal CommunicationResult InsertUser(User obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertUser(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertUser", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateUser(User obj)
		{
			try
			{
				return _wcf.WUpdateUser(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateUser", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeleteUser(User obj)
		{
			try
			{
				return _wcf.WDeleteUser(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteUser", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same delete pattern as DeleteSystem.
		/// </summary>
		internal CommunicationResult DeleteAuthorizedClient(AuthorizedClient obj)
		{
			try
			{
				return _wcf.WDeleteAuthorizedClient(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteAuthorizedClient", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// sValue starts empty and stays empty when the call throws; otherwise the server fills it.
		/// </summary>
		internal CommunicationResult GetVariable(string sVar, out string sValue)
		{
			sValue = "";
			try
			{
				return _wcf.WGetVariable(out sValue, sVar, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetVariable", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Sends the name and value with the current user and returns the server's result.
		/// </summary>
		internal CommunicationResult SetVariable(string sVar, string sValue)
		{
			try
			{
				return _wcf.WSetVariable(sVar, sValue, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.SetVariable", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Removes the named variable on the server; the result comes from the server, or is Error
		/// on an exception.
		/// </summary>
		internal CommunicationResult DeleteVariable(string sVar)
		{
			try
			{
				return _wcf.WDeleteVariable(sVar, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteVariable", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertNotification(Notification obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertNotification(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertNotification", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateNotification(Notification obj)
		{
			try
			{
				return _wcf.WUpdateNotification(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateNotification", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeleteNotification(Notification obj)
		{
			try
			{
				return _wcf.WDeleteNotification(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteNotification", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same insert pattern as InsertEvent.
		/// </summary>
		internal CommunicationResult InsertNotificationTarget(NotificationTarget obj, out long nId)
		{
			nId = 0;
			try
			{
				return _wcf.WInsertNotificationTarget(out nId, obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.InsertNotificationTarget", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult UpdateNotificationTarget(NotificationTarget obj)
		{
			try
			{
				return _wcf.WUpdateNotificationTarget(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UpdateNotificationTarget", ex);
			}
			return CommunicationResult.Error;
		}

		internal CommunicationResult DeleteNotificationTarget(NotificationTarget obj)
		{
			try
			{
				return _wcf.WDeleteNotificationTarget(obj, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeleteNotificationTarget", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Ok here means only that WGetFile did not throw; the returned stream is handed to the
		/// caller as received. On failure, fs stays null.
		/// </summary>
		internal CommunicationResult GetFile(string sFileName, out Stream fs)
		{
			fs = null;
			try
			{
				fs = _wcf.WGetFile(sFileName);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetFile", ex);
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}

		/// <summary>
		/// The file name goes in its own call before the stream, because WPutFile takes only the
		/// stream. A failure in either call returns Error.
		/// </summary>
		internal CommunicationResult PutFile(string sFileName, Stream fs)
		{
			try
			{
				_wcf.WPutFileName(sFileName);
				return _wcf.WPutFile(fs);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.PutFile", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// The server call's own return value is not read; Ok means the call completed, and list
		/// holds what the server sent.
		/// </summary>
		internal CommunicationResult GetSerialPorts(out string[] list)
		{
			list = new string[0];
			try
			{
				_wcf.WGetSerialPorts(out list);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetSerialPorts", ex);
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}

		/// <summary>
		/// Ok means only that the call completed; the backup outcome is in nRet, which starts at
		/// -1, and sFileName starts empty.
		/// </summary>
		internal CommunicationResult BackupSystem(out string sFileName, out int nRet)
		{
			nRet = -1;
			sFileName = "";
			try
			{
				_wcf.WBackupSystem(out sFileName, out nRet, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.BackupSystem", ex);
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}
		/// <summary>
		/// Like BackupSystem: nRet starts at -1 and carries the restore outcome, while Ok only
		/// means the call did not throw.
		/// </summary>
		internal CommunicationResult RestoreSystem(string sFileName, out int nRet)
		{
			nRet = -1;
			try
			{
				_wcf.WRestoreSystem(out nRet, sFileName, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.RestoreSystem", ex);
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}
		/// <summary>
		/// Sends the current user with the request; the result says only whether the call threw.
		/// </summary>
		internal CommunicationResult FactoryResetSystem()
		{
			try
			{
				_wcf.WFactoryResetSystem(_formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.FactoryResetSystem", ex);
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}

		/// <summary>
		/// Two levels of result: CommunicationResult reports the transport, while bOK and sErrorMsg
		/// report the send itself. The provider number and the API key go to the server as given.
		/// </summary>
		internal CommunicationResult SendSMS(int nProvider, string sAPIKeyEncoded, string sTo, string sMessage, out string sErrorMsg, out bool bOK)
		{
			sErrorMsg = "";
			bOK = false;
			try
			{
				_wcf.WSendSMS(out sErrorMsg, out bOK, nProvider, sAPIKeyEncoded, sTo, sMessage);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.SendSMS", ex);
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}

		/// <summary>
		/// Same two-level result as SendSMS; the SMTP settings travel with each call.
		/// </summary>
		internal CommunicationResult SendEmail(SmtpProperties smtp, string sTo, string sSubject, string sMessage, out string sErrorMsg, out bool bOK)
		{
			sErrorMsg = "";
			bOK = false;
			try
			{
				_wcf.WSendEmail(out sErrorMsg, out bOK, smtp, sTo, sSubject, sMessage);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.SendEmail", ex);
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}

		/// <summary>
		/// sdx stays a new DeviceExt on an exception; otherwise it holds the server's answer and
		/// result.
		/// </summary>
		internal CommunicationResult GetDeviceStatus(long nId, out DeviceExt sdx)
		{
			sdx = new DeviceExt();
			try
			{
				return _wcf.WGetDeviceStatus(out sdx, nId);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetZoneStatus", ex);
				return CommunicationResult.Error;
			}
		}
		/// <summary>
		/// The panel and zone references go to the server unchanged, so any narrowing they cause is
		/// done there.
		/// </summary>
		internal CommunicationResult GetDevicesStatus(long nRefPanel, long nRefZone, out DeviceExt[] list)
		{
			list = new DeviceExt[0];
			try
			{
				return _wcf.WGetDevicesStatus(out list, nRefPanel, nRefZone);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetDevicesStatus", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same pattern as GetDeviceStatus, for one zone by id.
		/// </summary>
		internal CommunicationResult GetZoneStatus(long nId, out Zone sd)
		{
			sd = new Zone();
			try
			{
				return _wcf.WGetZoneStatus(out sd, nId);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetZoneStatus", ex);
				return CommunicationResult.Error;
			}
		}
		/// <summary>
		/// Public, unlike most members; returns the server's status list for all zones, or an empty
		/// array with Error.
		/// </summary>
		public CommunicationResult GetZonesStatus(out Zone[] list)
		{
			list = new Zone[0];
			try
			{
				return _wcf.WGetZonesStatus(out list);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetZonesStatus", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same pattern as GetDeviceStatus, for one panel by id.
		/// </summary>
		internal CommunicationResult GetPanelStatus(long nId, out Panel panel)
		{
			panel = new Panel();
			try
			{
				return _wcf.WGetPanelStatus(out panel, nId);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetPanelStatus", ex);
				return CommunicationResult.Error;
			}
		}
		public CommunicationResult GetPanelsStatus(out Panel[] list)
		{
			list = new Panel[0];
			try
			{
				return _wcf.WGetPanelsStatus(out list);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetPanelsStatus", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Returns the server's list, or an empty array with Error when the call throws.
		/// </summary>
		internal CommunicationResult GetDisabledDevices(out Device[] list)
		{
			list = new Device[0];
			try
			{
				return _wcf.WGetDisabledDevices(out list);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetDisabledDevices", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// The two flags pass to the server unchanged and choose which active event kinds it
		/// returns.
		/// </summary>
		internal CommunicationResult GetActiveEvents(out Event[] list, bool bAlarm, bool bFault)
		{
			list = new Event[0];
			try
			{
				return _wcf.WGetActiveEvents(out list, bAlarm, bFault);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetActiveEvents", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// CommunicationResult reports the transport; bOK reports whether the command itself
		/// succeeded and is false whenever the call throws.
		/// </summary>
		internal CommunicationResult PanelCommand(Panel panel, PanelCmd cmd, out bool bOK)
		{
			bOK = false;
			try
			{
				return _wcf.WPanelCommand(out bOK, panel, cmd, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.PanelCommand", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Same two-level result as PanelCommand; nLoop is passed through unchanged.
		/// </summary>
		internal CommunicationResult PanelScanStart(Panel panel, int nLoop, out bool bOK)
		{
			bOK = false;
			try
			{
				return _wcf.WPanelScanStart(out bOK, panel, nLoop, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.PanelScanStart", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Sends no out flag; only the server's result, or Error, comes back.
		/// </summary>
		internal CommunicationResult PanelScanStop(Panel panel)
		{
			try
			{
				return _wcf.WPanelScanStop(panel, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.PanelScanStop", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// bStart goes to the server unchanged; bOK is false unless the server sets it.
		/// </summary>
		internal CommunicationResult DeviceRealTimeInfo(Device dev, bool bStart, out bool bOK)
		{
			bOK = false;
			try
			{
				return _wcf.WDeviceRealTimeInfo(out bOK, dev, bStart, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeviceRealTimeInfo", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Same two-level result as PanelCommand, for a single device.
		/// </summary>
		internal CommunicationResult DeviceCommand(Device dev, DeviceCmd cmd, out bool bOK)
		{
			bOK = false;
			try
			{
				return _wcf.WDeviceCommand(out bOK, dev, cmd, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeviceCommand", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// bEnable chooses between enabling and disabling; bOK reports the server's answer.
		/// </summary>
		internal CommunicationResult DeviceEnable(Device dev, bool bEnable, out bool bOK)
		{
			bOK = false;
			try
			{
				return _wcf.WDeviceEnable(out bOK, dev, bEnable, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.DeviceEnable", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Same as DeviceEnable, applied to a whole zone.
		/// </summary>
		internal CommunicationResult ZoneEnable(Zone zone, bool bEnable, out bool bOK)
		{
			bOK = false;
			try
			{
				return _wcf.WZoneEnable(out bOK, zone, bEnable, _formTray.User);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.ZoneEnable", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Unlike the command calls, this sends no user, only the panel.
		/// </summary>
		internal CommunicationResult LoadPanel(Panel panel)
		{
			try
			{
				return _wcf.WLoadPanel(panel);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.LoadPanel", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Counterpart of LoadPanel, also sent without a user.
		/// </summary>
		internal CommunicationResult UnloadPanel(Panel panel)
		{
			try
			{
				return _wcf.WUnloadPanel(panel);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.UnloadPanel", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Sends only the panel id and the flag; the result is the server's, or Error.
		/// </summary>
		internal CommunicationResult PanelLedDisplayStatusEnabled(long nPanelId, bool bEnable)
		{
			try
			{
				return _wcf.WPanelLedDisplayStatusEnabled(nPanelId, bEnable);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.PanelLedDisplayStatusEnabled", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// status stays a new PanelLedDisplayStatus when the call throws.
		/// </summary>
		internal CommunicationResult GetPanelLedDisplayStatus(long nPanelId, out PanelLedDisplayStatus status)
		{
			status = new PanelLedDisplayStatus();
			try
			{
				return _wcf.WGetPanelLedDisplayStatus(out status, nPanelId);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.GetPanelLedDisplayStatus", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Sends only the system object, without a user.
		/// </summary>
		internal CommunicationResult ReloadSystem(QUANOMEXSystem obj)
		{
			try
			{
				return _wcf.WReloadSystem(obj);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.ReloadSystem", ex);
				return CommunicationResult.Error;
			}
		}

		/// <summary>
		/// Defaults are NotLicensed and empty licence data, which is what the caller keeps if the
		/// call throws. The client identity goes along so the server can answer for this client.
		/// </summary>
		internal CommunicationResult LicenceCurrentStatus(out CALMLicenceStatus status, out CALMLicenceData licence)
		{
			status = CALMLicenceStatus.NotLicensed;
			licence = new CALMLicenceData();
			try
			{
				return _wcf.WLicenceCurrentStatus(out status, out licence, _remoteClientInfo);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.LicenceCurrentStatus", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// sHostUID stays empty on failure.
		/// </summary>
		internal CommunicationResult LicenceGetHostUID(out string sHostUID)
		{
			sHostUID = "";
			try
			{
				return _wcf.WLicenceGetHostUID(out sHostUID);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.LicenceGetHostUID", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Two-level result: CommunicationResult for the transport, bResult and sLastError for the
		/// activation itself.
		/// </summary>
		internal CommunicationResult LicenceActivate(string sAppId, string sClientName, string sHostUID, bool bUpgrade, out bool bResult, out string sLastError)
		{
			bResult = false;
			sLastError = "";
			try
			{
				return _wcf.WLicenceActivate(out bResult, out sLastError, sAppId, sClientName, sHostUID, bUpgrade);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.LicenceActivate", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Same two-level result as LicenceActivate, using a licence file name instead of the id
		/// strings.
		/// </summary>
		internal CommunicationResult LicenceFileActivate(string sFile, out bool bResult, out string sLastError)
		{
			bResult = false;
			sLastError = "";
			try
			{
				return _wcf.WLicenceFileActivate(out bResult, out sLastError, sFile);
			}
			catch (Exception ex)
			{
				WCFException("WCFProxy.LicenceFileActivate", ex);
			}
			return CommunicationResult.Error;
		}

		/// <summary>
		/// Sends the subscription GUID. Exceptions are not logged here, only turned into Error.
		/// </summary>
		internal CommunicationResult KeepAlive()
		{
			try
			{
				_wcf.WKeepAlive(_guid);
			}
			catch (Exception)
			{
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}

		/// <summary>
		/// bRestart goes to the server unchanged. As in KeepAlive, any exception becomes Error
		/// without logging.
		/// </summary>
		internal CommunicationResult ServiceControlStop(bool bRestart)
		{
			try
			{
				_wcf.WServiceControlStop(bRestart);
			}
			catch (Exception)
			{
				return CommunicationResult.Error;
			}
			return CommunicationResult.Ok;
		}

		/// <summary>
		/// Callback entry point called by the server through the duplex channel; it forwards the
		/// event to OnCBNewEvent subscribers, if any.
		/// </summary>
		public void WCBNewEvent(Event evt)
		{
			if (OnCBNewEvent != null)
				OnCBNewEvent(evt);
		}

		/// <summary>
		/// Callback entry point; it forwards the panel to OnCBResetPanel subscribers, if any.
		/// </summary>
		public void WCBResetPanel(Panel panel)
		{
			if (OnCBResetPanel != null)
				OnCBResetPanel(panel);
		}
		/// <summary>
		/// Callback entry point; it forwards the device data and the finished flag to
		/// OnCBDeviceInfo subscribers, if any.
		/// </summary>
		public void WCBDeviceInfo(DeviceExt device, bool bFinished) 
		{
			if (OnCBDeviceInfo != null)
				OnCBDeviceInfo(device, bFinished);
		}
	}
}
