/*
 * Checks the brand module end to end through the settings class a platform head derives: texts and
 * values from the brand's resources, the environment table it installs, the menu and disclaimer
 * commands that open links, the regulations view's rows and the approval wording. Each test class
 * derives PlatformTest, and xUnit makes a new instance for each test, so every test gets a new
 * platform object whose LastOpenedUri holds only that test's taps. The platform object, the
 * environment table and the UI culture are static, so parallel runs are turned off to keep tests
 * from overwriting each other's state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using AA.Guardian.Common.Content;
using AA.Guardian.Common.Models.FlightReport;
using AA.Guardian.Common.Settings;
using AA.Guardian.Common.ViewModels;
using BRALEVO.Common;
using BRALEVO.TextResources;
using Xamarin.Forms;
using Xamarin.Forms.Stubs;
using Xunit;

// Device.PlatformServices, the environments and the UI culture are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRALEVO.Tests
{
    /// <summary>
    /// The platform head's settings class, as the host derives it.
    /// </summary>
    class HostSettings : BRALEVOSettings
    {
    }

    /// <summary>
    /// Sets a new platform stand-in for each test, as the host does before it makes any view.
    /// </summary>
    public abstract class PlatformTest
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so Platform exists when it is
        /// installed.
        /// </summary>
        protected readonly PlatformServices Platform = new PlatformServices();

        protected PlatformTest() => Device.PlatformServices = Platform;

        /// <summary>
        /// The rows that the regulations view's BindableLayout made.
        /// </summary>
        protected static List<Grid> Rows(View regulations)
            => regulations.FindByName<StackLayout>("RegulationsStackLayout").Children.OfType<Grid>().ToList();

        /// <summary>
        /// The spans of the one text label that the row's flags leave visible.
        /// </summary>
        protected static IList<Span> Spans(Grid row)
            => row.Children.OfType<Label>().Skip(1).Single(label => label.IsVisible).FormattedText.Spans;
    }

    public class BrandModuleTests : PlatformTest
    {
        [Fact]
        public void BrandSettingsComeFromTheTextResources()
        {
            var settings = new HostSettings();

            // The app name is a literal here, not a resource lookup.
            Assert.Equal("GoDrone", settings.AppName);
            Assert.Equal(BralevoTextResources.SafetyMap_CreateMissionButton_Title, settings.CreateFlightButtonLabel);
            Assert.Equal(BralevoTextResources.Mission, settings.FlightPlanName);
            Assert.Equal(new[] { BralevoTextResources.Attribution_Label1, BralevoTextResources.Attribution_Label2,
                BralevoTextResources.Attribution_Label3, BralevoTextResources.Attribution_Label4, BralevoTextResources.Attribution_Label5,
                BralevoTextResources.Attribution_TOPNL, BralevoTextResources.Attribution_AHN }, settings.Attributions.Select(a => a.Text));
            // Compares the exact double, so any rounding of the default latitude fails.
            Assert.Equal(52.3125, settings.DefaultLocation.Latitude);
            // Counts distinct texts, so the list must hold four different declarations. A repeated
            // one would not fail this.
            Assert.Equal(4, settings.SubmitFlightDeclarations.Distinct().Count());
            // Order matters: English first, then Dutch.
            Assert.Equal(new[] { "en", "nl" }, settings.SupportedCultures.Select(c => c.Name));
        }

        [Fact]
        public void EnvironmentsCarryTheBrandsAddressesEvenWhenSettingsAreBuiltTwice()
        {
            // Built twice, to show a second build leaves the table the same and does not throw on
            // keys it has already set.
            new HostSettings();
            new HostSettings();

            // Only the brand's five keys remain; the defaults, such as "Sandbox", are gone.
            // Ordinal ordering puts "Temp Test (SIT)" before "Test (SIT)".
            Assert.Equal(new[] { "Development", "LocalDev", "Production", "Temp Test (SIT)", "Test (SIT)" },
                EnvironmentSettings.AvailableEnvironments.Keys.OrderBy(k => k, StringComparer.Ordinal));
            Assert.Equal(BRALEVOEnvironmentSettings.ProductionSettings.ServiceUrl, EnvironmentSettings.AvailableEnvironments["Production"].ServiceUrl);
            // LocalDev is the static object that EnvironmentSettings made itself. This passes only
            // if the brand changed that object's address, not just a table entry.
            Assert.Equal(BRALEVOEnvironmentSettings.DevSettings.ServiceUrl, EnvironmentSettings.LocalDev.ServiceUrl);
            // The table holds the brand's own SitSettings object, not a copy with the same
            // address.
            Assert.Same(BRALEVOEnvironmentSettings.SitSettings, EnvironmentSettings.AvailableEnvironments["Test (SIT)"]);
        }

        [Fact]
        public void MenuEntriesOpenTheirLinks()
        {
            var settings = new HostSettings();

            Assert.Equal(new[] { BralevoTextResources.Contact_ButtonText, BralevoTextResources.RecreationalRules_ButtonText, BralevoTextResources.CommercialRules_ButtonText },
                settings.ExternalResources.Select(entry => entry.Name));
            // Index 2 is the commercial rules entry, by the order checked above.
            settings.ExternalResources[2].Command.Execute(null);
            Assert.Equal(new Uri(BralevoTextResources.CommercialRules_Link), Platform.LastOpenedUri);
            settings.ExternalAbout.Single().Command.Execute(null);
            Assert.Equal(new Uri(BralevoTextResources.WebsiteLink), Platform.LastOpenedUri);
        }

        [Fact]
        public void RegulationsViewShowsTheRowsForTheFlightAndOpensATappedLink()
        {
            var flyNow = new FlyNowVMV2();
            var regulations = new HostSettings().CreateFlightReportRegulationsPage;
            regulations.BindingContext = flyNow;

            // 21 rows for a recreational flight.
            Assert.Equal(21, Rows(regulations).Count);
            Assert.Equal(BralevoTextResources.FlyNow_Regulations_Recreational_Header, Spans(Rows(regulations)[0])[0].Text);
            // Row 10's second span is the Natura 2000 link.
            var natura = Spans(Rows(regulations)[10])[1];
            var tap = (TapGestureRecognizer)natura.GestureRecognizers.Single();
            tap.Command.Execute(tap.CommandParameter);
            Assert.Equal(new Uri(BralevoTextResources.FlyNow_Regulations_General_Natura2000_Link), Platform.LastOpenedUri);

            flyNow.CommercialFlight = true;

            // The same view now has 13 rows, because the flag change alone rebuilt them.
            Assert.Equal(13, Rows(regulations).Count);
            Assert.Equal(BralevoTextResources.FlyNow_Regulations_General_Header, Spans(Rows(regulations)[0])[0].Text);
        }

        [Fact]
        public void DisclaimerIsAppendedAndItsButtonTakesTheInfoStyleAndOpensTheLink()
        {
            var settings = new HostSettings();
            var first = new Label();
            var items = new List<View> { first };

            // The provider must append after what is already in the list, which the next assertion
            // checks.
            DependencyService.Get<IDisclaimerContentProvider>().PopulateDisclaimerItems(items);
            var layout = new StackLayout();
            items.ForEach(layout.Children.Add);
            // Attaching AppResources through a page is what lets the button's Info style resolve
            // to #1e73be.
            new ContentPage { Resources = settings.AppResources, Content = layout };

            Assert.Same(first, items[0]);
            Assert.Equal(new[] { BralevoTextResources.Disclaimer_PurposeText, BralevoTextResources.Disclaimer_ResponsibilityText,
                BralevoTextResources.Disclaimer_BylawsText, BralevoTextResources.Disclaimer_LinkText }, items.Skip(1).OfType<Label>().Select(l => l.Text));
            var button = (Button)items.Last();
            Assert.Equal(Color.FromHex("#1e73be"), button.BackgroundColor);
            button.Command.Execute(null);
            Assert.Equal(new Uri(BralevoTextResources.Disclaimer_Link), Platform.LastOpenedUri);
        }

        [Fact]
        public void ApprovalStatesTakeTheBrandsWordingButUnknownKeepsTheHosts()
        {
            var describe = new HostSettings().ApprovalStateLocalizationOverride;

            // Unknown falls back to the host's wording, "Unknown".
            Assert.Equal(FlightReportApprovalState.Unknown.GetLocalizedDescription(), describe(FlightReportApprovalState.Unknown));
            Assert.Equal(BralevoTextResources.ApprovalState_Rescinded_Description, describe(FlightReportApprovalState.Rescinded));
            foreach (var state in Enum.GetValues(typeof(FlightReportApprovalState)).Cast<FlightReportApprovalState>().Where(s => s != FlightReportApprovalState.Unknown))
            {
                // Every other state must have brand wording that differs from the host's default.
                Assert.NotEqual(state.GetLocalizedDescription(), describe(state));
            }
        }

        [Fact]
        public void EveryTextIsThereInEnglishAndDutchAndEveryLinkIsAbsolute()
        {
            var english = CultureInfo.GetCultureInfo("en");
            var dutch = CultureInfo.GetCultureInfo("nl");
            foreach (var key in typeof(BralevoTextResources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string)).Select(p => p.Name))
            {
                var en = BralevoTextResources.ResourceManager.GetString(key, english);
                var nl = BralevoTextResources.ResourceManager.GetString(key, dutch);
                // Links are checked only in their Dutch form, and must be absolute and https.
                // Every other text must be non-empty in English and differ from its Dutch form.
                if (key.EndsWith("Link") || key.EndsWith("Url"))
                {
                    Assert.True(Uri.TryCreate(nl, UriKind.Absolute, out var uri) && uri.Scheme == "https", key);
                }
                else if (key != nameof(BralevoTextResources.WebsiteLinkDisplay))
                {
                    Assert.False(string.IsNullOrEmpty(en), key);
                    Assert.NotEqual(en, nl);
                }
            }

            var culture = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = dutch;
            // The culture is restored in finally, so later tests run in the original culture even
            // if this assertion fails.
            try
            {
                Assert.Equal("Neem contact op", new HostSettings().ExternalResources[0].Name);
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
            }
        }
    }
}
