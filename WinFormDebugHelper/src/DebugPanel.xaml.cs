/*
 * Lists custom command names and runs the selected one in the active document. The text box above
 * the list autocompletes typed text against the sorted names and keeps the list selection in step,
 * while an empty box shows a gray placeholder. Every handler treats the gray foreground as the
 * placeholder flag, and m_bChangingTxt tells onSelChanged that a selection change came from
 * typing.
 */
using System;
using System.Collections.Generic;
using EvnoTec.ZaldeLix.ApplicationServices;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Markup;
using Application = EvnoTec.ZaldeLix.ApplicationServices.Application;
using Color = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using EvnoTec.ZaldeLix.Runtime;
using WinFormDebugHelper.WinFormDebugHelper;
namespace WinFormDebugHelper
{
    public partial class DebugPanel : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// This same instance stays bound as the list's ItemsSource, so refreshing clears and
        /// refills it rather than replacing it.
        /// </summary>
        ObservableCollection<string> m_CmdList = new ObservableCollection<string>();
        /// <summary>
        /// True only while tbCmd_TextChanged adjusts the list selection, so onSelChanged keeps the
        /// typed text instead of restoring the placeholder.
        /// </summary>
        bool m_bChangingTxt = false;
        public DebugPanel()
        {
            this.InitializeComponent();
            this.RefreshCmds();
            this.lbCMDList.ItemsSource = m_CmdList;
            // The brush is created here so later handlers can recolor it in place, and it is
            // grayed before the placeholder text is set so tbCmd_TextChanged ignores that text.
            tbCmd.Foreground = new System.Windows.Media.SolidColorBrush(Colors.DarkGray);
            tbCmd.Text = FromZRX.LoadRes(AppRes.IDS_DbgHlp_Msg, "Your command...");
            btnReload.Content = FromZRX.LoadRes(AppRes.IDS_DbgHlp_Refresh, "Refresh");
            btnRun.Content = FromZRX.LoadRes(AppRes.IDS_DbgHlp_Run, "Run");
        }
        private void onLbMouseDown(object sender, MouseButtonEventArgs e)
        {
            var lb = (ListBox)sender;
            // Clearing the selection raises onSelChanged, which restores the placeholder; taking
            // focus moves it away from tbCmd.
            lb.SelectedIndex = -1;
            lb.Focus();
        }
        private void onSelChanged(object sender, SelectionChangedEventArgs e)
        {
            var lb = (ListBox)sender;
            if (lb.SelectedIndex == -1)
            {
                if (!m_bChangingTxt)
                {
                    System.Windows.Media.SolidColorBrush sb = (System.Windows.Media.SolidColorBrush)tbCmd.Foreground;
                    sb.Color = Colors.DarkGray;
                    tbCmd.Text = FromZRX.LoadRes(AppRes.IDS_DbgHlp_Msg, "Your command...");
                }
            }
            else
            {
                System.Windows.Media.SolidColorBrush sb = (System.Windows.Media.SolidColorBrush)tbCmd.Foreground;
                sb.Color = Colors.Black;
                tbCmd.Text = Conversions.ToString(lb.SelectedItem);
            }
        }
        private void RefreshCmds()
        {
            List<string> cmdList = NetCommandDebugHelper.GetCustomCmdNames();
            cmdList.Sort();
            m_CmdList.Clear();
            foreach (string cmd in cmdList)
                m_CmdList.Add(cmd);
        }
        private void tbCmd_TextChanged(object sender, TextChangedEventArgs e)
        {
            System.Windows.Media.SolidColorBrush sb;
            var tb = (TextBox)sender;
            string strSrc = tb.Text;
            sb = (System.Windows.Media.SolidColorBrush)tbCmd.Foreground;
            // There is nothing to complete when the box is empty or still shows the placeholder.
            if (Operators.CompareString(strSrc, "", false) == 0 | sb.Color == Colors.DarkGray)
                return;
            m_bChangingTxt = true;
            foreach (string strDst in m_CmdList)
            {
                // The first name in sorted order whose start matches the typed text, ignoring
                // case, wins; with LINE and LIST, typing L completes to LINE and typing LIS
                // completes to LIST.
                if (strDst.Length >= strSrc.Length &&
                   string.Compare(strSrc, strDst.Substring(0, strSrc.Length), true) == 0)
                {
                    // Only the first change is read; with no changes the extra slot leaves a
                    // zeroed entry there, so nothing is completed.
                    TextChange[] arChanges = new TextChange[e.Changes.Count + 1];
                    e.Changes.CopyTo(arChanges, 0);
                    // Backspace does not complete again while a command is selected, so with L
                    // typed and INE highlighted, deleting the highlight leaves L in the box.
                    if (arChanges[0].AddedLength > 0 ||
                       (arChanges[0].RemovedLength > 0 && lbCMDList.SelectedIndex == -1))
                    {
                        tbCmd.Text = strDst;
                        // Highlights the completed tail so the next keystroke overwrites it.
                        tbCmd.Select(strSrc.Length, tbCmd.Text.Length - strSrc.Length);
                        lbCMDList.SelectedItem = strDst;
                        lbCMDList.ScrollIntoView(strDst);
                    }
                    m_bChangingTxt = false;
                    return;
                }
            }
            // No name matches, so the list selection is cleared while the flag is still set and
            // the typed text stays.
            lbCMDList.SelectedIndex = -1;
            m_bChangingTxt = false;
        }
        private void tbCmd_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Media.SolidColorBrush sb;
            var tb = (TextBox)sender;
            sb = (System.Windows.Media.SolidColorBrush)tbCmd.Foreground;
            // A gray brush means the box holds the placeholder, which is cleared when the box gets
            // focus.
            if (sb.Color == Colors.DarkGray)
            {
                sb.Color = Colors.Black;
                tb.Text = "";
            }
        }
        private void tbCmd_LostFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Media.SolidColorBrush sb;
            var tb = (TextBox)sender;
            sb = (System.Windows.Media.SolidColorBrush)tbCmd.Foreground;
            if (Operators.CompareString(tb.Text, "", false) == 0)
            {
                sb.Color = Colors.DarkGray;
                tb.Text = FromZRX.LoadRes(AppRes.IDS_DbgHlp_Msg, "Your command...");
            }
        }
        private void RunCmd()
        {
            // Runs the selected list item, not the text in the box; with no active document
            // nothing happens.
            if (lbCMDList.SelectedIndex != -1)
            {
                Document curDoc = Application.DocumentManager.MdiActiveDocument;
                if (curDoc != null)
                {
                    // The document stays locked until Execute returns.
                    using (curDoc.LockDocument())
                    {
                        NetCommandDebugHelper.Execute(Conversions.ToString(lbCMDList.SelectedItem));
                    }
                }
            }
            else
            {
                Interaction.MsgBox(FromZRX.LoadRes(AppRes.IDS_DbgHlp_Warning, "Please select a command"), 
                    Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
            }
        }
        private void btnRun_Click(object sender, RoutedEventArgs e)
        {
            this.RunCmd();
        }
        private void btnReload_Click(object sender, RoutedEventArgs e)
        {
            tbCmd.Text = FromZRX.LoadRes(AppRes.IDS_DbgHlp_Msg, "Your command...");
            System.Windows.Media.SolidColorBrush sb = (System.Windows.Media.SolidColorBrush)tbCmd.Foreground;
            sb.Color = Colors.DarkGray;
            lbCMDList.SelectedIndex = -1;
            this.RefreshCmds();
        }
        private void lbCMDList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.RunCmd();
        }
    }
}
