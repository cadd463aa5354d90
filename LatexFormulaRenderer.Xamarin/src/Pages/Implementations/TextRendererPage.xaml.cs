/*
 * Code-behind of the text renderer page. It takes its view model and tracker from the service
 * locator, repaints the math view whenever the view model reports new text, and logs a page view
 * on each appearance.
 */
using System;
using System.Threading.Tasks;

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
	public partial class TextRendererPage : ContentPage, ITextRendererPage
	{
		private readonly ITextRendererViewModel viewModel = Current.GetInstance<ITextRendererViewModel>();
		private readonly ITracker tracker = Current.GetInstance<ITracker>();

		public TextRendererPage()
		{
			// This runs first so that TextView exists before the subscription's callback can refer
			// to it.
			this.InitializeComponent();
			this.ConfigureViewModel();
			this.BindingContext = this.viewModel;
		}

		private void ContentPage_Appearing(object sender, EventArgs e)
		{
			this.tracker.TrackEvent(TrackingEventCategory.PageView, this.GetType().Name);
		}

		protected void ConfigureViewModel()
		{
			// The new text is ignored here, because the view receives it through its LaTeX binding
			// and is only told to repaint.
			this.viewModel.SubscribeToTextViewTextModified(async newTextViewText =>
			{
				await this.RefreshTextView();
			});
		}

		private async Task RefreshTextView()
		{
			// Awaiting 0.1 seconds yields first, so the repaint runs after the current change
			// notification has returned.
			await Task.Delay(TimeSpan.FromSeconds(0.1));
			this.TextView.InvalidateSurface();
		}
	}
}
