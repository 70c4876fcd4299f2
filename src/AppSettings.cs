/*
 * Holds the program's configurable values as plain get/set properties, each backed by a private
 * field hidden from the debugger's variable view, so the debugger shows only the properties. The
 * constructor gives every property a default: three Min/Max integer pairs all set to 1 and 5,
 * empty credentials, a false save flag, a base site address, and three strings produced by
 * Module1.SERT from a literal and an integer. Nothing here reads, saves or validates the values,
 * so callers set and read them directly.
 */
namespace Obsalin
{
	public class AppSettings
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string phoneFormat;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string filterPhoneInitial;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string username;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string password;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool isSaveOnlyHasPhone;

		/// <summary>
		/// Lower bound of the list interval pair. As with the other two Min/Max pairs, nothing in
		/// this class keeps a Min at or below its Max partner, so any code that sets them must keep
		/// that order itself.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intervalListMin;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intervalListMax;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intervalNextPageMin;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intervalNextPageMax;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intervalDetailMin;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int intervalDetailMax;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string filterUrls;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string siteUrl;

		public string PhoneFormat
		{
			get
			{
				return phoneFormat;
			}
			set
			{
				phoneFormat = value;
			}
		}

		public string FilterPhoneInitial
		{
			get
			{
				return filterPhoneInitial;
			}
			set
			{
				filterPhoneInitial = value;
			}
		}

		public string Username
		{
			get
			{
				return username;
			}
			set
			{
				username = value;
			}
		}

		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return isSaveOnlyHasPhone;
			}
			set
			{
				isSaveOnlyHasPhone = value;
			}
		}

		public int IntervalListMin
		{
			get
			{
				return intervalListMin;
			}
			set
			{
				intervalListMin = value;
			}
		}

		public int IntervalListMax
		{
			get
			{
				return intervalListMax;
			}
			set
			{
				intervalListMax = value;
			}
		}

		public int IntervalNextPageMin
		{
			get
			{
				return intervalNextPageMin;
			}
			set
			{
				intervalNextPageMin = value;
			}
		}

		public int IntervalNextPageMax
		{
			get
			{
				return intervalNextPageMax;
			}
			set
			{
				intervalNextPageMax = value;
			}
		}

		public int IntervalDetailMin
		{
			get
			{
				return intervalDetailMin;
			}
			set
			{
				intervalDetailMin = value;
			}
		}

		public int IntervalDetailMax
		{
			get
			{
				return intervalDetailMax;
			}
			set
			{
				intervalDetailMax = value;
			}
		}

		public string FilterUrls
		{
			get
			{
				return filterUrls;
			}
			set
			{
				filterUrls = value;
			}
		}

		/// <summary>
		/// Base address of the listing site
		/// </summary>
		public string SiteUrl
		{
			get
			{
				return siteUrl;
			}
			set
			{
				siteUrl = value;
			}
		}

		/// <summary>
		/// Sets the defaults in one place. The three Min/Max pairs all start at 1 and 5, so until
		/// they are changed each pair spans the same range.
		/// </summary>
		public AppSettings()
		{
			// The phone format, the phone filter and the URL filter are not set from literals here
			// but from Module1.SERT applied to a string and an integer, so their actual values
			// only exist at run time.
			PhoneFormat = global::Module1.SERT("⒝⒦⒡Ⓖ⒭⒬ⓨ⒉Ⓔ⒩⒪ⓨ⒍⒥⒡Ⓔ⒩Ⓖ⒭Ⓕⓨⓠⓣ⓱⓿⓹ⓡ", 1429152968);
			FilterPhoneInitial = global::Module1.SERT("鲅鲊鲄", 2118687921);
			// The credentials default to empty strings rather than null, so code that reads them
			// can call string members without first checking for null.
			Username = "";
			Password = "";
			IsSaveOnlyHasPhone = false;
			IntervalListMin = 1;
			IntervalListMax = 5;
			IntervalNextPageMin = 1;
			IntervalNextPageMax = 5;
			IntervalDetailMin = 1;
			IntervalDetailMax = 5;
			FilterUrls = global::Module1.SERT("", 234187714);
			SiteUrl = "https://www.bayut.com";
		}
	}
}
