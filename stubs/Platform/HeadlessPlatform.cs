/*
 * Stand-in for a Xamarin.Forms platform head (Android, UWP), which this repository doesn't have and
 * no served package provides. It draws nothing; it sets up Device and DependencyService and loads
 * the app the way a platform does. Work posted with Device.BeginInvokeOnMainThread waits in a
 * queue until RunMainThreadWork runs it on the thread that called Init.
 */
using System.Collections.Concurrent;
using System.Threading;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Headless
{
    public static class HeadlessPlatform
    {
        private static readonly ConcurrentQueue<System.Action> mainThreadWork = new ConcurrentQueue<System.Action>();

        public static void Init()
        {
            Device.PlatformServices = new HeadlessPlatformServices(Thread.CurrentThread, mainThreadWork.Enqueue);
            Device.Info = new HeadlessDeviceInfo();
            Device.SetIdiom(TargetIdiom.Desktop);
            DependencyService.Register<ISystemResourcesProvider, HeadlessSystemResourcesProvider>();
        }

        public static void RunMainThreadWork()
        {
            while (mainThreadWork.TryDequeue(out var action))
                action();
        }

        /// <summary>
        /// Makes the app current, runs its queued main-thread work, starts it and shows its main
        /// page. A master-detail page shows its master and detail too, and a new detail replaces
        /// the shown one.
        /// </summary>
        public static void LoadApplication(Application application)
        {
            Application.Current = application;
            RunMainThreadWork();
            application.SendStart();

            var mainPage = application.MainPage;
            mainPage.SendAppearing();
            if (mainPage is MasterDetailPage masterDetailPage)
            {
                masterDetailPage.Master.SendAppearing();
                masterDetailPage.Detail.SendAppearing();
                masterDetailPage.PropertyChanging += (sender, e) =>
                {
                    if (e.PropertyName == nameof(MasterDetailPage.Detail))
                        masterDetailPage.Detail?.SendDisappearing();
                };
                masterDetailPage.PropertyChanged += (sender, e) =>
                {
                    if (e.PropertyName == nameof(MasterDetailPage.Detail))
                        masterDetailPage.Detail?.SendAppearing();
                };
            }
        }

        /// <summary>
        /// A portrait desktop window of 720 x 1280, where a menu that splits on landscape is a flyout
        /// that navigation can close.
        /// </summary>
        private class HeadlessDeviceInfo : DeviceInfo
        {
            public HeadlessDeviceInfo() => CurrentOrientation = DeviceOrientation.Portrait;

            public override Size PixelScreenSize => ScaledScreenSize;

            public override Size ScaledScreenSize => new Size(720, 1280);

            public override double ScalingFactor => 1;
        }

        private class HeadlessSystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
