/*
 * Declares an interface with a settable AppOperation purpose, and the operations it can name.
 */
using System.Windows.Forms;

namespace WelroVex
{
	#region MigratorGUI类
	interface IMigratorGUI
	{
		AppOperation Purpose
		{
			get;
			set;
		}
	}

	public enum AppOperation
	{
		Export,
		Import,
		Migrate,
		SilentExport,
		SilentImport,
		Compare,
		Invalid
	}
	#endregion

}
