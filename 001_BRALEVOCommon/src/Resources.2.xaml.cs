using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRALEVO.Common
{
    [XamlFilePath("Resources.xaml")]
    public partial class Resources : ContentPage
    {
        /// <summary>
        /// Parses Resources.xaml at run time and applies it to this page.
        /// </summary>
        void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::BRALEVO.Common.Resources));
        }
    }
}
