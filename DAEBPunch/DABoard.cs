/*
 * Wraps a remote SQL web service and a local SQLite file for a punch-board client, and keeps the
 * signed-in user's state between calls. Init must run first: it points the web client at the
 * configured service, forwards async completions through DataAsyncCompleted and upgrades the local
 * schema. LoginCheck then fills the cached login row, status ids, server time offset, license
 * check, status, group and device lists, and opens a session; most other members read that cached
 * first row and so need a successful login. Every remote call is an EXEC or SELECT string whose
 * arguments come from PrepareParameters. Logout and LoginCheck's failure path clear the session
 * and the cache flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Net;
using HelperLibrary;
using GlobalLibrary;
using RelayFormApp;
using EBLP;
using DAEBPunch.EBPunchDataSetTableAdapters;

namespace DAEBPunch
{
	public class DABoard : IDisposable
	{
		/// <summary>
		/// Each table adapter and each upgrade step opens its own connection with this string.
		/// </summary>
		private const string LocalDatabaseConnection = "Data Source=|DataDirectory|/EBPunch.db";

		private DASytariaWS ws;
		private DASetting daSettings;
		/// <summary>
		/// Holds the first table returned by LoginCheck; null means not logged in, and most
		/// properties and methods index its first row directly.
		/// </summary>
		private DataSet loginCheckData;
		private DataSet versionCheck;
		/// <summary>
		/// Holds the result of SetSession; its first row's SessionSys identifies the open session,
		/// and Logout treats null here as nothing to close.
		/// </summary>
		private DataSet session;
		private DataSet availableStatuses;
		private DataSet groups;
		private DataSet IotDevices;
		/// <summary>
		/// When true, GetAvailableStatuses and GetGroups return the stored DataSet instead of
		/// querying again; Logout and a failed LoginCheck set them false.
		/// </summary>
		private bool availableStatusIsAvailable;
		private bool groupsIsAvailable;
		private EBEncryption encLicense;
		private EBApplicationSecurity appSec;

		/// <summary>
		/// Read from the login row in LoginCheck; they stay 0 until a login supplies them and keep
		/// their last values after logout.
		/// </summary>
		private int inStatusSys;
		private int outStatusSys;
		private int unavailableStatusSys;
		private IDictionary<DateTime, List<Setting>> serviceReferenceSettings;

		#region DAStandAlone
		/// <summary>
		/// Created on first use by the properties in the region below.
		/// </summary>
		private VersionTableAdapter versionTA;
		private LogHeaderTableAdapter logHeaderTA;
		private LogLineTableAdapter logLineTA;
		#endregion DAStandAlone
		
		public event SQLLoadDataAsync DataAsyncCompleted;
		
		/// <summary>
		/// Built from a minutes value in the login row; null before a successful LoginCheck, in
		/// which case ServerTimeZoneOffset falls back to the client's offset.
		/// </summary>
		private TimeSpan? serverTimeZoneOffset = null;

		/// <summary>
		/// Only stores the settings and prepares the cache and license helper; no web client exists
		/// until Init is called.
		/// </summary>
		public DABoard(DASetting daSettings)
		{
			this.daSettings = daSettings;
			this.serviceReferenceSettings = new Dictionary<DateTime, List<Setting>>();
			this.encLicense = new EBEncryption();
		}

		/// <summary>
		/// Tries to close the remote session; any exception is swallowed because nothing could
		/// catch it here.
		/// </summary>
		~DABoard()
		{
      try {
  			Logout();
      }
      catch{}
		}
		
		public DataSet Session
		{
			get { return session; }
		}

		public DataSet VersionCheck
		{
			get { return versionCheck; }
		}


		public DASetting Settings
		{
			get { return daSettings; }
		}

		/// <summary>
		/// Throws if no login has succeeded, because it indexes the cached login row directly.
		/// </summary>
		public string AdminUserSys
		{
			get { return Convert.ToString(loginCheckData.Tables[0].Rows[0]["UserSys"]); }
		}

		public IDictionary<DateTime, List<Setting>> ServiceReferenceSettings
		{
			get { return serviceReferenceSettings; }
		}

		public void Init()
		{
			loginCheckData = null;

			// A new web client replaces any earlier one, and the login row was cleared above, so
			// after Init the object acts as logged out while the session field is kept.
			this.ws = new DASytariaWS();
			this.ws.URL = daSettings.EBWebServiceReference;
			this.ws.SQLLoadDataAsyncCompleted += new SQLLoadDataAsync(ws_SQLLoadDataAsyncCompleted);

			UpgradeLocalDB(); // local DB
		}

		/// <summary>
		/// Relays completions of LoadSQLFromWebAsync calls, such as those made by GuestLogin, to
		/// subscribers; with no subscriber the result is dropped.
		/// </summary>
		private void ws_SQLLoadDataAsyncCompleted(SQLLoadDataCompletedAsyncEventArgs e)
		{
			if (DataAsyncCompleted != null) {
				DataAsyncCompleted(e);
			}
		}

		public DataSet SetSession(List<Item> Parameters)
		{
			// Replaces the stored session with whatever the call returns, including null.
			session = ws.LoadSQLFromWeb("Exec dbo.SetSession " + PrepareParameters(Parameters));
			return session;
		}

		/// <summary>
		/// Sends SetSession with only the current SessionSys, then forgets the session and marks
		/// statuses and groups stale so the next login reloads them; does nothing without a
		/// session.
		/// </summary>
		public void Logout()
		{
			if (session == null) {
				return;
			}
			
			List<Item> p = new List<Item>();
			// Assumes the session DataSet has at least one row in its first table.
			p.Add(new Item("SessionSys", session.Tables[0].Rows[0]["SessionSys"]));
			
			ws.LoadSQLFromWeb("Exec dbo.SetSession " + PrepareParameters(p));
			
			session = null;
			availableStatuses = null;
			availableStatusIsAvailable = groupsIsAvailable = false;
		}
		
		public void Login()
		{
			string strHostName = "";
			
			IPAddress[] addresslist  = Dns.GetHostAddresses(Dns.GetHostName());
			
			if (addresslist.Length != 0) {
				for (int i = 0; i < addresslist.Length; i++) {
					IPAddress ip = addresslist[i];
					if (ip.IsIPv6LinkLocal == false && 
					    ip.IsIPv6Multicast == false && 
					    ip.IsIPv6SiteLocal == false) {
						if (strHostName != String.Empty) {
							strHostName += ", ";
						}
						strHostName += addresslist[i].ToString();
					}
				}
			}
			
			List<Item> p = new List<Item>();
			// A null SessionSys requests a new session, whereas Logout sends an existing one.
			p.Add(new Item("SessionSys", null));
			p.Add(new Item("UserSys", loginCheckData.Tables[0].Rows[0]["UserSys"]));
			p.Add(new Item("SessionDetails", "EIOBoard Punch " + Global.Version));
			p.Add(new Item("ComputerName", SystemInformation.ComputerName));
			p.Add(new Item("IPAddress", strHostName));
			// Needs the cached login row for UserSys, so callers must have one first; LoginCheck
			// calls this right after caching it.
			session = ws.LoadSQLFromWeb("Exec dbo.SetSession " + PrepareParameters(p));
		}
		
		public DataSet LoginIDCheck(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_LoginIDCheck " + PrepareParameters(Parameters));
		}
		
		public DataSet GetVersionCheck()
		{
			versionCheck = ws.LoadSQLFromWeb("Exec dbo.eb_VersionCheck ");
			return versionCheck;
		}
		
		/// <summary>
		/// Clears the cached login values, closes any open session, then runs the login procedure.
		/// If it returns no tables the method returns null without throwing. Otherwise the steps
		/// below run in order, and a failure in any of them resets the caches, closes a half-opened
		/// session and rethrows as PException, so a failed login leaves no login row or session
		/// behind.
		/// </summary>
		public DataSet LoginCheck(List<Item> Parameters)
		{
			loginCheckData = null;
			versionCheck = null;
			serverTimeZoneOffset = null;
			
			// logout first if we are already in
			if (session != null) {
				Logout();
			}
			
			DataSet ds = ws.LoadSQLFromWeb("Exec dbo.LoginCheck " + PrepareParameters(Parameters));
			
			if (ds != null && ds.Tables.Count > 0) {
				loginCheckData = ds;
			}
			
			try {
				if (loginCheckData != null) {
					// A missing status column or a table with no rows throws here and is handled
					// by the catch below.
					this.inStatusSys = Convert.ToInt32(loginCheckData.Tables[0].Rows[0]["InStatusSys"]);
					this.outStatusSys = Convert.ToInt32(loginCheckData.Tables[0].Rows[0]["OutStatusSys"]);
					this.unavailableStatusSys = Convert.ToInt32(loginCheckData.Tables[0].Rows[0]["UnavailableStatusSys"]);
					int i = loginCheckData.Tables[0].Columns.IndexOf("ServerTimeZoneOffset");
					if (i >= 0) {
						// The column holds minutes, so 300 becomes a TimeSpan of five hours.
						serverTimeZoneOffset = new TimeSpan(0, Convert.ToInt32(loginCheckData.Tables[0].Rows[0][i]), 0);
					}
					else {
						throw new PException("ServerTimeZoneOffset is missing");
					}
					
					// Runs before the other loads because a missing key must abort the login
					// before a session is opened; it needs OrganizationSys and
					// PrimaryOrganizationSys from the cached row.
					ValidateKeyEx();
					
					// cached
					GetVersionCheck();
					// Statuses and groups are fetched only when their cache flags are false, which
					// holds after a logout or a failed login.
					GetAvailableStatuses();
					GetGroups();
					
					// The session is opened after the reference data, so a failure while loading
					// that data leaves no session; GetIotDevices can still fail afterwards, which
					// is why the catch checks session.
					Login();
					
					GetIotDevices();
				}
			} catch (Exception exp) {
				loginCheckData = null;
				versionCheck = null;
				// Only the flags are reset; the stored status and group DataSets remain but are
				// reloaded on next use.
				availableStatusIsAvailable = groupsIsAvailable = false;
				if (session != null) {
					Logout();
				}
				throw new PException(exp.Message, exp);
			}
			
			return loginCheckData;
		}
		
		/// <summary>
		/// Sends the group name and both flags, which PrepareParameters renders as 1 or 0.
		/// </summary>
		public DataSet GetSettingsByGroup(string groupName, bool visible = false, bool visibleOnWeb = false)
		{
			List<Item> p = new List<Item>
			{
				new Item("GroupName", groupName),
				new Item("Visible", visible),
				new Item("VisibleOnWeb", visibleOnWeb)
			};
			return GetSettingsByGroup(p);
		}
		
		public DataSet GetSettingsByGroup(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("EXEC dbo.eb_GetSettingsByGroup " + PrepareParameters(Parameters));
		}
		
		/// <summary>
		/// If the login row has no LicenseKey column, nothing is checked. If the column is present
		/// but null or DBNull, the login is rejected with ExpiredException. Otherwise the key is
		/// validated against the two organization ids and the result is kept in appSec. Calling
		/// .Value throws InvalidOperationException if either id column is absent.
		/// </summary>
		private void ValidateKeyEx()
		{
			if (loginCheckData == null) {
				return;
			}

			int i = loginCheckData.Tables[0].Columns.IndexOf("LicenseKey");
			
			if (i >= 0) {
				object o = loginCheckData.Tables[0].Rows[0][i];
				if (o != null && (o is DBNull) == false) {
					appSec = encLicense.ValidateKeyEx(Convert.ToString(o), this.OrganizationSys.Value, this.PrimaryOrganizationSys.Value);
				}
				else {
					throw new ExpiredException(String.Format("Your current version is expired{0}.\r\nGo to this link to upgrade your version http://vendor-portal.example", ", " + "Invalid LicenseKey"));
				}
			}
		}

		/// <summary>
		/// Reading returns the cached login row; setting accepts only null, which discards the row,
		/// and any other value throws.
		/// </summary>
		public DataSet CachedLoginCheck
		{
			get {
				return loginCheckData;
			}

			set {
				if (value == null) {
					loginCheckData = null;
				} else {
					throw new Exception("You must login first to the Database.");
				}
				
			}
		}

		public DataSet CachedAvailableStatuses
		{
			get {
				return availableStatuses;
			}
		}
		
		public DataSet CachedIotDevices
		{
			get {
				return IotDevices;
			}
		}
		
		public DataSet CachedGroups
		{
			get {
				return groups;
			}
		}
		
		/// <summary>
		/// Appends the fixed service path to a base URL and succeeds only if a SELECT of the
		/// literal '1' returns "1" in the first cell of the first table.
		/// </summary>
		public static bool TestConnection(string url)
		{
			DASytariaWS ws = new DASytariaWS();
			ws.URL = url + "/WebService/Service.asmx";
			DataSet ds = ws.LoadSQLFromWeb("SELECT '1'");
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows[0][0].ToString() == "1") {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs the same connectivity probe, then the login procedure with the given credentials;
		/// any returned table counts as success, and no instance state is touched.
		/// </summary>
		public static bool TestConnection(string url, string UserName, string Password)
		{
			DASytariaWS ws = new DASytariaWS();

			ws.URL = url + "/WebService/Service.asmx";
			DataSet ds = ws.LoadSQLFromWeb("SELECT '1'");
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows[0][0].ToString() == "1") {
				List<Item> p = new List<Item>();
				p.Add(new Item("UserName", UserName));
				p.Add(new Item("Password", Password));
				ds = ws.LoadSQLFromWeb("Exec dbo.LoginCheck " + PrepareParameters(p));
				if (ds != null && ds.Tables.Count > 0) {
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Probes the instance's own client after re-applying the configured URL; returns false
		/// before Init has created a client.
		/// </summary>
		public bool TestConnection()
		{
			if (ws == null || daSettings == null) {
				return false;
			}
			ws.URL = daSettings.EBWebServiceReference;
			DataSet ds = ws.LoadSQLFromWeb("SELECT '1'");
			if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows[0][0].ToString() == "1") {
				return true;
			}
			return false;
		}

		public DataSet CheckUserExists(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_CheckUserExists " + PrepareParameters(Parameters));
		}
		
		public DataSet InsertUpdateUser(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_InsertUpdateUser " + PrepareParameters(Parameters));
		}
		
		public DataSet RemoveUsers(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_UsersRemove " + PrepareParameters(Parameters));
		}
		
		public DataSet GetContactInformation(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_GetContactInformation " + PrepareParameters(Parameters));
		}

		public DataSet GetOrganizationList(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("EXEC dbo.eb_GetOrganizationList " + PrepareParameters(Parameters));
		}

		public DataSet GetUserContacts(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_GetUserContacts " + PrepareParameters(Parameters));
		}

		public DataSet SendEmail(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_SendEmail " + PrepareParameters(Parameters));
		}

		/// <summary>
		/// Builds a support message from the cached login row and sends it through the parameter
		/// overload. The optional columns EmailAddress, SupportToEmail and Phone become empty when
		/// absent, while FirstName, LastName and UserSys must exist. The message goes to
		/// SupportToEmail and is sent from the user's own address.
		/// </summary>
		public void SendEmail(string type, string msg, string ExtraData)
		{
			if (CachedLoginCheck == null) {
				throw new Exception("You must login first to the Database.");
			}
			if (msg.Trim() == "") {
				throw new Exception("Cannot send empty message.");
			}

			List<Item> p;
			string strSub = type;

			string Platform;
			
			// The label is "Internet: " when the server name contains either marker, compared
			// case-insensitively, and "Intranet: " otherwise.
			if (daSettings.EBServer.ToLower().Contains("Sytaria".ToLower()) || daSettings.EBServer.ToLower().Contains("www.vendor-portal.example".ToLower())) {
				Platform = "Internet: ";
			} else {
				Platform = "Intranet: ";
			}
			Platform += "EIOBoard Punch " + Global.Version;

			var org = Convert.ToString(CachedLoginCheck.Tables[0].Rows[0]["FirstName"]) + " " +
				Convert.ToString(CachedLoginCheck.Tables[0].Rows[0]["LastName"]);
			var empemail = CachedLoginCheck.Tables[0].Columns.IndexOf("EmailAddress") == -1 ? "" : CachedLoginCheck.Tables[0].Rows[0]["EmailAddress"].ToString();
			var mycompemail = CachedLoginCheck.Tables[0].Columns.IndexOf("SupportToEmail") == -1 ? "" : CachedLoginCheck.Tables[0].Rows[0]["SupportToEmail"].ToString();

			// The subject is the caller's type text followed directly by a fixed suffix, with no
			// separator added.
			strSub += "EIOBoard Help Desk Notification";
			string str1 = "\r\n\r\n";
			string str2 = "Name - " + org + 
					"\r\nCompany - Sytaria" +
					"\r\nVersion - " + Platform + 
					"\r\nInterface - ActiveDirectory" + 
					"\r\nE-Mail Address - " + empemail + 
					"\r\nPhone Number - " + (CachedLoginCheck.Tables[0].Columns.IndexOf("Phone") == -1 ? "" : CachedLoginCheck.Tables[0].Rows[0]["Phone"].ToString()) +
					"\r\n\r\nHas submitted a help desk request with the following information:\r\n\r\n" + msg;
			// ExtraData is appended after a blank line only when it is non-empty.
			if (ExtraData != null && ExtraData.Length > 0) {
				str2 += "\r\n\r\n" + ExtraData;
			}

			p = new List<Item>();
			p.Add(new Item("EmailAddress", mycompemail));
			p.Add(new Item("Subject", strSub));
			p.Add(new Item("EmailBody", str1 + str2));
			p.Add(new Item("FromName", org));
			p.Add(new Item("FromAddress", empemail));
			p.Add(new Item("BCCAddress", null));
			p.Add(new Item("CCAddress", null));
			p.Add(new Item("ToName", "Sytaria Support"));
			p.Add(new Item("UserSys", CachedLoginCheck.Tables[0].Rows[0]["UserSys"]));

			SendEmail(p);
		}

		public DataSet SetStatus(List<Item> Parameters)
		{
			return ws.LoadSQLFromWeb("Exec dbo.eb_SetStatus " + PrepareParameters(Parameters));
		}
		
		/// <summary>
		/// Builds parameters from the login row and adds UserSys and ContactSys only when those
		/// columns exist.
		/// </summary>
		public DataSet GetAvailableStatuses()
		{
			List<Item> p = new List<Item>();
			p.Add(new Item("OrganizationSys", this.loginCheckData.Tables[0].Rows[0]["OrganizationSys"]));
			if (this.loginCheckData.Tables[0].Columns.IndexOf("UserSys") >= 0) {
				p.Add(new Item("UserSys", this.loginCheckData.Tables[0].Rows[0]["UserSys"]));
			}
			if (this.loginCheckData.Tables[0].Columns.IndexOf("ContactSys") >= 0) {
				p.Add(new Item("ContactSys", this.loginCheckData.Tables[0].Rows[0]["ContactSys"]));
			}
			return GetAvailableStatuses(p);
		}
		
		/// <summary>
		/// Returns the cached DataSet whenever the flag is set, even if the parameters differ from
		/// the ones that filled it; a failed load clears the cache before rethrowing as PException.
		/// </summary>
		public DataSet GetAvailableStatuses(List<Item> Parameters)
		{
			try {
				if (availableStatusIsAvailable == false) {
					availableStatuses = ws.LoadSQLFromWeb("Exec dbo.eb_GetAvailableStatuses " + PrepareParameters(Parameters));
					availableStatusIsAvailable = true;
				}
				return availableStatuses;
			} catch (Exception exp) {
				availableStatuses = null;
				availableStatusIsAvailable = false;
				throw new PException(exp.Message, exp);
			}
		}
		
		/// <summary>
		/// Filters by the logged-in organization only.
		/// </summary>
		public DataSet GetGroups()
		{
			List<Item> p = new List<Item>();
			p.Add(new Item("OrganizationSys", this.loginCheckData.Tables[0].Rows[0]["OrganizationSys"]));
			return GetGroups(p);
		}
		
		/// <summary>
		/// Cached the same way as the statuses: the parameters matter only on the first load after
		/// the flag is cleared.
		/// </summary>
		public DataSet GetGroups(List<Item> Parameters)
		{
			try {
				if (groupsIsAvailable == false) {
					groups = ws.LoadSQLFromWeb("Exec dbo.eb_GetOrganizationGroups " + PrepareParameters(Parameters));
					groupsIsAvailable = true;
				}
				return groups;
			} catch (Exception exp) {
				groups = null;
				groupsIsAvailable = false;
				throw new PException(exp.Message, exp);
			}
		}
		
		/// <summary>
		/// Not cached: each call queries again and replaces IotDevices. With an organization, it
		/// selects that organization's rows whose CurrentValue is 1, with quotes in the id doubled;
		/// with an empty organization, the WHERE clause is dropped and every row is returned. A
		/// failure clears the stored list and rethrows as PException.
		/// </summary>
		public DataSet GetIotDevices()
		{
			try {
				string iOTQuery = "";
				var Organization = new Item(this.loginCheckData.Tables[0].Rows[0]["OrganizationSys"]);
				if (Organization.Value == null || Convert.ToString(Organization.Value) == "") {
					iOTQuery = "";
				}
				else {
					iOTQuery = " WHERE OrganizationSys = '" + Convert.ToString(Organization.Value).Replace("'", "''") + "' AND CurrentValue = 1 ";
				}
				IotDevices = ws.LoadSQLFromWeb("SELECT * FROM IOTDevices " + iOTQuery);
				return IotDevices;
			} catch (Exception exp) {
				IotDevices = null;
				throw new PException(exp.Message, exp);
			}
		}
		
		/// <summary>
		/// Needs a login, because the organization and the creating user come from the cached login
		/// row.
		/// </summary>
		public void InsertUpdateIOTDevice(int iOTDeviceSys, string iOTDeviceName, string ipAddress, string port, int currentValue)
		{
			List<Item> p = new List<Item>();
			p.Add(new Item("IOTDeviceSys", iOTDeviceSys));
			p.Add(new Item("IOTDeviceName", iOTDeviceName));
			p.Add(new Item("IPAddress", ipAddress));
			p.Add(new Item("Port", port));
			p.Add(new Item("CurrentValue", currentValue));


			p.Add(new Item("OrganizationSys", this.loginCheckData.Tables[0].Rows[0]["OrganizationSys"]));
			p.Add(new Item("CreatedByUserSys", AdminUserSys));

			ws.LoadSQLFromWeb("Exec eb_InsertUpdateIOTDevices " + PrepareParameters(p));
		}
		
		/// <summary>
		/// UserType 3 runs the patient procedure and every other value runs the guest one. Both
		/// calls are asynchronous, so their results arrive only through DataAsyncCompleted.
		/// </summary>
		public void GuestLogin(int UserType, string Action, int OrganizationSys, int UserSys, int ContactSys)
		{
			List<Item> p = new List<Item>();
			p.Add(new Item("Action", Action));
			p.Add(new Item("OrganizationSys", OrganizationSys));
			p.Add(new Item("UserSys", UserSys));
			p.Add(new Item("ContactSys", ContactSys));
			if (UserType == 3)
			{
				ws.LoadSQLFromWebAsync("EXEC eb_PatientLogin	" + PrepareParameters(p));
			}
			else {
				ws.LoadSQLFromWebAsync("EXEC eb_GuestLogin	" + PrepareParameters(p));
			}
		}
		
		/// <summary>
		/// Uses the same routing as the other overload, with parameters built by the caller.
		/// </summary>
		public void GuestLogin(int UserType, List<Item> Parameters)
		{
			if (UserType == 3)
			{
				ws.LoadSQLFromWebAsync("EXEC eb_PatientLogin	" + PrepareParameters(Parameters));
			}
			else {
				ws.LoadSQLFromWebAsync("EXEC eb_GuestLogin	" + PrepareParameters(Parameters));
			}
		}

		public int InStatusSys
		{
			get {
				return this.inStatusSys;
			}
		}
		
		public int OutStatusSys
		{
			get {
				return this.outStatusSys;
			}
		}
		
		public int UnavailableStatusSys
		{
			get {
				return this.unavailableStatusSys;
			}
		}

		public static string PrepareParameters(List<Item> parameters)
		{
			if (parameters == null) {
				return "";
			}

			string parameterText = "";

			foreach (Item x in parameters) {
				if (x == null) {
					throw new ProgramException("Invalid database parameters.");
				}

				string v;
				try {
					if (x.Value == null || Convert.ToString(x.Value) == "") {
						v = "";
					}
					else {
						v = "@" + Convert.ToString(x.Value) + "= ";
					}

					if (x.Tag == null || x.Tag is DBNull) {
						v += "NULL";
					}
					else if (x.Tag is Char || x.Tag is String) {
						string y = Convert.ToString(x.Tag).Replace("'", "''");
						v += "'" + y + "'";
					}
					else if (x.Tag is DateTime) {
						v += "'" + Convert.ToDateTime(x.Tag).ToString("yyyy-MM-dd HH:mm:ss") + "'";
					}
					else if (x.Tag is Boolean) {
						v += ((Boolean)x.Tag ? '1' : '0').ToString();
					}
					else {
						v += Convert.ToString(x.Tag);
					}
					
				}
				catch (Exception exp) {
					throw new Exception("Invalid database parameters.", exp);
				}

				parameterText += (parameterText == "" ? v : ", " + v);
			}

			return parameterText;
		}
		
		/// <summary>
		/// Reads a column from the first row of the first table and returns DefaultValue when the
		/// set, table, row or column is missing or the cell is null or DBNull.
		/// </summary>
		public static object GetValue(DataSet ds, string ColumnName, object DefaultValue)
		{
			if (ds == null || ds.Tables.Count == 0) {
				return DefaultValue;
			}

			return GetValue(ds.Tables[0], ColumnName, DefaultValue);
		}

		public static object GetValue(DataTable dt, string ColumnName, object DefaultValue)
		{
			if (dt == null || dt.Rows.Count == 0) {
				return DefaultValue;
			}

			return GetValue(dt.Rows[0], ColumnName, DefaultValue);
		}

		public static object GetValue(DataRow dr, string ColumnName, object DefaultValue)
		{
			if (dr == null || ColumnName == null) {
				return DefaultValue;
			}

			int i = dr.Table.Columns.IndexOf(ColumnName);
			if (i < 0) {
				return DefaultValue;
			}

			object o = dr[i];
			if (o == null || o == DBNull.Value) {
				return DefaultValue;
			}
			return o;
		}
        
		/// <summary>
		/// A negative index yields the default, but an index past the last column is passed
		/// straight to the row indexer.
		/// </summary>
		public static object GetValue(DataSet ds, int ColumnIndex, object DefaultValue)
		{
			if (ds == null || ds.Tables.Count == 0) {
				return DefaultValue;
			}
            
			return GetValue(ds.Tables[0], ColumnIndex, DefaultValue);
		}
        
		public static object GetValue(DataTable dt, int ColumnIndex, object DefaultValue)
		{
			if (dt == null || dt.Rows.Count == 0) {
				return DefaultValue;
			}
            
			return GetValue(dt.Rows[0], ColumnIndex, DefaultValue);
		}

		public static object GetValue(DataRow dr, int ColumnIndex, object DefaultValue)
		{
			if (dr == null || ColumnIndex < 0) {
				return DefaultValue;
			}
            
			object o = dr[ColumnIndex];
			if (o == null || o == DBNull.Value) {
				return DefaultValue;
			}
			return o;
		}

		/// <summary>
		/// Before a successful login this falls back to the client offset, which makes DateOffset a
		/// no-op.
		/// </summary>
		public TimeSpan ServerTimeZoneOffset
		{
			get
			{
				if (serverTimeZoneOffset == null) {
					return this.ClientTimeZoneOffset;
				}
					
				return serverTimeZoneOffset.Value;
			}
		}

		/// <summary>
		/// Reads the Windows time-zone bias in minutes; when the call reports daylight time the
		/// daylight bias is added, e.g. 300 + -60 = 240 minutes, and otherwise the plain bias is
		/// used.
		/// </summary>
		public TimeSpan ClientTimeZoneOffset
		{
			get {
				TimeZoneInformation timezone = default(TimeZoneInformation);
				
				var i = Kernel32.GetTimeZoneInformation(ref timezone);
				if (i == 2) { // Daylight Time
					return new TimeSpan(0, timezone.bias + timezone.daylightBias, 0);
				}
				return new TimeSpan(0, timezone.bias, 0);
			}
		}
		
		/// <summary>
		/// Shifts by the difference of the two offsets: with a server offset of 300 minutes and a
		/// client offset of 240, the forward direction adds 60 minutes and Inverse subtracts them.
		/// Building a new DateTime from ticks does not carry over the input's Kind.
		/// </summary>
		public DateTime DateOffset(DateTime dt, bool Inverse)
		{
			DateTime ndt = new DateTime(dt.Ticks);
			if (Inverse) {
				ndt = ndt.Add(ClientTimeZoneOffset - ServerTimeZoneOffset);
			}
			else {
				ndt = ndt.Add(ServerTimeZoneOffset - ClientTimeZoneOffset);
			}
			return ndt;
		}

		/// <summary>
		/// Null and DBNull are returned unchanged, non-string values come back as a shifted
		/// DateTime, and strings come back as shifted strings. A string holding only a time is
		/// detected by a time separator and a length no longer than the current short time text; it
		/// is dated today, shifted and returned as a short time. If parsing fails twice, an empty
		/// string is returned instead of throwing.
		/// </summary>
		public object DateOffsetObj(object dt, bool Inverse)
		{
			if (dt == null || dt is DBNull) {
				return dt;
			}
			if (dt is String) {
				string s = Convert.ToString(dt);
				if (s.Length == 0) {
					return s;
				}
				DateTime ndt;
				bool isTimeOnly;
				if (s.Contains(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator) && s.Length <= DateTime.Now.ToShortTimeString().Length) {
					isTimeOnly = true;
					s = DateTime.Now.ToShortDateString() + " " + s;
				}
				else {
					isTimeOnly = false;
				}
				
				try {
					// Text of 25 or more characters in a form such as yyyy-MM-ddTHH:mm:ss+hh:mm
					// keeps only its first 19 characters, with T turned into a space, so the zone
					// suffix is dropped before parsing.
					if (s.Contains("T") && s.Length >= 25) {
						s = s.Substring(0, 19);
						s = s.Replace('T', ' ');
					}
					ndt = DateOffset(Convert.ToDateTime(s), Inverse);
				}
				catch (Exception exp) {
					System.Diagnostics.Trace.WriteLine("[Partially Handled Exception]: " + AdvMessageBox.PrintExceptionRec(exp));
					
					try {
						// The second attempt parses the text after CorrectingDateTime has adjusted
						// it.
						s = CorrectingDateTime(s);
						System.Diagnostics.Trace.WriteLine("[Parsing DateTime plan B]: " + s);
						ndt = DateOffset(Convert.ToDateTime(s), Inverse);
					}
					catch (Exception exp2) {
						System.Diagnostics.Trace.WriteLine("[Partially Handled Exception]: " + AdvMessageBox.PrintExceptionRec(exp2));
						s = "";
						System.Diagnostics.Trace.WriteLine("[Parsing DateTime plan C]: " + s);
						return s;
					}
				}
				
				if (isTimeOnly) {
					return ndt.ToShortTimeString();
				}
				else {
					return ndt.ToString();
				}
			}
			return DateOffset(Convert.ToDateTime(dt), Inverse);
		}
		
		/// <summary>
		/// Splits on space, slashes, colon and hyphen; exactly four pieces, as in "1/2 10:30", get
		/// ":00" appended, and any other count is returned unchanged.
		/// </summary>
		public static string CorrectingDateTime(string dt)
		{
			char[] sep = {' ', '/', '\\', ':', '-'};
			string[] ss = dt.Split(sep);
			if (ss.Length == 4) {
				return dt + ":00";
			}
			return dt;
		}

		/// <summary>
		/// Returns -2 when there is no set or table, -1 when the column is absent, and otherwise
		/// the index; a null or empty name throws. The properties below treat any negative result
		/// as null.
		/// </summary>
		public static int GetColumnIndex(DataSet ds, string col)
		{
			if (col == null || col.Length == 0) {
				throw new NullReferenceException("Invalid DataSet Column Name.");
			}

			if (ds == null || ds.Tables.Count == 0) {
				return -2;
			}

			int i = ds.Tables[0].Columns.IndexOf(col);
			if (i < 0) {
				return -1;
			}
			return i;
		}

		/// <summary>
		/// Each of these properties returns null when the set or column is missing, but reads the
		/// first row without checking that it exists; the flag properties map any positive integer
		/// to true.
		/// </summary>
		public int? SessionSys
		{
			get
			{
				int index = GetColumnIndex(this.Session, "SessionSys");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToInt32(Session.Tables[0].Rows[0][index]);
			}
		}
		
		public int? UserSys
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "UserSys");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToInt32(CachedLoginCheck.Tables[0].Rows[0][index]);
			}
		}

		public int? OrganizationSys
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "OrganizationSys");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToInt32(CachedLoginCheck.Tables[0].Rows[0][index]);
			}
		}
		
		public int? PrimaryOrganizationSys
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "PrimaryOrganizationSys");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToInt32(CachedLoginCheck.Tables[0].Rows[0][index]);
			}
		}

		public bool? Intranet
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "Intranet");
				if (index < 0) {
					return null;
				}
				
				return (Convert.ToInt32(CachedLoginCheck.Tables[0].Rows[0][index]) > 0);
			}
		}
		
		public int? TimeZoneOffset
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "TimeZoneOffset");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToInt32(CachedLoginCheck.Tables[0].Rows[0][index]);
			}
		}

		public string UserName
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "UserName");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToString(CachedLoginCheck.Tables[0].Rows[0][index]);
			}
		}
		
		public string OrgName
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "OrgName");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToString(CachedLoginCheck.Tables[0].Rows[0][index]);
			}
		}

		public string EmailAddress
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "EmailAddress");
				if (index < 0) {
					return null;
				}
				
				return Convert.ToString(CachedLoginCheck.Tables[0].Rows[0][index]);
			}
		}

		public bool? AllowReceptionistCommentEdit
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "AllowReceptionistCommentEdit");
				if (index < 0) {
					return null;
				}

				return (Convert.ToInt32(CachedLoginCheck.Tables[0].Rows[0][index]) > 0);
			}
		}
		
		public bool? ChatDisabled
		{
			get {
				int index = GetColumnIndex(this.CachedLoginCheck, "ChatDisabled");
				if (index < 0) {
					return null;
				}

				return (Convert.ToInt32(CachedLoginCheck.Tables[0].Rows[0][index]) > 0);
			}
		}
		
	#region DAStandAlone //
		/// <summary>
		/// Each adapter is created on first access with its own SQLite connection and reused
		/// afterwards.
		/// </summary>
		public VersionTableAdapter VersionTA
		{
			get {
				if (versionTA == null) {
					versionTA = new VersionTableAdapter();
					versionTA.Connection = new Mono.Data.Sqlite.SqliteConnection(LocalDatabaseConnection);
				}
				return versionTA;
			}
		}
		public LogHeaderTableAdapter LogHeaderTA
		{
			get {
				if (logHeaderTA == null) {
					logHeaderTA = new LogHeaderTableAdapter();
					logHeaderTA.Connection = new Mono.Data.Sqlite.SqliteConnection(LocalDatabaseConnection);
				}
				return logHeaderTA;
			}
		}
		public LogLineTableAdapter LogLineTA
		{
			get {
				if (logLineTA == null) {
					logLineTA = new LogLineTableAdapter();
					logLineTA.Connection = new Mono.Data.Sqlite.SqliteConnection(LocalDatabaseConnection);
				}
				return logLineTA;
			}
		}
		
		/// <summary>
		/// Both checks compare against the version read once at the start, so a file recorded below
		/// 1.0.1 gets both steps in order and ends at 1.0.2. An empty Version table skips all
		/// upgrades. Each step alters LogLine and then records the new version.
		/// </summary>
		public void UpgradeLocalDB()
		{
			EBPunchDataSet.VersionDataTable vers = VersionTA.GetData();
			
			if (vers.Count == 0) {
				return;
			}
			if (new PVersion(vers[0].Version) < PVersion.Create("1.0.1")) {
				using (Mono.Data.Sqlite.SqliteConnection cn = new Mono.Data.Sqlite.SqliteConnection(LocalDatabaseConnection)) {
					cn.Open();
					Mono.Data.Sqlite.SqliteCommand cmnd = new Mono.Data.Sqlite.SqliteCommand("ALTER TABLE LogLine ADD COLUMN ComData Memo", cn);
					cmnd.ExecuteNonQuery();
					cn.Close();
				}
				VersionTA.UpdateVersion("1.0.1");
			}
			if (new PVersion(vers[0].Version) < PVersion.Create("1.0.2")) {
				using (Mono.Data.Sqlite.SqliteConnection cn = new Mono.Data.Sqlite.SqliteConnection(LocalDatabaseConnection)) {
					cn.Open();
					Mono.Data.Sqlite.SqliteCommand cmnd = new Mono.Data.Sqlite.SqliteCommand("ALTER TABLE LogLine ADD COLUMN [Returning] DateTime", cn);
					cmnd.ExecuteNonQuery();
					cn.Close();
				}
				VersionTA.UpdateVersion("1.0.2");
			}
		}
		
		/// <summary>
		/// Exceptions from Logout are swallowed so that the three local adapters are still
		/// disposed.
		/// </summary>
		public void Dispose()
		{
			// The session is closed here: under Mono a web call from the finalizer at exit never
			// returns.
			try {
				Logout();
			}
			catch{}
			if (VersionTA != null) {
				VersionTA.Dispose();
			}
			if (LogHeaderTA != null) {
				LogHeaderTA.Dispose();
			}
			if (LogLineTA != null) {
				LogLineTA.Dispose();
			}
		}
		#endregion DAStandAlone //
	}
}
