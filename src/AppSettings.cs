namespace Obsalin
{
	public class AppSettings
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string bo;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string bp;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string bq;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string br;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool bs;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int bt;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int bu;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int bv;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int bw;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int bx;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int bz;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string ca;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string cb;

		public string PhoneFormat
		{
			get
			{
				return bo;
			}
			set
			{
				bo = value;
			}
		}

		public string FilterPhoneInitial
		{
			get
			{
				return bp;
			}
			set
			{
				bp = value;
			}
		}

		public string Username
		{
			get
			{
				return bq;
			}
			set
			{
				bq = value;
			}
		}

		public string Password
		{
			get
			{
				return br;
			}
			set
			{
				br = value;
			}
		}

		public bool IsSaveOnlyHasPhone
		{
			get
			{
				return bs;
			}
			set
			{
				bs = value;
			}
		}

		public int IntervalListMin
		{
			get
			{
				return bt;
			}
			set
			{
				bt = value;
			}
		}

		public int IntervalListMax
		{
			get
			{
				return bu;
			}
			set
			{
				bu = value;
			}
		}

		public int IntervalNextPageMin
		{
			get
			{
				return bv;
			}
			set
			{
				bv = value;
			}
		}

		public int IntervalNextPageMax
		{
			get
			{
				return bw;
			}
			set
			{
				bw = value;
			}
		}

		public int IntervalDetailMin
		{
			get
			{
				return bx;
			}
			set
			{
				bx = value;
			}
		}

		public int IntervalDetailMax
		{
			get
			{
				return bz;
			}
			set
			{
				bz = value;
			}
		}

		public string FilterUrls
		{
			get
			{
				return ca;
			}
			set
			{
				ca = value;
			}
		}

		/// <summary>
		/// Base address of the listing site
		/// </summary>
		public string SiteUrl
		{
			get
			{
				return cb;
			}
			set
			{
				cb = value;
			}
		}

		public AppSettings()
		{
			PhoneFormat = global::Module1.SERT("⒝⒦⒡Ⓖ⒭⒬ⓨ⒉Ⓔ⒩⒪ⓨ⒍⒥⒡Ⓔ⒩Ⓖ⒭Ⓕⓨⓠⓣ⓱⓿⓹ⓡ", 1429152968);
			FilterPhoneInitial = global::Module1.SERT("鲅鲊鲄", 2118687921);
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
