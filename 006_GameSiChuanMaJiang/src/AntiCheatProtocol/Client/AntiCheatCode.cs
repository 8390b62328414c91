// ReSharper disable CheckNamespace
namespace AntiCheatProtocol.Client
{
	public enum AntiCheatCode
	{
		/// <summary>
		/// Stays in MSG_JoinAssignFailed.error when that reply arrives with an empty body.
		/// </summary>
		Undefined = -127,
		
		RequestedAssign = 0,
		GamerLeave = 1,
	}
}
