/*
 * Resource file kinds, numbered as stored: resx is 0 and resw is 1.
 */
namespace Babylon.VSProject
{
	public enum VsResourceFileType
	{
		Resx = 0,
		Resw = 1
	}
}
