/*
 * An abstract BaseSettings subclass that fixes one app variant's configuration by overriding its
 * members with feature flags, resource-backed text and links, map defaults and supported cultures.
 * Concrete subclasses inherit all of these values. Members written with => build a new array, list
 * or delegate on every read, while get-only auto-properties with initializers are built once per
 * instance. The protected constructor runs whenever a subclass is created and reshapes
 * EnvironmentSettings: it removes some named entries, adds or replaces two test entries, and
 * overrides the production and development entries.
 */
namespace BRALEVO.Common
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    
    using AA.Guardian.Common;
    using AA.Guardian.Common.Commands;
    using AA.Guardian.Common.Models;
    using AA.Guardian.Common.Models.FlightReport;
    using AA.Guardian.Common.Settings;
    
    using BRALEVO.TextResources;
    
    using Xamarin.Forms;
    using Xamarin.Forms.Maps;
    
    using static BRALEVO.Common.BRALEVOEnvironmentSettings;
    
    public abstract class BRALEVOSettings : BaseSettings
    {
        public const string BralevoBundleId = "nl.bralevo.godrone";

        public override string BundleId => BralevoBundleId;

        public override string AppName { get; } = "GoDrone";

        /// <summary>
        /// With no initializer, this returns default(AppTheme), the enum member whose value is
        /// zero. The same applies to the bare { get; } booleans below, such as ShowWelcomePages,
        /// RequireProductCheck, UseFlightServiceFlying and ShowIncidentReporting, which are always
        /// false.
        /// </summary>
        public override AppTheme AppTheme { get; }

        public override AppVariant AppVariant { get; } = AppVariant.LVNLNL;

        public override bool ShowWelcomePages { get; }

        public override string WebsiteLink => BralevoTextResources.WebsiteLink;

        public override string WebsiteLinkDisplay => BralevoTextResources.WebsiteLinkDisplay;

        /// <summary>
        /// The Resources object is created once, when this settings instance is constructed, and
        /// its dictionary is kept for the instance's lifetime.
        /// </summary>
        public override ResourceDictionary AppResources { get; } = new Resources().Resources;

        public override bool ShowTileSelector => true;

        public override bool RequireProductCheck { get; }

        public override bool ComplexFlightPlans => true;

        public override bool ShowPilotLicenseNumberField => true;

        public override bool ShowRocNumberField => true;

        public override bool ShowIltNumberField => true;

        public override bool ShowAirframeWeightMakeAndModelFields => true;

        public override bool ShowAdvisoryReport {get; } = true;

        public override bool ShowAirSpaceAlert {get; } = true;

        public override bool RequireDroneRegistration => true;

        public override bool ShowOrganizationFields => true;

        public override bool ShowResourcesLink => true;

        public override bool UseIdentityManager => true;

        /// <summary>
        /// Flying stays off (false) while planning is switched on, so these two flags deliberately
        /// differ.
        /// </summary>
        public override bool UseFlightServiceFlying { get; }

        public override bool UseFlightServicePlanning { get; } = true;

        public override bool UseV3FlyNowPage => true;

        public override int CreateFlightStepCount => 5;

        public override bool ShowTransponderQuestion => true;

        public override double ShortStartTimeHours => 24;

        public override string CreateFlightButtonLabel => BralevoTextResources.SafetyMap_CreateMissionButton_Title;

        public override string FlightPlanName => BralevoTextResources.Mission;

        public override string FlightReportsName => BralevoTextResources.Menu_MissionReports;

        public override string FlightReportDetailsName => BralevoTextResources.MissionReportDetailPage_Title;

        public override bool FlightApprovals { get; } = true;

        public override string ApplicationFeedbackViaWebLink => BralevoTextResources.ContactUrl;

        public override string ApplicationFeedbackViaWebLinkMinified => BralevoTextResources.ContactUrl;

        public override bool ShowIncidentReporting { get; }

        public override bool EnableFlightOperationModeButtons { get; } = true;

        public override bool LogInBeforeSeeingMapPage => false;

        public override bool SplitFiltersFromSettings { get; } = true;

        public override bool ShowUtmConnectivityFunctionality => false;

        public override bool EnableFlightPlanning => true;

        public override bool EnableLogin => true;

        public override bool UseUpdatedMissionButton { get; } = true;

        public override bool UseV2FlightReportPage { get; } = true;

        public override View CreateFlightReportRegulationsPage => new BralevoRegulationsPage();

        /// <summary>
        /// A fresh array is built on each read, and entries appear in the order listed here. Adding
        /// an attribution means adding both a text resource and a line here.
        /// </summary>
        public override Attribution[] Attributions => new Attribution[]
        {
            new Attribution(BralevoTextResources.Attribution_Label1),
            new Attribution(BralevoTextResources.Attribution_Label2),
            new Attribution(BralevoTextResources.Attribution_Label3),
            new Attribution(BralevoTextResources.Attribution_Label4),
            new Attribution(BralevoTextResources.Attribution_Label5),
            new Attribution(BralevoTextResources.Attribution_TOPNL),
            new Attribution(BralevoTextResources.Attribution_AHN),
        };

        /// <summary>
        /// Xamarin.Forms.Maps Position takes latitude first and longitude second.
        /// </summary>
        public override Position DefaultLocation => new Position(52.312500, 5.548611);

        /// <summary>
        /// Unlike the =&gt; lists, this array is created once, so every read returns the same
        /// instance.
        /// </summary>
        public override string[] MapDataInclude { get; } = new string[] {
            "political_boundaries",
            "flight_report",
        };

        /// <summary>
        /// Each button title is passed as a delegate, so the resource string is read when the
        /// delegate is invoked, not when this list is built.
        /// </summary>
        public override IList<NamedCommand> ExternalResources => new NamedCommand[]
        {
            new NamedCommand(() => BralevoTextResources.Contact_ButtonText, new OpenLinkCommand(BralevoTextResources.ContactUrl)),
            new NamedCommand(() => BralevoTextResources.RecreationalRules_ButtonText, new OpenLinkCommand(BralevoTextResources.RecreationalRules_Link)),
            new NamedCommand(() => BralevoTextResources.CommercialRules_ButtonText, new OpenLinkCommand(BralevoTextResources.CommercialRules_Link)),
        };

        /// <summary>
        /// A new List is returned on each read, so a caller that changes it does not affect later
        /// reads.
        /// </summary>
        public override IList<string> SubmitFlightDeclarations => new List<string>()
        {
            BralevoTextResources.FlyNow_Declaration1,
            BralevoTextResources.FlyNow_Declaration2,
            BralevoTextResources.FlyNow_Declaration3,
            BralevoTextResources.FlyNow_Declaration4,
        };

        /// <summary>
        /// Only the neutral cultures "en" and "nl" are listed. This list is built once and shared
        /// by every read on this instance.
        /// </summary>
        public override IList<CultureInfo> SupportedCultures { get; } 
            = new List<CultureInfo>(){ new CultureInfo("en"), new CultureInfo("nl") };

        public override bool MultiLanguageEnabledByDefault => true;

        public override IList<NamedCommand> ExternalAbout => new NamedCommand[]
        {
            new NamedCommand(() => BralevoTextResources.About_ButtonText, new OpenLinkCommand(BralevoTextResources.WebsiteLink)),
        };

        /// <summary>
        /// The method group is converted into a new Func each time this property is read.
        /// </summary>
        public override Func<FlightReportApprovalState, string> ApprovalStateLocalizationOverride => FlightReportApprovalStateBralevoExtensions.GetLocalizedFlightReportApprovalStateDescription;

        /// <summary>
        /// The colour is given as a hex RGB string.
        /// </summary>
        public override string FilterOffDefaultColor => "#a9a9a9";

        /// <summary>
        /// The order matters: removals run first, then the two test entries are set by key, then
        /// the remaining entries are overridden. If a test entry were set and a later call removed
        /// the same key, it would be lost.
        /// </summary>
        protected BRALEVOSettings()
        {
            EnvironmentSettings.AvailableEnvironments.Remove("WE_Development");
            EnvironmentSettings.AvailableEnvironments.Remove("CUS_Production");
            EnvironmentSettings.AvailableEnvironments.Remove("NE_Production");

            EnvironmentSettings.AvailableEnvironments.Remove("Sandbox");
            EnvironmentSettings.AvailableEnvironments.Remove("PreProd");
            // Setting by key, rather than calling Add, makes this step work whether or not the key
            // already exists.
            EnvironmentSettings.AvailableEnvironments["Test (SIT)"] = SitSettings;
            EnvironmentSettings.AvailableEnvironments["Temp Test (SIT)"] = TempSitSettings;
            
            // Development and LocalDev are both overridden with the same DevSettings, so the two
            // behave alike after construction.
            EnvironmentSettings.Production.Override(ProductionSettings);
            EnvironmentSettings.Development.Override(DevSettings);
            EnvironmentSettings.LocalDev.Override(DevSettings);
        }
    }
}
