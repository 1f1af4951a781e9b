/*
 * Declares COM interop interfaces and enums for reading and changing firewall settings; nothing
 * here creates an object, so a caller must obtain a COM instance and cast it to one of these
 * interfaces. Two chains are laid out: INetFwMgr.LocalPolicy leads to INetFwPolicy, then
 * CurrentProfile to INetFwProfile, whose AuthorizedApplications and IcmpSettings expose
 * per-application entries and ICMP switches; INetFwPolicy2.Rules leads to INetFwRules, which adds
 * or removes INetFwRule objects. Each interface is dual, so calls through it use the native vtable
 * in member declaration order. Inserting, removing or reordering a member shifts every later slot
 * and makes calls land on the wrong native method.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeMex
{
	/// <summary>
	/// Backed by uint so failure codes with the high bit set, such as 0x80070005, fit without
	/// casts. S_FALSE is a success code, not a failure.
	/// </summary>
	public enum HRESULT : uint
	{
		S_OK = 0,
		S_FALSE = 1,
		/// <summary>
		/// COMException.ErrorCode is a signed int, so compare it against these values after a cast,
		/// as in (uint)ex.ErrorCode == (uint)HRESULT.E_ACCESSDENIED; without the cast the high-bit
		/// codes never match.
		/// </summary>
		E_NOINTERFACE = 0x80004002,
		E_ACCESSDENIED = 0x80070005
	}

	/// <summary>
	/// Collection of per-application entries reached through INetFwProfile.AuthorizedApplications.
	/// Both Remove and Item identify an entry by its image file name string rather than by an
	/// index. Add takes a whole INetFwAuthorizedApplication object, which the caller must fill in
	/// first.
	/// </summary>
	[ComImport, Guid("644EFD52-CCF9-486C-97A2-39F352570B30"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwAuthorizedApplications : System.Collections.IEnumerable
	{
		[DispId(1)]
		int Count { [DispId(1)] get; }
		[DispId(2)]
		void Add([In] INetFwAuthorizedApplication app);
		[DispId(3)]
		void Remove([In] string imageFileName);
		[DispId(4)]
		INetFwAuthorizedApplication Item([In] string imageFileName);
	}

	/// <summary>
	/// One per-application entry. IpVersion and Scope are typed as the enums below, so their values
	/// cross to the native side as those enums' ints.
	/// </summary>
	[ComImport, Guid("B5E64FFA-C2C5-444E-A301-FB5E00018050"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwAuthorizedApplication
	{
		[DispId(1)]
		string Name { [DispId(1)] get; [DispId(1)] set; }
		[DispId(2)]
		string ProcessImageFileName { [DispId(2)] get; [DispId(2)] set; }
		[DispId(3)]
		NET_FW_IP_VERSION_ IpVersion { [DispId(3)] get; [DispId(3)] set; }
		[DispId(4)]
		NET_FW_SCOPE_ Scope { [DispId(4)] get; [DispId(4)] set; }
		[DispId(5)]
		string RemoteAddresses { [DispId(5)] get; [DispId(5)] set; }
		[DispId(6)]
		bool Enabled { [DispId(6)] get; [DispId(6)] set; }
	}

	/// <summary>
	/// Ten independent ICMP switches, reached through INetFwProfile.IcmpSettings. Each getter and
	/// setter takes its own vtable slot in the order shown.
	/// </summary>
	[ComImport, Guid("A6207B2E-7CDD-426A-951E-5E1CBC5AFEAD"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwIcmpSettings
	{
		[DispId(1)]
		bool AllowOutboundDestinationUnreachable { [DispId(1)] get; [DispId(1)] set; }
		[DispId(2)]
		bool AllowRedirect { [DispId(2)] get; [DispId(2)] set; }
		[DispId(3)]
		bool AllowInboundEchoRequest { [DispId(3)] get; [DispId(3)] set; }
		[DispId(4)]
		bool AllowOutboundTimeExceeded { [DispId(4)] get; [DispId(4)] set; }
		[DispId(5)]
		bool AllowOutboundParameterProblem { [DispId(5)] get; [DispId(5)] set; }
		[DispId(6)]
		bool AllowOutboundSourceQuench { [DispId(6)] get; [DispId(6)] set; }
		[DispId(7)]
		bool AllowInboundRouterRequest { [DispId(7)] get; [DispId(7)] set; }
		[DispId(8)]
		bool AllowInboundTimestampRequest { [DispId(8)] get; [DispId(8)] set; }
		[DispId(9)]
		bool AllowInboundMaskRequest { [DispId(9)] get; [DispId(9)] set; }
		[DispId(10)]
		bool AllowOutboundPacketTooBig { [DispId(10)] get; [DispId(10)] set; }
	}

	/// <summary>
	/// These enum values travel to the native side as plain ints, so the numbers must stay as
	/// written. Each MAX member is one past the last real value: Block 0 and Allow 1 give MAX 2.
	/// </summary>
	public enum NET_FW_ACTION_
	{
		NET_FW_ACTION_BLOCK = 0,
		NET_FW_ACTION_ALLOW = 1,
		NET_FW_ACTION_MAX = 2
	}

	public enum NET_FW_IP_VERSION_
	{
		NET_FW_IP_VERSION_V4 = 0,
		NET_FW_IP_VERSION_V6 = 1,
		NET_FW_IP_VERSION_ANY = 2,
		NET_FW_IP_VERSION_MAX = 3
	}

	public enum NET_FW_SCOPE_
	{
		NET_FW_SCOPE_ALL = 0,
		NET_FW_SCOPE_LOCAL_SUBNET = 1,
		NET_FW_SCOPE_CUSTOM = 2,
		NET_FW_SCOPE_MAX = 3
	}

	/// <summary>
	/// Direction starts at 1 and has no zero member, so default(NET_FW_RULE_DIRECTION_), which is
	/// 0, names no direction; set Direction explicitly on a new rule.
	/// </summary>
	public enum NET_FW_RULE_DIRECTION_
	{
		NET_FW_RULE_DIR_IN = 1,
		NET_FW_RULE_DIR_OUT = 2,
		NET_FW_RULE_DIR_MAX = 3
	}

	/// <summary>
	/// Members up to Rules, the last one used. Properties that take a profile type are declared as
	/// their get_/put_ methods, each taking one vtable slot.
	/// </summary>
	[ComImport, Guid("98325047-C671-4174-8D81-DEFCD3F03186"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwPolicy2
	{
		[DispId(1)]
		int CurrentProfileTypes { [DispId(1)] get; }
		[DispId(2)]
		bool get_FirewallEnabled([In] int profileType);
		[DispId(2)]
		void set_FirewallEnabled([In] int profileType, [In] bool enabled);
		[DispId(3)]
		object get_ExcludedInterfaces([In] int profileType);
		[DispId(3)]
		void set_ExcludedInterfaces([In] int profileType, [In] object interfaces);
		[DispId(4)]
		bool get_BlockAllInboundTraffic([In] int profileType);
		[DispId(4)]
		void set_BlockAllInboundTraffic([In] int profileType, [In] bool block);
		[DispId(5)]
		bool get_NotificationsDisabled([In] int profileType);
		[DispId(5)]
		void set_NotificationsDisabled([In] int profileType, [In] bool disabled);
		[DispId(6)]
		bool get_UnicastResponsesToMulticastBroadcastDisabled([In] int profileType);
		[DispId(6)]
		void set_UnicastResponsesToMulticastBroadcastDisabled([In] int profileType, [In] bool disabled);
		/// <summary>
		/// Rules is the twelfth declared slot: the CurrentProfileTypes getter plus ten get_/set_
		/// methods come before it, so dropping any of those unused methods would make the Rules
		/// call reach a different native method.
		/// </summary>
		[DispId(7)]
		INetFwRules Rules { [DispId(7)] get; }
	}

	[ComImport, Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwRules : System.Collections.IEnumerable
	{
		[DispId(1)]
		int Count { [DispId(1)] get; }
		/// <summary>
		/// Add takes a filled-in rule object, while Remove takes only the rule's name string.
		/// </summary>
		[DispId(2)]
		void Add([In] INetFwRule rule);
		[DispId(3)]
		void Remove([In] string name);
	}

	/// <summary>
	/// A single rule. Ports, addresses and ICMP types are passed as strings, Protocol and Profiles
	/// as raw ints, and only Direction and Action are typed as the enums above.
	/// </summary>
	[ComImport, Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwRule
	{
		[DispId(1)]
		string Name { [DispId(1)] get; [DispId(1)] set; }
		[DispId(2)]
		string Description { [DispId(2)] get; [DispId(2)] set; }
		[DispId(3)]
		string ApplicationName { [DispId(3)] get; [DispId(3)] set; }
		[DispId(4)]
		string serviceName { [DispId(4)] get; [DispId(4)] set; }
		[DispId(5)]
		int Protocol { [DispId(5)] get; [DispId(5)] set; }
		[DispId(6)]
		string LocalPorts { [DispId(6)] get; [DispId(6)] set; }
		[DispId(7)]
		string RemotePorts { [DispId(7)] get; [DispId(7)] set; }
		[DispId(8)]
		string LocalAddresses { [DispId(8)] get; [DispId(8)] set; }
		[DispId(9)]
		string RemoteAddresses { [DispId(9)] get; [DispId(9)] set; }
		[DispId(10)]
		string IcmpTypesAndCodes { [DispId(10)] get; [DispId(10)] set; }
		[DispId(11)]
		NET_FW_RULE_DIRECTION_ Direction { [DispId(11)] get; [DispId(11)] set; }
		[DispId(12)]
		object Interfaces { [DispId(12)] get; [DispId(12)] set; }
		[DispId(13)]
		string InterfaceTypes { [DispId(13)] get; [DispId(13)] set; }
		[DispId(14)]
		bool Enabled { [DispId(14)] get; [DispId(14)] set; }
		[DispId(15)]
		string Grouping { [DispId(15)] get; [DispId(15)] set; }
		[DispId(16)]
		int Profiles { [DispId(16)] get; [DispId(16)] set; }
		[DispId(17)]
		bool EdgeTraversal { [DispId(17)] get; [DispId(17)] set; }
		[DispId(18)]
		NET_FW_ACTION_ Action { [DispId(18)] get; [DispId(18)] set; }
	}

	/// <summary>
	/// Entry point of the profile-based chain: LocalPolicy, then CurrentProfile, then the profile's
	/// settings.
	/// </summary>
	[ComImport, Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwMgr
	{
		[DispId(1)]
		INetFwPolicy LocalPolicy { [DispId(1)] get; }
	}

	[ComImport, Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwPolicy
	{
		[DispId(1)]
		INetFwProfile CurrentProfile { [DispId(1)] get; }
	}

	[ComImport, Guid("174A0DDA-E9F9-449D-993B-21AB667CA456"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
	interface INetFwProfile
	{
		[DispId(1)]
		int Type { [DispId(1)] get; }
		[DispId(2)]
		bool FirewallEnabled { [DispId(2)] get; [DispId(2)] set; }
		[DispId(3)]
		bool ExceptionsNotAllowed { [DispId(3)] get; [DispId(3)] set; }
		[DispId(4)]
		bool NotificationsDisabled { [DispId(4)] get; [DispId(4)] set; }
		[DispId(5)]
		bool UnicastResponsesToMulticastBroadcastDisabled { [DispId(5)] get; [DispId(5)] set; }
		/// <summary>
		/// RemoteAdminSettings, GloballyOpenPorts and Services are typed as object because no
		/// interface for them is declared here. They must stay in place even if unused, because
		/// they hold the vtable slots that put IcmpSettings and AuthorizedApplications in the right
		/// positions.
		/// </summary>
		[DispId(6)]
		object RemoteAdminSettings { [DispId(6)] get; }
		[DispId(7)]
		INetFwIcmpSettings IcmpSettings { [DispId(7)] get; }
		[DispId(8)]
		object GloballyOpenPorts { [DispId(8)] get; }
		[DispId(9)]
		object Services { [DispId(9)] get; }
		[DispId(10)]
		INetFwAuthorizedApplications AuthorizedApplications { [DispId(10)] get; }
	}
}
