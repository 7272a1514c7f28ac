// Stand-in for the host app's hook through which a brand adds its views to the disclaimer page.
namespace AA.Guardian.Common.Content
{
    using System.Collections.Generic;

    using Xamarin.Forms;

    public interface IDisclaimerContentProvider
    {
        void PopulateDisclaimerItems(IList<View> disclaimerItems);
    }
}
