/*
 * Loads a new App through the platform stand-in, as the start does, and captures what the App
 * Center stand-in writes to standard output.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using LatexFormulaRenderer.Xamarin;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Headless;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LatexFormulaRenderer.Tests
{
    public class LoadedApp
    {
        public readonly StringWriter Output = new StringWriter();
        public readonly MasterDetailPage MainPage;

        public LoadedApp()
        {
            Console.SetOut(Output);
            HeadlessPlatform.Init();
            var app = new App();
            HeadlessPlatform.LoadApplication(app);
            MainPage = (MasterDetailPage)app.MainPage;
        }

        public IMenuViewModel MenuViewModel => (IMenuViewModel)MainPage.Master.BindingContext;

        public Page DetailPage => ((NavigationPage)MainPage.Detail).CurrentPage;

        public string[] Lines => Output.ToString().Split(Environment.NewLine);

        public static T Find<T>(Element root, Func<T, bool> match = null) where T : Element
            => root.Descendants().OfType<T>().First(element => match == null || match(element));

        public static void Press(Element root, string buttonText)
            => Find<Button>(root, button => button.Text == buttonText).Command.Execute(null);

        /// <summary>
        /// Waits for work that the pages delay, such as resizing after a render.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            for (var waited = 0; !condition() && waited < 5000; waited += 20)
                Thread.Sleep(20);
            Assert.True(condition());
        }
    }
}
