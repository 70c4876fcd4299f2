/*
 * Wraps one IndonetworkUserData in a property named data, which stays null until assigned.
 */
namespace Obsalin
{
	public class IndonetworkUser
	{
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IndonetworkUserData _data;

		public IndonetworkUserData data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
	}
}
