/*
 * Tests of the app's features, through the app as the platform stand-in loads it.
 */
using System;
using System.Linq;
using CommonServiceLocator;
using CSharpMath.Forms;
using LatexFormulaRenderer.Xamarin.Pages.Implementations;
using LatexFormulaRenderer.Xamarin.Pages.Interfaces;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using PrideVan.Xamarin.Views.Implementations.Advertisement;
using Xamarin.Forms;
using Xunit;
using static LatexFormulaRenderer.Tests.LoadedApp;

namespace LatexFormulaRenderer.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartShowsMenuAndFormulaPageAndTracksPageViews()
        {
            var app = new LoadedApp();

            Assert.IsType<MenuPage>(app.MainPage.Master);
            Assert.Equal(new[] { "Formula renderer", "About" }, app.MenuViewModel.MenuItemList.Select(item => item.Title));
            Assert.IsType<FormulaRendererPage>(app.DetailPage);
            // A line holds the service name, the event name, then the properties in their order,
            // and only started services print, so these lines also show that Analytics was
            // started.
            Assert.Contains("Analytics: FormulaRendererPage DistributionPlatform=Msix Category=PageView", app.Lines);
            Assert.Contains("Analytics: MenuPage DistributionPlatform=Msix Category=PageView", app.Lines);
        }

        [Fact]
        public void MenuSelectionShowsAboutAndBringsBackTheSameFormulaPage()
        {
            var app = new LoadedApp();
            var formulaPage = app.DetailPage;
            Find<Editor>(formulaPage).Text = "x^2";
            var menuList = Find<ListView>(app.MainPage.Master);
            var items = app.MenuViewModel.MenuItemList;
            app.MainPage.IsPresented = true;

            // Setting SelectedItem on the ListView is what a tap does.
            menuList.SelectedItem = items[1];

            Assert.IsType<AboutPage>(app.DetailPage);
            Assert.False(app.MainPage.IsPresented);
            Assert.Contains("Analytics: NavigationToPage DistributionPlatform=Msix Category=GeneralEvent PageTitle=About", app.Lines);
            Assert.Contains("Analytics: AboutPage DistributionPlatform=Msix Category=PageView", app.Lines);

            menuList.SelectedItem = items[0];

            // The same instance with its text kept shows that the formula page is kept, not
            // rebuilt, when the menu returns to it.
            Assert.Same(formulaPage, app.DetailPage);
            Assert.Equal("x^2", Find<Editor>(app.DetailPage).Text);

            // A null selection must leave the shown page as it is.
            menuList.SelectedItem = null;

            Assert.Same(formulaPage, app.DetailPage);
        }

        [Fact]
        public void FormulaPageRendersSizesClearsAndChangesTheFontSize()
        {
            var page = new LoadedApp().DetailPage;
            var mathView = page.FindByName<MathView>("MathView");
            var fontButtons = Find<Button>(page, button => button.Text == "+ Increase font size").Parent as StackLayout;
            var decreaseButton = Find<Button>(page, button => button.Text == "- Decrease font size");

            Find<Editor>(page).Text = @"\frac{a}{b}";
            Press(page, "Render");

            Assert.Equal(@"\frac{a}{b}", mathView.LaTeX);
            // Before any button press, the page shows formulas at size 38.
            Assert.Equal(38, mathView.FontSize);
            Assert.True(fontButtons.IsVisible);
            // Xamarin.Forms uses -1 as the default WidthRequest, so this waits until the page's
            // delayed resize after the render has run.
            WaitFor(() => mathView.WidthRequest != -1);
            // The request is the measured size plus 10; for example, a measured width of 50 gives
            // 60, compared to 3 decimal places.
            Assert.Equal(mathView.Measure.Value.Width + 10, mathView.WidthRequest, 3);
            Assert.Equal(mathView.Measure.Value.Height + 10, mathView.HeightRequest, 3);

            var renderedWidth = mathView.WidthRequest;
            Press(page, "+ Increase font size");
            Assert.Equal(39, mathView.FontSize);
            // Each press changes the size by 1, and a larger size must give a wider request once
            // the delayed resize runs.
            WaitFor(() => mathView.WidthRequest > renderedWidth);

            // From 39 this takes 35 presses down to the lower bound of 4. Press runs the command
            // even while the button is disabled, so the last press checks the command's own guard.
            while (decreaseButton.IsEnabled)
                Press(page, "- Decrease font size");
            Assert.Equal(4, mathView.FontSize);
            Press(page, "- Decrease font size");
            Assert.Equal(4, mathView.FontSize);

            Press(page, "Clear");

            Assert.Equal(string.Empty, Find<Editor>(page).Text);
            Assert.Equal(string.Empty, mathView.LaTeX);
            Assert.False(fontButtons.IsVisible);
            // With no formula, the view falls back to 40 x 40.
            WaitFor(() => mathView.WidthRequest == 40 && mathView.HeightRequest == 40);
        }

        [Fact]
        public void AboutPageShowsVersionAndAdvertisement()
        {
            new LoadedApp();
            var page = (Page)ServiceLocator.Current.GetInstance<IAboutPage>();

            Assert.Contains(page.Descendants().OfType<Label>(), label => label.Text == "version 1.0.4");
            var advertisement = Find<ContentView>(page);
            Assert.True(advertisement.IsVisible);
            Assert.IsType<MicrosoftAdvertisingSdkView>(advertisement.Content);
        }

        [Fact]
        public void NavigationToTextPageClearsMenuSelectionAndRendersText()
        {
            var app = new LoadedApp();
            var page = (Page)ServiceLocator.Current.GetInstance<ITextRendererPage>();
            var textView = page.FindByName<TextView>("TextView");
            var repainted = false;
            textView.MeasureInvalidated += (sender, e) => repainted = true;

            ServiceLocator.Current.GetInstance<INavigationService>().NavigateToPage(page).Wait();

            Assert.Same(page, app.DetailPage);
            // Showing a page from outside the menu leaves no menu entry selected.
            Assert.Null(app.MenuViewModel.SelectedMenuItem);
            Assert.Contains("Analytics: NavigationToPage DistributionPlatform=Msix Category=GeneralEvent PageTitle=Text renderer", app.Lines);

            Find<Editor>(page).Text = "a + b";
            Press(page, "Render");

            Assert.Equal("a + b", textView.LaTeX);
            // The repaint comes after the render, so the flag is polled.
            WaitFor(() => repainted);

            Press(page, "Clear");

            Assert.Equal(string.Empty, textView.LaTeX);
        }

        [Fact]
        public void TrackerSendsFixedAndExtraPairsAndRefusesARepeatedKey()
        {
            var app = new LoadedApp();
            var tracker = ServiceLocator.Current.GetInstance<ITracker>();

            // The tracker puts DistributionPlatform and Category ahead of the extra pairs, as the
            // line checked below shows.
            tracker.TrackEvent(Xamarin.Models.Tracking.TrackingEventCategory.GeneralEvent, "Action", ("Key", "Value"));
            tracker.TrackError(new InvalidOperationException("failed"), ("Key", "Value"));

            Assert.Contains("Analytics: Action DistributionPlatform=Msix Category=GeneralEvent Key=Value", app.Lines);
            Assert.Contains("Crashes: InvalidOperationException: failed Key=Value", app.Lines);
            // Category is a key the tracker sets itself, so passing it again as an extra pair
            // throws.
            Assert.Throws<ArgumentException>(() => tracker.TrackEvent(
                Xamarin.Models.Tracking.TrackingEventCategory.GeneralEvent, "Action", ("Category", "Other")));
        }
    }
}
