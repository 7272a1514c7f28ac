/*
 * A content view that wraps an incoming FlyNowVMV2 binding context in a BralevoRegulationsVM and
 * exposes a link-opening command.
 */
using BRALEVO.Common.ViewModels;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BRALEVO.Common
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BralevoRegulationsPage : ContentView
	{
		public ICommand TapLinkCmd => new AA.Guardian.Common.Commands.OpenLinkCommand() { SuppressErrors = true };

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// The check is for the exact type, so subclasses are not wrapped, and the reassignment
			// below re-enters this method but stops there because the new context is a
			// BralevoRegulationsVM.
			if (this.BindingContext?.GetType() == typeof(AA.Guardian.Common.ViewModels.FlyNowVMV2))
			{ 
				this.BindingContext = new BralevoRegulationsVM((AA.Guardian.Common.ViewModels.FlyNowVMV2)this.BindingContext);
			}
		}

		public BralevoRegulationsPage()
		{
			InitializeComponent();
		}
	}
}
