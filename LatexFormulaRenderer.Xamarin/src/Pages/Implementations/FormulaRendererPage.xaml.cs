/*
 * Code-behind for the formula page: it gets the tracker and view model from the service locator
 * and binds the view model to the page. It also resizes the MathView each time the view model
 * reports new formula text. Each appearance logs a page-view event under the class name.
 */
using System;
using System.Threading.Tasks;
using CommonServiceLocator;
using CSharpMath.Forms;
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
	public partial class FormulaRendererPage : ContentPage, IFormulaRendererPage
	{
		private readonly IFormulaRendererViewModel viewModel;
		private readonly ITracker tracker;

		public FormulaRendererPage()
		{
			tracker = ServiceLocator.Current.GetInstance<ITracker>();
			viewModel = ServiceLocator.Current.GetInstance<IFormulaRendererViewModel>();

			InitializeComponent();

			ConfigureViewModel();

			BindingContext = viewModel;
		}

		/// <summary>
		/// Explicit IPage implementation that forwards to the page's own BindingContext.
		/// </summary>
		object IPage.BindingContext { get => base.BindingContext; set => base.BindingContext = value; }

		private void ContentPage_Appearing(object sender, EventArgs e)
		{
			tracker.TrackEvent(TrackingEventCategory.PageView, GetType().Name);
		}

		protected void ConfigureViewModel()
		{
			viewModel.SubscribeToMathViewFormulaTextModified(async newMathViewFormulaText =>
			{
				// The 0.1 s wait comes before Measure is read, so the size is taken after the new
				// LaTeX binding has had time to reach the MathView.
				await Task.Delay(TimeSpan.FromSeconds(0.1));

				// Adds 10 to each measured side, or falls back to 40 when there is no measurement:
				// a 120×30 measure gives a 130×40 request.
				MathView.WidthRequest = MathView.Measure.HasValue ? (MathView.Measure.Value.Width + 10) : 40;
				MathView.HeightRequest = MathView.Measure.HasValue ? (MathView.Measure.Value.Height + 10) : 40;

				// Redraws the surface at the new size.
				MathView.InvalidateSurface();
			});
		}
	}
}
