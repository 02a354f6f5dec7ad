/*
 * Toolbar history button for the standard Redo command, with singular and plural stack messages
 * drawn from localized ribbon text.
 */
using EvnoTec.Windows.Common;

namespace EvnoTec.Windows.ToolBars
{
	public class QuickAccessRedoButton : ToolBarHistoryButton
	{
		public QuickAccessRedoButton()
			: base(QuickAccessToolBarSource.StandardCommandId(QuickAccessStandardCommands.Redo))
		{
			base.SingularStackMessage = LocalizeRibbonText.Instance["ID_RB4992"];
			base.PluralStackMessage = LocalizeRibbonText.Instance["ID_RB4993"];
		}
	}
}
