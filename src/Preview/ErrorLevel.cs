/*
 * Message severities from Debug up to Error, with Success implicitly numbered 4.
 */
namespace Babylon.Preview
{
	public enum ErrorLevel
	{
		Debug = 0,
		Message = 1,
		Warning = 2,
		Error = 3,
		Success
	}
}
