namespace Obsalin
{
	public class ImmoVlanUser
	{
		public ImmoVlanUser data
		{
			get;
			set;
		}
	}
}
