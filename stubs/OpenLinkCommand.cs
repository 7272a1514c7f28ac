// Stand-in for the host app's command that opens a link in the browser. It opens through
// Xamarin.Forms' Device.OpenUri, so the platform stand-in receives the link.
namespace AA.Guardian.Common.Commands
{
    using System;
    using System.Windows.Input;

    using Xamarin.Forms;

    public class OpenLinkCommand : ICommand
    {
        readonly string url;

        /// <summary>
        /// Opens the command parameter.
        /// </summary>
        public OpenLinkCommand()
        {
        }

        public OpenLinkCommand(string url) => this.url = url;

        /// <summary>
        /// When set, a link that can't be opened (say none at all) is passed over instead of thrown.
        /// </summary>
        public bool SuppressErrors { get; set; }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter)
        {
            try
            {
                Device.OpenUri(new Uri(url ?? (string)parameter));
            }
            catch (Exception) when (SuppressErrors)
            {
            }
        }
    }
}
