using System;
using System.Runtime.InteropServices;

namespace RaldeMex
{
	/// <summary>
	/// Backed by uint so failure codes with the high bit set, such as 0x80070005, fit without
	/// casts. FALSE is the success code S_FALSE, not a failure.
	/// </summary>
	public enum HRESULT : uint
	{
		S_OK = 0,
		FALSE = 1,
		E_NOINTERFACE = 0x80004002,
		E_ACCESSDENIED = 0x80070005
	}

	/// <summary>
	/// The GUID must match the Windows Firewall interface. Members must stay in this order because
	/// it fixes their vtable slots, and the DispIds must match for late-bound calls.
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
}
