/*
 * Code-behind of the menu page. It binds the list to the menu view model and passes the selected
 * item's Type to NavigateFromMenu. It also logs a page view each time the page appears.
 */
using System;
using System.Runtime.CompilerServices;

using PrideVan.Xamarin.Pages.Interfaces;

using LatexFormulaRenderer.Xamarin.Models.Tracking;
using LatexFormulaRenderer.Xamarin.Pages.Interfaces;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static CommonServiceLocator.ServiceLocator;

namespace LatexFormulaRenderer.Xamarin.Pages.Implementations
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MenuPage : ContentPage, IMenuPage
	{
		/// <summary>
		/// Both fields are resolved from the service locator when the object is created, before the
		/// constructor body runs, so the locator must already be configured.
		/// </summary>
		private readonly IMenuViewModel viewModel = Current.GetInstance<IMenuViewModel>();
		private readonly ITracker tracker = Current.GetInstance<ITracker>();

		public MenuPage()
		{
			this.InitializeComponent();
			this.BindingContext = this.viewModel;
		}

		private async void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// A null item means nothing is selected, so there is nowhere to navigate.
			if (e.SelectedItem != null)
			{
				var menuItemType = (e.SelectedItem as Models.MenuItem).Type;
				await this.viewModel.NavigateFromMenu(menuItemType);
			}
		}

		private void ContentPage_Appearing(object sender, EventArgs e)
		{
			this.tracker.TrackEvent(TrackingEventCategory.PageView, this.GetType().Name);
		}
	}
}
