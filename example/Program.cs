/*
 * The start: loads the app through the Xamarin.Forms platform stand-in and prints what its main
 * page shows. The App Center stand-in prints the tracking lines.
 */
using System;
using LatexFormulaRenderer.Xamarin;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Headless;

HeadlessPlatform.Init();
var app = new App();
HeadlessPlatform.LoadApplication(app);

var mainPage = (MasterDetailPage)app.MainPage;
foreach (var menuItem in ((IMenuViewModel)mainPage.Master.BindingContext).MenuItemList)
    Console.WriteLine($"Menu: {menuItem.Title}");
Console.WriteLine($"Detail: {((NavigationPage)mainPage.Detail).CurrentPage.Title}");
