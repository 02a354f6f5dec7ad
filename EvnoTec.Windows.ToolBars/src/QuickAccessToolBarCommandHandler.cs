/*
 * Handles quick access toolbar menu commands. It disables the position command while the ribbon is
 * missing, hidden or vertical. After the base execution runs, it matches the menu item id to
 * toggle the menu bar, remove the target item, or add a separator on the current toolbar.
 */
using System;
using EvnoTec.Private.Windows.ToolBars;

namespace EvnoTec.Windows.ToolBars
{
	internal class QuickAccessToolBarCommandHandler : ToolBarCommandHandler
	{
		protected override bool OnCanExecute(object parameter)
		{
			RibbonMenuItem ribbonMenuItem = parameter as RibbonMenuItem;
			bool isPositionCommand = ribbonMenuItem?.Id.Equals(QuickAccessToolBarSource.PositionQuickAccessToolBarCommandId) ?? false;
			// True when there is no ribbon, or it is hidden, or it is vertical; a visible
			// horizontal ribbon gives false.
			bool ribbonUnavailable = ComponentManager.Ribbon == null || (ComponentManager.Ribbon != null && (!ComponentManager.Ribbon.IsVisible || ComponentManager.Ribbon.RibbonOrientation == System.Windows.Controls.Orientation.Vertical));
			// Only the position command is gated; any other parameter falls through to the base
			// check.
			if (isPositionCommand && ribbonUnavailable)
			{
				return false;
			}
			return base.OnCanExecute(parameter);
		}

		protected override void OnExecute(object parameter)
		{
			base.OnExecute(parameter);
			RibbonMenuItem ribbonMenuItem = parameter as RibbonMenuItem;
			QuickAccessToolBarSource quickAccessToolBar = ComponentManager.QuickAccessToolBar;
			if (quickAccessToolBar != null && ribbonMenuItem?.Id != null)
			{
				if (ribbonMenuItem.Id.Equals(QuickAccessToolBarSource.ShowMenuBarCommandId))
				{
					// Passes the inverse of the current visibility, so each execution toggles the
					// menu bar.
					quickAccessToolBar.ShowMenuBar(ribbonMenuItem, !quickAccessToolBar.IsMenuBarVisible);
				}
				else if (ribbonMenuItem.Id.Equals(QuickAccessToolBarSource.RemoveFromQATMenuPickId))
				{
					quickAccessToolBar.RemoveTargetItemFromQAT();
				}
				else if (ribbonMenuItem.Id.Equals(QuickAccessToolBarSource.AddSeparatorMenuPickId))
				{
					quickAccessToolBar.AddSeparatorAfterTargetItem();
				}
			}
		}
	}
}
