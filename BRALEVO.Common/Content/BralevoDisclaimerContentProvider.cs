/*
 * Fills a caller-supplied view list with the disclaimer screen's contents. The assembly-level
 * Dependency attribute registers the class with the Xamarin.Forms DependencyService, so callers
 * can resolve it through IDisclaimerContentProvider.
 */
using System.Collections.Generic;
using AA.Guardian.Common.Commands;
using AA.Guardian.Common.Content;
using BRALEVO.TextResources;
using Xamarin.Forms;

[assembly: Dependency(typeof(BRALEVO.Common.Content.BralevoDisclaimerContentProvider))]

namespace BRALEVO.Common.Content
{
    class BralevoDisclaimerContentProvider:IDisclaimerContentProvider
    {
        /// <summary>
        /// Appends five views in display order: four labels, then a link button. It does not clear
        /// the list first, so calling it twice on one list duplicates them, and a null list throws
        /// NullReferenceException.
        /// </summary>
        public void PopulateDisclaimerItems(IList<View> disclaimerItems)
        {
            disclaimerItems.Add(new Label
                                {
                                    Text = BralevoTextResources.Disclaimer_PurposeText
                                });
            disclaimerItems.Add(new Label
                                {
                                    Text = BralevoTextResources.Disclaimer_ResponsibilityText
                                });
            disclaimerItems.Add(new Label
                                {
                                    Text = BralevoTextResources.Disclaimer_BylawsText
                                });
            disclaimerItems.Add(new Label
                                {
                                    Text = BralevoTextResources.Disclaimer_LinkText
                                });
            // The command opens the address held in the Disclaimer_Link text resource, and the
            // Info style class selects the button's styling.
            disclaimerItems.Add(new Button
            {
                Text = BralevoTextResources.Disclaimer_LinkButtonText,
                Command = new OpenLinkCommand(BralevoTextResources.Disclaimer_Link),
                StyleClass = new[] {"Info"}
            });
        }
    }
}
