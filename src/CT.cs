/*
 * Defines the English texts the settings form shows, as properties of one shared instance that
 * BaseConfig<CT>.Current builds on first use with the parameterless constructor. Every later
 * caller of Current sees that same object, so a change to a property shows in each form that reads
 * it afterward.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>
    /// The texts the forms show, one instance through BaseConfig&lt;CT&gt;.Current.
    /// </summary>
    public class CT : BaseConfig<CT>
    {
        public string Options { get; set; }
        public string Filters { get; set; }
        public string Login { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string IsSaveOnlyHasPhone { get; set; }
        public string Interval { get; set; }
        public string GetList { get; set; }
        public string GetDetail { get; set; }
        public string NextPage { get; set; }
        public string Seconds { get; set; }
        public string FilterBlockedUrls { get; set; }
        public string ResetDefault { get; set; }
        public string PhoneInitial { get; set; }

        /// <summary>
        /// Gives each text its English default; BaseConfig's new() constraint calls this once to
        /// make the single instance.
        /// </summary>
        public CT()
        {
            Options = "Options";
            Filters = "Filters";
            Login = "Login";
            Username = "Username";
            Password = "Password";
            IsSaveOnlyHasPhone = "Save only leads that have a phone";
            Interval = "Interval";
            GetList = "Get list";
            GetDetail = "Get detail";
            NextPage = "Next page";
            Seconds = "seconds";
            FilterBlockedUrls = "Blocked URLs, one a line";
            ResetDefault = "Reset to default";
            PhoneInitial = "Phone initial";
        }
    }
}
