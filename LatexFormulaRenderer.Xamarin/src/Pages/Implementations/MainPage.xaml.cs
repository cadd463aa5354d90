/*
 * Root page that places the resolved menu page on the master side. The page selected in the menu's
 * view model at construction time goes on the detail side. Each appearance logs a page-view event.
 */
using System;
using CommonServiceLocator;
using PrideVan.Xamarin.Pages.Interfaces;
using LatexFormulaRenderer.Xamarin.Models.Tracking;
using LatexFormulaRenderer.Xamarin.Pages.Interfaces;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LatexFormulaRenderer.Xamarin.Pages.Implementations
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainPage : MasterDetailPage, IMainPage
	{
		private readonly ITracker tracker;

		public MainPage()
		{
			tracker = ServiceLocator.Current.GetInstance<ITracker>();

			InitializeComponent();

			// Shows menu and detail side by side in landscape.
			MasterBehavior = MasterBehavior.SplitOnLandscape;

			var menuPage = ServiceLocator.Current.GetInstance<IMenuPage>();
			var menuViewModel = menuPage.BindingContext as IMenuViewModel;

			Master = menuPage as Page;
			Detail = menuViewModel.SelectedMenuItemPage;
		}

		/// <summary>
		/// Forwards IPage.BindingContext to the page's own property.
		/// </summary>
		object IPage.BindingContext { get => base.BindingContext; set => base.BindingContext = value; }

		private void MasterDetailPage_Appearing(object sender, EventArgs e)
		{
			tracker.TrackEvent(TrackingEventCategory.PageView, GetType().Name);
		}
	}
}
