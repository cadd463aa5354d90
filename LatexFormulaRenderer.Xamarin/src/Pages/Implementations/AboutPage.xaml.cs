/*
 * Shows the app's name, a version text and an advertising banner whose visibility is bound to the
 * view model, and logs a page-view event whenever the page appears. Its view model and tracker
 * come from the global service locator in field initializers, which run before the constructor
 * body. The locator must therefore already hold these registrations when the page is created.
 */
using LatexFormulaRenderer.Xamarin.Models.Tracking;
using LatexFormulaRenderer.Xamarin.Pages.Interfaces;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using CommonServiceLocator;
using PrideVan.Xamarin.Pages.Interfaces;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LatexFormulaRenderer.Xamarin.Pages.Implementations
{
#pragma warning disable CS0612 // Typ ist veraltet.
    /// <summary>
    /// Page about the app.
    /// </summary>
    /// <seealso cref="ContentPage"/>
    /// <seealso cref="IAboutPage"/>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage, IAboutPage
    {
        #region Fields

        /// <summary>
        /// The view model.
        /// </summary>
        private readonly IAboutViewModel viewModel = ServiceLocator.Current.GetInstance<IAboutViewModel>();

        /// <summary>
        /// The tracker.
        /// </summary>
        private readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker>();

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="AboutPage"/> class.
        /// </summary>
        public AboutPage()
        {
            // InitializeComponent builds the XAML tree first. Setting BindingContext afterwards
            // lets the version label and the ad container's IsVisible binding read from the view
            // model.
            InitializeComponent();
            BindingContext = viewModel;
        }

        /// <summary>
        /// Runs on every appearance, not only the first, so each showing logs one event.
        /// GetType().Name gives "AboutPage" as the event label.
        /// </summary>
        private void ContentPage_Appearing(object sender, EventArgs e)
        {
            //I have to track the page view myself, because I haven't set any PageName
            //in the TabbedPage in the MenuPage.
            tracker.TrackEvent(TrackingEventCategory.PageView, GetType().Name);
        }
    }
#pragma warning restore CS0612 // Typ ist veraltet.
}
