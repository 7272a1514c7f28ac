// Stand-in for the Xamarin.Forms platform backend (the phone's renderer, not rebuilt here): enough
// for XAML, bindings, BindableLayout and DependencyService to run under .NET. Set an instance on
// Device.PlatformServices before any Xamarin.Forms view is made.
namespace Xamarin.Forms.Stubs
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;

    using Xamarin.Forms.Internals;

    public class PlatformServices : IPlatformServices
    {
        /// <summary>
        /// The link that OpenUriAction was last asked to open.
        /// </summary>
        public Uri LastOpenedUri { get; private set; }

        public bool IsInvokeRequired => false;

        public void BeginInvokeOnMainThread(Action action) => action();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        /// <summary>
        /// Labels ask for their default font size; with no screen, every named size is one size.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        public void OpenUriAction(Uri uri)
        {
            LastOpenedUri = uri;
            Console.WriteLine($"[platform] open {uri}");
        }

        // Not used by this module's views.
        public OSAppTheme RequestedTheme => throw new NotSupportedException();

        public string RuntimePlatform => throw new NotSupportedException();

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Color GetNamedColor(string name) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public void QuitApplication() => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }
}
