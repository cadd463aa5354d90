using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LatexFormulaRenderer.Xamarin.Pages.Implementations
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MenuPage : ContentPage
	{
	}
}
