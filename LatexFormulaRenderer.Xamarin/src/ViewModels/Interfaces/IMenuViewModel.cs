/*
 * Contract for the side menu: items keyed by MenuItemType, plus an observable list for binding, a
 * read-only selection with its own deselect method, and a NavigationPage per item type.
 */
using LatexFormulaRenderer.Xamarin.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = LatexFormulaRenderer.Xamarin.Models.MenuItem;

namespace LatexFormulaRenderer.Xamarin.ViewModels.Interfaces
{
    public interface IMenuViewModel
    {
        IDictionary<MenuItemType, MenuItem> MenuItems { get; }

        ObservableCollection<MenuItem> MenuItemList { get; }

        MenuItem SelectedMenuItem { get; }

        void DeselectMenuItem();

        IDictionary<MenuItemType, NavigationPage> MenuItemPages {get;}

        NavigationPage SelectedMenuItemPage { get; }

        /// <summary>
        /// The MenuItemType argument is the same key used by MenuItems and MenuItemPages.
        /// </summary>
        Task NavigateFromMenu(MenuItemType menuItemType);
    }
}
