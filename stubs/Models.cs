// Stand-in for the host app's models: map attributions and the approval state of a flight report,
// with the host's own default wording of each state.
namespace AA.Guardian.Common.Models
{
    public class Attribution
    {
        public Attribution(string text) => Text = text;

        public string Text { get; }
    }
}

namespace AA.Guardian.Common.Models.FlightReport
{
    using System.Text.RegularExpressions;

    public enum FlightReportApprovalState
    {
        Pending,
        Approved,
        Rejected,
        Cancelled,
        Unknown,
        NotRequired,
        Rescinded
    }

    public static class FlightReportApprovalStateExtensions
    {
        /// <summary>
        /// The host's default wording: the state's name in words, "NotRequired" reads "Not required".
        /// </summary>
        public static string GetLocalizedDescription(this FlightReportApprovalState state)
            => Regex.Replace(state.ToString(), "(?<=[a-z])([A-Z])", m => " " + m.Value.ToLowerInvariant());
    }
}
