/*
 * Replaces the detail area of the main master-detail page, closes the side menu and records a
 * navigation event through the tracker. Menu entries use NavigateToMenuItemPage, which keeps the
 * menu selection. NavigateToPage and NavigateToNavigationPage are for pages outside the menu, and
 * they clear the menu selection afterwards. The main page must be a MasterDetailPage whose Master
 * has an IMenuViewModel as its binding context.
 */
using System.Threading.Tasks;

using CommonServiceLocator;
using LatexFormulaRenderer.Xamarin.Models.Tracking;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using Xamarin.Forms;

namespace LatexFormulaRenderer.Xamarin.Services.Implementations
{
    public class NavigationService : INavigationService
    {
        public async Task NavigateToPage(Page page)
        {
            var navigationPage = new NavigationPage(page);
            await NavigateToNavigationPage(navigationPage);
        }

        protected async Task NavigateToNavigationPageInternal(NavigationPage navigationPage)
        {
            var mainMasterDetailPage = Application.Current.MainPage as MasterDetailPage;
            mainMasterDetailPage.Detail = navigationPage;
            // On Android there is a 100 ms pause after the detail is swapped and before the menu
            // is closed.
            if (Device.RuntimePlatform == Device.Android)
                await Task.Delay(100);
            mainMasterDetailPage.IsPresented = false;

            // Each navigation sends one general event with the shown page's title as an extra
            // parameter.
            tracker.TrackEvent(
                TrackingEventCategory.GeneralEvent,
                TrackingGeneralEventAction.NavigationToPage.ToString(),
                ("PageTitle"
                , navigationPage.CurrentPage.Title));
            await Task.CompletedTask;
        }

        public async Task NavigateToNavigationPage(NavigationPage navigationPage)
        {
            await NavigateToNavigationPageInternal(navigationPage);
            var mainMasterDetailPage = Application.Current.MainPage as MasterDetailPage;
            var menuViewModel = (mainMasterDetailPage.Master.BindingContext as IMenuViewModel);
            menuViewModel.DeselectMenuItem();
        }

        public async Task NavigateToMenuItemPage(NavigationPage navigationPage)
        {
            await NavigateToNavigationPageInternal(navigationPage);
        }

        /// <summary>
        /// Resolved when the service is created, so the locator must already be set.
        /// </summary>
        private readonly ITracker tracker = ServiceLocator.Current.GetInstance<ITracker>();
    }
}
