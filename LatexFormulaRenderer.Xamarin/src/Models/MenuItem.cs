/*
 * A menu entry whose Title is shown in the list and whose Type MenuPage uses to navigate.
 */
using System.Runtime.CompilerServices;

namespace LatexFormulaRenderer.Xamarin.Models
{
	public class MenuItem
	{
		public MenuItemType Type { get; set; }
		public string Title { get; set; }
	}
}
