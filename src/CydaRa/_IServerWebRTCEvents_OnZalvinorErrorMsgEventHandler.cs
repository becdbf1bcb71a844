/*
 * Delegate type for the server's COM error event: the function name and the message arrive as BSTR
 * strings, and the code arrives as a 32-bit int.
 */
using System.Runtime.InteropServices;

namespace CydaRa
{
	[Guid("b65253e0-b348-4a79-a5aa-102eceea5ab7")]
	public delegate void _IServerWebRTCEvents_OnZalvinorErrorMsgEventHandler([In, MarshalAs(UnmanagedType.BStr)] string FuncName, [In, MarshalAs(UnmanagedType.BStr)] string ErrorMsg, [In, MarshalAs(UnmanagedType.I4)] int ErrorCode);
}
