using AA.Guardian.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRALEVO.Common
{
    [XamlFilePath("Resources.xaml")]
    public partial class Resources : ContentPage
    {
        /// <summary>
        /// InitializeComponent loads Resources.xaml; skipping it leaves the page empty.
        /// </summary>
        public Resources() => InitializeComponent();
    }
}
