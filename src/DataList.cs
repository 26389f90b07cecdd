/*
 * Holds a name, a URL and a location as three separate string properties. Each is a plain get/set
 * over its own backing field with no validation, so any of them can be null or empty. The class
 * also has parameterless static methods that read no instance state and each return a fixed string
 * literal, giving the same value on every call.
 */
namespace Obsalin
{
	public class DataList
	{
		/// <summary>
		/// Backing field for Name; it stays null until the setter runs, because no constructor
		/// assigns it.
		/// </summary>
		private string _name;

		/// <summary>
		/// Backing field for Url; whatever is assigned, including null or an empty string, is
		/// returned unchanged by the getter.
		/// </summary>
		private string _url;

		private string _location;

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		public string Url
		{
			get
			{
				return this._url;
			}
			set
			{
				this._url = value;
			}
		}

		public string Location
		{
			get
			{
				return this._location;
			}
			set
			{
				this._location = value;
			}
		}

		/// <summary>
		/// Returns a constant literal on every call; the result does not depend on the Name, Url or
		/// Location of any instance.
		/// </summary>
		public static string c5bd3d80245fd6ace035c322bee0db85()
		{
			return "d1d5e0fdd7cabefc4f5edbd0369d2d74";
		}

		public static string e92a2b1039c5193c85803a36b6202fa9()
		{
			return "dea353ca4ba0355ff39d565e5eecdf36";
		}

		public static string d843db102dd13ee3cc73304be2d00371()
		{
			return "da2c0af1826c8a447db33ae4a06a05d6";
		}

		public static string d038025f7cd52639d0ab8e32b8ffddd3()
		{
			return "dfb1ffd7dcf541c1c34d88170a7a0cde";
		}

		public static string ece4494219b351a47702a5ecc076769d()
		{
			return "d54df7e55c9d79a495eed1eafff7db48";
		}

		public static string d523bf333a722665090ae3bc543dd7ee()
		{
			return "abd83b8357b440f860a5f57dc897e660";
		}

		public static string dc69cdc0fd3ddda68ef611852fb6dbef()
		{
			return "ddcf88d7bb1f9c7f731c8cfa2438f8b8";
		}

		public static string d1fee32aed7548da30e7d42fb8bd74fe()
		{
			return "dfd399e7cd648c7d610376320e4c79b1";
		}

		public static string dd1f13b80f66bfddf65ec6839c169ab6()
		{
			return "df84f38cf8c32313dc7da470e7f199f5";
		}

		public static string d76473939cb8130ddbae8f108764303c()
		{
			return "c2e7e898c3b8620e25e64d6219dfb51d";
		}

		public static string cd2b693edf864a80469d399eb9184d72()
		{
			return "d29c33a2a69994acc558f7268bf04e1c";
		}

		public static string ab73719ae870a1a9cba5daf7c89f9041()
		{
			return "d6cb71f6024a722391d6302f070fea90";
		}

		public static string dbdd2d134a733977b67a312c645bb684()
		{
			return "d079f0b79c4a27235a3b63e5b5dde477";
		}

		/// <summary>
		/// Like the static methods above it, this one returns its literal directly and has no side
		/// effects.
		/// </summary>
		public static string b60d2aec9941fd15ecd41cbe23b5af34()
		{
			return "d0a5839acd2ab844eb243ddfd8f9e402";
		}
	}
}
