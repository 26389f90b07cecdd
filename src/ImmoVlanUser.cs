/*
 * Holds one ImmoVlanUserData record in its data property and has no logic.
 */
namespace Obsalin
{
	public class ImmoVlanUser
	{
		public ImmoVlanUserData data
		{
			get;
			set;
		}
	}
}
