/*
 * Keeps the side menu's entries keyed by type, the selected entry, and a cache holding one
 * navigation page per entry type. Selecting an entry first makes sure its page exists, creating it
 * from the service locator on first use, and then records the selection. NavigateFromMenu then
 * passes the cached page to the navigation service. The constructor preselects the formula
 * renderer entry, so that entry's page is created when the menu view model is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommonServiceLocator;
using LatexFormulaRenderer.Xamarin.Models;
using LatexFormulaRenderer.Xamarin.Pages.Interfaces;
using LatexFormulaRenderer.Xamarin.Services.Interfaces;
using LatexFormulaRenderer.Xamarin.ViewModels.Interfaces;
using PropertyChanged;
using Xamarin.Forms;
using MenuItem = LatexFormulaRenderer.Xamarin.Models.MenuItem;

namespace LatexFormulaRenderer.Xamarin.ViewModels.Implementations
{
    [AddINotifyPropertyChangedInterface]
    public class MenuViewModel : IMenuViewModel
    {
        private IDictionary<MenuItemType, MenuItem> menuItems;
        public IDictionary<MenuItemType, MenuItem> MenuItems
        {
            get { return menuItems; }
            private set
            {
                if (Equals(menuItems, value))
                    return;

                menuItems = value;
            }
        }

        private ObservableCollection<MenuItem> menuItemList;
        public ObservableCollection<MenuItem> MenuItemList
        {
            get
            {
                // The list is built once, on first read, from the dictionary's values; MenuItems
                // has only a private setter and is assigned in the constructor.
                if (menuItemList == null && MenuItems != null)
                    menuItemList = new ObservableCollection<MenuItem>(MenuItems.Values);
                return menuItemList;
            }
        }

        private MenuItem selectedMenuItem;
        public MenuItem SelectedMenuItem
        {
            get { return selectedMenuItem; }
            private set
            {
                if (Equals(selectedMenuItem, value))
                    return;

                selectedMenuItem = value;
            }
        }

        /// <summary>
        /// Clearing the selection makes SelectedMenuItemPage return null. The navigation service
        /// calls this after showing a page that is not reached through the menu.
        /// </summary>
        public void DeselectMenuItem() => SelectedMenuItem = null;

        private IDictionary<MenuItemType, NavigationPage> menuItemPages;
        public IDictionary<MenuItemType, NavigationPage> MenuItemPages
        {
            get { return menuItemPages; }
            private set
            {
                if (Equals(menuItemPages, value))
                    return;

                menuItemPages = value;
            }
        }

        public NavigationPage SelectedMenuItemPage
        {
            get
            {
                if (SelectedMenuItem == null)
                    return null;

                // The key is always present here, because every non-null selection is set through
                // AssignSelectedMenuItemWithoutNavigating, which adds the page first.
                return MenuItemPages[SelectedMenuItem.Type];
            }
        }

        private readonly INavigationService navigationService = ServiceLocator.Current.GetInstance<INavigationService>();

        public MenuViewModel()
        {
            var menuItemList = new List<MenuItem>
            {
                new MenuItem { Type = MenuItemType.FormulaRenderer, Title = "Formula renderer" },
                new MenuItem { Type = MenuItemType.About, Title = "About" },
            };

            // ToDictionary throws on a duplicate Type, so each entry type may appear only once in
            // the list.
            MenuItems = menuItemList.ToDictionary(x => x.Type, x => x);
            MenuItemPages = new Dictionary<MenuItemType, NavigationPage>();

            AssignSelectedMenuItemWithoutNavigating(MenuItemType.FormulaRenderer);
        }

        protected void AssignSelectedMenuItemWithoutNavigating(MenuItemType menuItemType)
        {
            // The page is added before the selection changes, so SelectedMenuItemPage can index it
            // as soon as the selection is set.
            AddMenuItemPageIfMissing(menuItemType);
            SelectedMenuItem = MenuItems[menuItemType];
        }

        public async Task NavigateFromMenu(MenuItemType menuItemType)
        {
            AssignSelectedMenuItemWithoutNavigating(menuItemType);
            // The cached page is reused, so returning to an entry shows the same page instance
            // along with its current state.
            await navigationService.NavigateToMenuItemPage(SelectedMenuItemPage);
        }

        protected void AddMenuItemPageIfMissing(MenuItemType menuItemType)
        {
            if (!MenuItemPages.ContainsKey(menuItemType))
            {
                Page page;

                switch (menuItemType)
                {
                    case MenuItemType.FormulaRenderer:
                        // The resolved instance is cast with as; the registration for each page
                        // interface must produce a Page for the wrapper to hold real content.
                        page = ServiceLocator.Current.GetInstance<IFormulaRendererPage>() as Page;
                        break;
                    case MenuItemType.About:
                        page = ServiceLocator.Current.GetInstance<IAboutPage>() as Page;
                        break;
                    default:
                        // A type without a case here throws before the selection changes, so the
                        // previous selection and cache stay as they were.
                        throw new Exception("Unsupported menu item type.");
                }

                // Each page is wrapped in a navigation page only once and then cached by entry
                // type.
                MenuItemPages.Add(menuItemType, new NavigationPage(page));
            }
        }
    }
}
