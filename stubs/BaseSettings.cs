// Stand-in for the host app's framework: the settings base class that a brand module overrides,
// and the types its members hand over. Only the members that the brand module uses are here.
namespace AA.Guardian.Common
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Input;

    using AA.Guardian.Common.Models;
    using AA.Guardian.Common.Models.FlightReport;

    using Xamarin.Forms;
    using Xamarin.Forms.Maps;

    public enum AppTheme
    {
        Default
    }

    public enum AppVariant
    {
        LVNLNL
    }

    /// <summary>
    /// A menu entry: the name is read through the func on every read, so it follows the current culture.
    /// </summary>
    public class NamedCommand
    {
        readonly Func<string> name;

        public NamedCommand(Func<string> name, ICommand command)
        {
            this.name = name;
            Command = command;
        }

        public string Name => name();

        public ICommand Command { get; }
    }

    /// <summary>
    /// What the host reads from a brand; the brand's platform head derives the brand's settings class.
    /// </summary>
    public abstract class BaseSettings
    {
        public abstract string BundleId { get; }
        public abstract string AppName { get; }
        public abstract AppTheme AppTheme { get; }
        public abstract AppVariant AppVariant { get; }
        public abstract bool ShowWelcomePages { get; }
        public abstract string WebsiteLink { get; }
        public abstract string WebsiteLinkDisplay { get; }
        public abstract ResourceDictionary AppResources { get; }
        public abstract bool ShowTileSelector { get; }
        public abstract bool RequireProductCheck { get; }
        public abstract bool ComplexFlightPlans { get; }
        public abstract bool ShowPilotLicenseNumberField { get; }
        public abstract bool ShowRocNumberField { get; }
        public abstract bool ShowIltNumberField { get; }
        public abstract bool ShowAirframeWeightMakeAndModelFields { get; }
        public abstract bool ShowAdvisoryReport { get; }
        public abstract bool ShowAirSpaceAlert { get; }
        public abstract bool RequireDroneRegistration { get; }
        public abstract bool ShowOrganizationFields { get; }
        public abstract bool ShowResourcesLink { get; }
        public abstract bool UseIdentityManager { get; }
        public abstract bool UseFlightServiceFlying { get; }
        public abstract bool UseFlightServicePlanning { get; }
        public abstract bool UseV3FlyNowPage { get; }
        public abstract int CreateFlightStepCount { get; }
        public abstract bool ShowTransponderQuestion { get; }
        public abstract double ShortStartTimeHours { get; }
        public abstract string CreateFlightButtonLabel { get; }
        public abstract string FlightPlanName { get; }
        public abstract string FlightReportsName { get; }
        public abstract string FlightReportDetailsName { get; }
        public abstract bool FlightApprovals { get; }
        public abstract string ApplicationFeedbackViaWebLink { get; }
        public abstract string ApplicationFeedbackViaWebLinkMinified { get; }
        public abstract bool ShowIncidentReporting { get; }
        public abstract bool EnableFlightOperationModeButtons { get; }
        public abstract bool LogInBeforeSeeingMapPage { get; }
        public abstract bool SplitFiltersFromSettings { get; }
        public abstract bool ShowUtmConnectivityFunctionality { get; }
        public abstract bool EnableFlightPlanning { get; }
        public abstract bool EnableLogin { get; }
        public abstract bool UseUpdatedMissionButton { get; }
        public abstract bool UseV2FlightReportPage { get; }
        public abstract View CreateFlightReportRegulationsPage { get; }
        public abstract Attribution[] Attributions { get; }
        public abstract Position DefaultLocation { get; }
        public abstract string[] MapDataInclude { get; }
        public abstract IList<NamedCommand> ExternalResources { get; }
        public abstract IList<string> SubmitFlightDeclarations { get; }
        public abstract IList<CultureInfo> SupportedCultures { get; }
        public abstract bool MultiLanguageEnabledByDefault { get; }
        public abstract IList<NamedCommand> ExternalAbout { get; }
        public abstract Func<FlightReportApprovalState, string> ApprovalStateLocalizationOverride { get; }
        public abstract string FilterOffDefaultColor { get; }
    }
}
