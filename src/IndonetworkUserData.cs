namespace Obsalin
{
	public class IndonetworkUserData
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string cc;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool cd;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool ce;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int cf;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IndonetworkUserImages[] cg;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool ch;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool ci;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool cj;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string ck;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private object cl;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string cm;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool cn;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string co;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IndonetworkShowroomAddress cp;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string cq;

		public string about
		{
			get
			{
				return cc;
			}
			set
			{
				cc = value;
			}
		}

		public bool anonymous
		{
			get
			{
				return cd;
			}
			set
			{
				cd = value;
			}
		}

		public bool has_phone
		{
			get
			{
				return ce;
			}
			set
			{
				ce = value;
			}
		}

		public int id
		{
			get
			{
				return cf;
			}
			set
			{
				cf = value;
			}
		}

		public IndonetworkUserImages[] images
		{
			get
			{
				return cg;
			}
			set
			{
				cg = value;
			}
		}

		public bool is_banned
		{
			get
			{
				return ch;
			}
			set
			{
				ch = value;
			}
		}

		public bool is_business
		{
			get
			{
				return ci;
			}
			set
			{
				ci = value;
			}
		}

		public bool is_phone_visible
		{
			get
			{
				return cj;
			}
			set
			{
				cj = value;
			}
		}

		public string lang
		{
			get
			{
				return ck;
			}
			set
			{
				ck = value;
			}
		}

		public object locations
		{
			get
			{
				return cl;
			}
			set
			{
				cl = value;
			}
		}

		public string name
		{
			get
			{
				return cm;
			}
			set
			{
				cm = value;
			}
		}

		public bool name_provided
		{
			get
			{
				return cn;
			}
			set
			{
				cn = value;
			}
		}

		public string phone
		{
			get
			{
				return co;
			}
			set
			{
				co = value;
			}
		}

		public IndonetworkShowroomAddress showroom_address
		{
			get
			{
				return cp;
			}
			set
			{
				cp = value;
			}
		}

		public string verification_status
		{
			get
			{
				return cq;
			}
			set
			{
				cq = value;
			}
		}
	}
}
