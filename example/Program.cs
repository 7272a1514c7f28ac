// Does the host app's part, and no more: sets the platform stand-in, derives the brand's settings
// as a platform head would, and prints what the host shows.
// Run: dotnet run --project example [culture], for instance nl.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AA.Guardian.Common.Content;
using AA.Guardian.Common.Models.FlightReport;
using AA.Guardian.Common.Settings;
using AA.Guardian.Common.ViewModels;
using BRALEVO.Common;
using Xamarin.Forms;

// Goes first, because the views, bindings and DependencyService lookups below all need platform
// services; this object prints each link it is asked to open instead of opening it.
Device.PlatformServices = new Xamarin.Forms.Stubs.PlatformServices();
// An optional first argument, such as nl, picks the UI culture before any text is read. Without
// it, the process's own UI culture stays.
if (args.Length > 0)
{
    CultureInfo.CurrentUICulture = new CultureInfo(args[0]);
}
// Building the settings also rewrites the shared EnvironmentSettings table, so the environments
// listed below are the brand's.
var settings = new HostSettings();

Console.WriteLine("== Brand settings");
Console.WriteLine($"{settings.AppName} ({settings.BundleId}), variant {settings.AppVariant}");
Console.WriteLine($"Create flight button: {settings.CreateFlightButtonLabel}");
Console.WriteLine($"Flight plan: {settings.FlightPlanName}; reports: {settings.FlightReportsName}; report details: {settings.FlightReportDetailsName}");
Console.WriteLine($"Website: {settings.WebsiteLinkDisplay} <{settings.WebsiteLink}>");
// Attributions print in the brand's order, joined with " | ".
Console.WriteLine("Attributions: " + string.Join(" | ", settings.Attributions.Select(a => a.Text)));
Console.WriteLine($"Default location: {settings.DefaultLocation.Latitude}, {settings.DefaultLocation.Longitude}");
Console.WriteLine("Map data: " + string.Join(", ", settings.MapDataInclude));
Console.WriteLine("Cultures: " + string.Join(", ", settings.SupportedCultures.Select(c => c.Name)));
Console.WriteLine("Before submitting, the pilot confirms:");
foreach (var declaration in settings.SubmitFlightDeclarations)
{
    Console.WriteLine($"  [x] {declaration}");
}
Console.WriteLine($"Filter off colour: {settings.FilterOffDefaultColor}");

Console.WriteLine("== Environments");
// Lists the five brand entries by name, not the defaults that EnvironmentSettings starts with,
// because the settings were built above.
foreach (var environment in EnvironmentSettings.AvailableEnvironments)
{
    Console.WriteLine($"{environment.Key}: {environment.Value.ServiceUrl}");
}

Console.WriteLine("== Menus");
// Resource entries come first, then the about entries. Each Name is read while the current culture
// is in force.
foreach (var entry in settings.ExternalResources.Concat(settings.ExternalAbout))
{
    Console.WriteLine($"{entry.Name}:");
    // A null parameter is enough, because each entry opens its own fixed link. The platform object
    // prints that link.
    entry.Command.Execute(null);
}

Console.WriteLine("== Regulations view");
var flyNow = new FlyNowVMV2();
var regulations = settings.CreateFlightReportRegulationsPage;
// The view turns this plain FlyNowVMV2 into its own regulations view model, so the rows follow the
// flag set below.
regulations.BindingContext = flyNow;
Console.WriteLine("-- recreational flight");
PrintRows(regulations);
// Changing the flag rebuilds the rows on the same view without a new binding context, for example
// from 21 rows to 13.
flyNow.CommercialFlight = true;
Console.WriteLine("-- commercial flight");
PrintRows(regulations);
// Goes back to recreational, so the link is looked up among the recreational rows.
flyNow.CommercialFlight = false;
// Takes the first span that has text and a tap recognizer, in any visible label of any row. Such a
// span may hold no link, and tapping it then opens nothing.
var linkSpan = regulations.FindByName<StackLayout>("RegulationsStackLayout").Children.OfType<Grid>()
    .SelectMany(row => row.Children.OfType<Label>()).Where(label => label.IsVisible && label.FormattedText != null)
    .SelectMany(label => label.FormattedText.Spans).First(span => span.GestureRecognizers.Count > 0 && span.Text != null);
var tap = (TapGestureRecognizer)linkSpan.GestureRecognizers[0];
Console.WriteLine($"Tapping {linkSpan.Text}:");
// The recognizer's CommandParameter carries the span's link, so the command needs no link of its
// own.
tap.Command.Execute(tap.CommandParameter);

Console.WriteLine("== Disclaimer");
var disclaimerItems = new List<View>();
// The brand's provider appends its labels and a button to the list it is handed.
DependencyService.Get<IDisclaimerContentProvider>().PopulateDisclaimerItems(disclaimerItems);
var disclaimerLayout = new StackLayout();
disclaimerItems.ForEach(disclaimerLayout.Children.Add);
// The page is made only so the items pick up the brand's AppResources and the button's Info style
// applies. The page itself is never used.
new ContentPage { Resources = settings.AppResources, Content = disclaimerLayout };
foreach (var label in disclaimerItems.OfType<Label>())
{
    Console.WriteLine(label.Text);
}
// Single throws unless the brand added exactly one button.
var button = disclaimerItems.OfType<Button>().Single();
Console.WriteLine($"[{button.Text}] (style Info: background {button.BackgroundColor.ToHex()})");
button.Command.Execute(null);

Console.WriteLine("== Approval states");
// Every state goes through the brand's override, which keeps the host's own wording for Unknown.
foreach (FlightReportApprovalState state in Enum.GetValues(typeof(FlightReportApprovalState)))
{
    Console.WriteLine($"{state}: {settings.ApprovalStateLocalizationOverride(state)}");
}

// Each row is the Grid that the DataTemplate made: a bullet label, then the bullet text, heading,
// subheading and normal text labels, of which the row's flags leave one visible.
static void PrintRows(View regulations)
{
    // Only the Grid children are rows. Other children of the layout are skipped.
    foreach (var row in regulations.FindByName<StackLayout>("RegulationsStackLayout").Children.OfType<Grid>())
    {
        var labels = row.Children.OfType<Label>().ToArray();
        // Skipping the bullet label leaves the four text labels. Single throws if the flags leave
        // none visible, or more than one.
        var shown = labels.Skip(1).Single(label => label.IsVisible);
        var text = string.Concat(shown.FormattedText.Spans.Select(span => span.Text));
        // Heading rows get "## " and subheading rows "_ ". A row whose bullet label is visible
        // gets four spaces plus its glyph, so an indent-1 row prints "    • text". Normal rows get
        // nothing.
        var prefix = shown == labels[2] ? "## " : shown == labels[3] ? "_ " : labels[0].IsVisible ? "    " + labels[0].Text : "";
        Console.WriteLine(prefix + text);
    }
}

/// <summary>
/// The platform head's settings class: everything comes from the brand.
/// </summary>
class HostSettings : BRALEVOSettings
{
}
