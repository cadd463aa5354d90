/*
 * Builds the dependency container when the app is constructed and registers every service through
 * one root module. It then exposes the container through the common service locator, which pages,
 * view models and services use to resolve their dependencies. The main page is resolved from the
 * locator only after the locator is set. On start, tracking is switched on only if the feature
 * status provider allows it.
 */
using CommonServiceLocator;
using DryIoc;
using DryIoc.CommonServiceLocator;
using IndustrialMathematics.ImplementationsOfRegistrationAbstractions.DryIoc.Services.Implementations;
using IndustrialMathematics.RegistrationAbstractions.StaticHelpers;
using LatexFormulaRenderer.Xamarin.Pages.Interfaces;
using LatexFormulaRenderer.Xamarin.Registrations.Modules;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LatexFormulaRenderer.Xamarin
{
    public partial class App : Application
    {
        private IContainer container;

        public App()
        {
            InitializeComponent();

            // Disposable transient instances are tracked by the container itself.
            container = new Container(rules => rules.WithTrackingDisposableTransients());
            RegistrationStaticHelper.RegisterModule<LatexFormulaRendererXamarinModule>(new DryIocRegistrator(container));

            // This must run before anything is resolved, because view models and services fetch
            // their dependencies from ServiceLocator.Current in field initializers.
            ServiceLocator.SetLocatorProvider(() => new DryIocServiceLocator(container));

            // The assignment is posted to the main thread, so MainPage is set after this
            // constructor returns, not inside it.
            Device.BeginInvokeOnMainThread(() =>
            {
                MainPage = (Page)ServiceLocator.Current.GetInstance<IMainPage>();
            });
        }

        protected override void OnStart()
        {
            if (ServiceLocator.Current.GetInstance<IFeatureStatusProvider>().IsTrackingEnabled)
                InitializeTracking();
        }

        protected void InitializeTracking()
        {
            InitializeAppCenterTracking();
        }

        protected void InitializeAppCenterTracking()
        {
            // Analytics and crash reporting are started together; the Tracker service sends its
            // events through Analytics and its errors through Crashes.
            AppCenter.Start(
                "android=<app-center-android-secret>;uwp=<app-center-uwp-secret>;"
                , typeof(Analytics)
                , typeof(Crashes)
            );
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
