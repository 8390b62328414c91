// ReSharper disable CheckNamespace
namespace ChallengeProtocol.Client
{
	/// <summary>
	/// Undefined (-127) lies outside the range of codes sent on the wire.
	/// </summary>
	public enum ChallengeCode
	{
		Undefined = -127,
		
		Success = 0,
		SystemError = 1,
	}
}
