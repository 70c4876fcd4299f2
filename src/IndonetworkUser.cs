namespace Obsalin
{
	public class IndonetworkUser
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IndonetworkUserData cb;

		public IndonetworkUserData data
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
	}
}
