// Stand-in for the host app's view models: the change-notifying base class and the fly-now view
// model, of which only the commercial-flight flag is used by the brand module.
namespace AA.Guardian.Common.ViewModels
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class FlyNowVMV2 : NotifyPropertyChangedBase
    {
        bool commercialFlight;

        public bool CommercialFlight
        {
            get => commercialFlight;
            set
            {
                commercialFlight = value;
                OnPropChanged();
            }
        }
    }
}
