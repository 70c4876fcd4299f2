/*
 * Holds the interface's display texts as settable properties with English defaults. BaseConfig
 * shares one instance through Current, and FrmBayutCom's designer reads Current.Start and
 * Current.Options for its button captions when it builds the controls.
 */
using Sunny.UI;

namespace Obsalin
{
    public class TranslationStrings : BaseConfig<TranslationStrings>
    {
        /// <summary>
        /// The tests expect the process button to read "Start" once a run is idle, which is this
        /// default.
        /// </summary>
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Waiting { get; set; } = "Waiting";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads that have a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "List page";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Detail page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (* as wildcard)";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "phone initial";
    }
}
