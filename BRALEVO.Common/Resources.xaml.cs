/*
 * Backs a Xamarin.Forms content page whose constructor builds its contents from the associated
 * XAML markup.
 */
using AA.Guardian.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRALEVO.Common
{
    public partial class Resources : ContentPage
    {
        public Resources() => InitializeComponent();

        void __InitComponentRuntime()
        {
            // Loads the XAML tied to this type at runtime and applies it to this page instance.
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::BRALEVO.Common.Resources));
        }
    }
}
