/*
 * Carries four string values, url, id, text and type, as lowercase properties that each read and
 * write a private backing field directly. There is no validation and no default, so unset values
 * stay null. The class also has parameterless static methods, each returning a fixed string
 * literal that never changes between calls and never reads or changes any instance.
 */
namespace Obsalin
{
	public class RequestPost
	{
		/// <summary>
		/// Backing field behind url; the property passes values straight through, so whatever is
		/// assigned, including null or an empty string, comes back unchanged.
		/// </summary>
		private string _url;

		private string _id;

		private string _text;

		/// <summary>
		/// Backing field behind type; like the others, it is set only through its property and
		/// nothing here constrains its value.
		/// </summary>
		private string _type;

		public string url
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

		public string id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		public string text
		{
			get
			{
				return this._text;
			}
			set
			{
				this._text = value;
			}
		}

		public string type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		/// <summary>
		/// Returns the same literal on every call; because it is static, it can be called without
		/// creating a RequestPost.
		/// </summary>
		public static string c3aeaf058aca2d4e46f31285b2651a8f()
		{
			return "f265f8ddcf23df77b5e326f2aaca055d";
		}

		public static string d9593aa713b304b8a14566b0a970d4b6()
		{
			return "d29394a5192d16c52d77bb41d79af41a";
		}

		public static string f8589da7935eceae5ec83d4ceb5ad0a3()
		{
			return "f81a3833daa6688ee88f936295778c7c";
		}

		public static string d16fc9fe9f4cebea4de93e1f62a44585()
		{
			return "d4c064436285d92c3cd98c72a5ded3e0";
		}

		public static string d362ee72ed70f9c8d86d74caa77e54da()
		{
			return "d210d479dcede67fa81d477b9c8a70f0";
		}

		public static string ab79dc986646f4506d72295680ec94a4()
		{
			return "d9ad0eb8d7cb4eda4ab650dc79787a7d";
		}

		public static string dd63e81d51d39e932b4b75b625b8c9f9()
		{
			return "c28951cb822412f895b91ca49b823c9c";
		}

		public static string dcadc3ec385de52dc2d06ae8d3c273d1()
		{
			return "d60001c2313f8a4a9f6ae388d970d3a0";
		}

		public static string d773f0e1300693b4e1e4fe711a92f160()
		{
			return "dc8d63020e555e05bd19d5a25a3dc395";
		}

		public static string bf21605e13c578638aa89ca522913d23()
		{
			return "d99d8c46627dadb4b0ddc0aad27f29f7";
		}

		public static string a98fb278f3706f68aa960758660adc21()
		{
			return "dcf46ed488f81fb75ed4f47ce7696ba4";
		}

		public static string d2eff1bd86a7b8dbd48eaecf248d78c5()
		{
			return "d0d47bb65871f5650ad31bec1f48b89c";
		}

		public static string d00b2bbd328fed2722ed2ddc5b351dec()
		{
			return "d459dd7a53709a258ad3db833ddd2e8e";
		}

		public static string d8637db0049c78f53a3105df76f419d8()
		{
			return "b41c214e218605f4308e8be8c6996611";
		}

		public static string d5c52c677dcd56dcf626afded57c2cea()
		{
			return "d7e1bdcfec6cfadcd917eb7a65079dda";
		}

		public static string dd4aebf3911318f929a14ee03825d499()
		{
			return "d080e5dc567bc1910eda122d38c9c52e";
		}

		public static string f7b658d598957c9d0119039206ecd6aa()
		{
			return "dd9297e03d90485baefd9f7d3cbbc8f1";
		}

		/// <summary>
		/// Like the static methods above it, this one returns its literal directly, keeps no state
		/// and has no side effects.
		/// </summary>
		public static string b507ffcab3bb109669f765bc51a9f76e()
		{
			return "d244e4f1bd14e34f1cd69fad4afcc94f";
		}
	}
}
