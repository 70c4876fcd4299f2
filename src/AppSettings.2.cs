/*
 * Holds a set of settings (phone format and filter strings, a username and password, a save flag,
 * three integer min/max pairs and a URL filter string), with all defaults set by the parameterless
 * constructor. Each property is plain storage with no validation or shared state, so values can be
 * assigned in any order.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsSaveOnlyHasPhone { get; set; }

        int intervalListMin;
        /// <summary>
        /// Hides the property from debugger variable windows; the backing field above stays
        /// visible, so inspect that field when debugging.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int IntervalListMin
        {
            get { return intervalListMin; }
            set { intervalListMin = value; }
        }

        int intervalListMax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int IntervalListMax
        {
            get { return intervalListMax; }
            set { intervalListMax = value; }
        }

        int intervalNextPageMin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int IntervalNextPageMin
        {
            get { return intervalNextPageMin; }
            set { intervalNextPageMin = value; }
        }

        int intervalNextPageMax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int IntervalNextPageMax
        {
            get { return intervalNextPageMax; }
            set { intervalNextPageMax = value; }
        }

        int intervalDetailMin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int IntervalDetailMin
        {
            get { return intervalDetailMin; }
            set { intervalDetailMin = value; }
        }

        int intervalDetailMax;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int IntervalDetailMax
        {
            get { return intervalDetailMax; }
            set { intervalDetailMax = value; }
        }

        string filterUrls;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string FilterUrls
        {
            get { return filterUrls; }
            set { filterUrls = value; }
        }

        /// <summary>
        /// Leaves no property null: the credentials start empty, the flag starts false, and each
        /// string filter gets a default.
        /// </summary>
        public AppSettings()
        {
            Username = "";
            Password = "";
            // These defaults come from Module1.SERT calls, not string literals, so changing them
            // means changing those calls.
            PhoneFormat = Module1.SERT("", 1826735575);
            FilterPhoneInitial = Module1.SERT("혜", 1094374953);
            IsSaveOnlyHasPhone = false;
            // Each interval pair defaults to a minimum of 1 and a maximum of 5; the setters store
            // values unchanged, so callers must keep each minimum no greater than its maximum.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.SERT("", 1961968516);
        }
    }
}
