/*
 * Turns a FlightReportApprovalState into display text through one extension method. Each named
 * state except Unknown reads its own BralevoTextResources entry. Unknown defers to the state's
 * GetLocalizedDescription extension, and any value outside the listed cases falls back to its
 * ToString text.
 */
using AA.Guardian.Common.Models.FlightReport;

namespace BRALEVO.TextResources
{
    public static class FlightReportApprovalStateBralevoExtensions
    {
        /// <summary>
        /// Resource lookups use BralevoTextResources.Culture when set, else the thread's UI
        /// culture.
        /// </summary>
        public static string GetLocalizedFlightReportApprovalStateDescription(this FlightReportApprovalState state)
        {
            // An undefined value such as (FlightReportApprovalState)99 reaches the discard arm and
            // returns "99", since ToString on an unnamed enum value gives its number.
            return state switch
            {
                FlightReportApprovalState.Pending => BralevoTextResources.ApprovalState_Pending_Description,
                FlightReportApprovalState.Approved => BralevoTextResources.ApprovalState_Approved_Description,
                FlightReportApprovalState.Rejected => BralevoTextResources.ApprovalState_Rejected_Description,
                FlightReportApprovalState.Cancelled => BralevoTextResources.ApprovalState_Cancelled_Description,
                FlightReportApprovalState.Unknown => state.GetLocalizedDescription(),
                FlightReportApprovalState.NotRequired => BralevoTextResources.ApprovalState_NotRequired_Description,
                FlightReportApprovalState.Rescinded => BralevoTextResources.ApprovalState_Rescinded_Description,
                _ => state.ToString()
            };
        }
    }
}
