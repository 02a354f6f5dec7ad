/*
 * Shows the SELECTSIMILARMODE system variable as a set of checkboxes. The constructor localizes
 * the captions through FromZRX.LoadRes, and init then reads the variable's bits into the
 * checkboxes. OK packs the checked boxes back into a bitmask and writes it only when an active
 * document exists. OK, Cancel and Escape all close the owning SEContainer. Select All and Clear
 * All toggle the same five checkboxes that the bitmask covers.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;



using EvnoTec.ZaldeLix.Runtime;
using EvnoTec.ZaldeLix.Colors;
using EvnoTec.ZaldeLix.EditorInput;
using EvnoTec.ZaldeLix.GraphicsInterface;
using EvnoTec.ZaldeLix.DatabaseServices;
using EvnoTec.ZaldeLix.Geometry;
using EvnoTec.ZaldeLix;
using EvnoTec.ZaldeLix.ApplicationServices;
using DialogResult = System.Windows.Forms.DialogResult;

namespace SmartSelect
{
    /// <summary>
    /// UserForm1.xaml 的交互逻辑
    /// </summary>
    public partial class UserForm1 : UserControl
    {
        /// <summary>
        /// Must be assigned before any closing handler runs, because Cancel, OK and Escape all call
        /// Close on it without a null check.
        /// </summary>
        public SEContainer m_Owner;

        public UserForm1()
        {
           this.KeyUp += UserForm1_KeyUp;
           InitializeComponent();
           Select_All_Button.Content = FromZRX.LoadRes(164,"Select All");
           Clear_All_Button.Content = FromZRX.LoadRes(165,"Clear All");
           Cancel_Button.Content = FromZRX.LoadRes(143, "Cancel");
           Help_Button.Content = FromZRX.LoadRes(162, "Help");
           OK_Button.Content = FromZRX.LoadRes(142, "OK");

           Color_Check.Content = FromZRX.LoadRes(147, "Color");
           Layer_Check.Content = FromZRX.LoadRes(148, "Layer");
           Linetype_Check.Content = FromZRX.LoadRes(166, "LInetype");
           LineType_scale_Check.Content = FromZRX.LoadRes(167, "LineType scale");
           LineWeight_Check.Content = FromZRX.LoadRes(150, "LineWeight");
           Plot_style_Check.Content = FromZRX.LoadRes(168, "Plot style");
           Object_Style_Check.Content = FromZRX.LoadRes(169, "Object Style");
           Name_Check.Content = FromZRX.LoadRes(170, "Name");
           LOOptions.Header = FromZRX.LoadRes(171, "List of Options");
           // Runs after InitializeComponent and after the captions are set, because it writes
           // IsChecked on controls that exist only once the XAML has loaded.
           init();

        }


       
       
    

        private void Cancel_Button_Click(object eventSender, EventArgs eventArgs)
        {


            this.m_Owner.Close();
        }

        private void Clear_All_Button_Click(object eventSender, EventArgs eventArgs)
        {

            this.Color_Check.IsChecked = false;
            this.Layer_Check.IsChecked = false;
            this.Linetype_Check.IsChecked = false;
            this.LineWeight_Check.IsChecked = false;
            this.Name_Check.IsChecked = false;
        }

        private void OK_Button_Click(object eventSender, EventArgs eventArgs)
        {

            EvnoTec.ZaldeLix.ApplicationServices.Document objDocument;
            objDocument = EvnoTec.ZaldeLix.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            // With no active document the variable is left unchanged, but the panel still closes
            // below.
            if ((((objDocument) != null)))
            {

                // The mask is built from zero, so only bits 1, 2, 4, 16 and 128 can end up set,
                // and any other bits the variable held are not carried over. For example, Color
                // and LineWeight checked gives 1 + 16 = 17.
                int count = 0;
                if (this.Color_Check.IsChecked == true)
                {
                    count += 1;
                }

                if (this.Layer_Check.IsChecked == true)
                {
                    count += 2;
                }
                if (this.Linetype_Check.IsChecked == true)
                {
                    count += 4;
                }
                if (this.LineWeight_Check.IsChecked == true)
                {
                    count += 16;
                }
                if (this.Name_Check.IsChecked == true)
                {
                    count += 128;
                }
                EvnoTec.ZaldeLix.ApplicationServices.Application.SetSystemVariable("SELECTSIMILARMODE", count);
                
            }
            this.m_Owner.Close();
        }



        private void Select_All_Button_Click(object eventSender, EventArgs eventArgs)
        {

            this.Color_Check.IsChecked = true;
            this.Layer_Check.IsChecked = true;
            this.Linetype_Check.IsChecked = true;
            this.LineWeight_Check.IsChecked = true;
            this.Name_Check.IsChecked = true;


        }
        //自定义form1的initialization
        public void init()
        {
            // An empty string leaves every checkbox at its XAML state. Otherwise the text must
            // parse as an Int16.
            String smvr = System.Convert.ToString(EvnoTec.ZaldeLix.ApplicationServices.Application.GetSystemVariable("SELECTSIMILARMODE"));
            if ((!smvr.Equals("")))
            {
                // Each bit test below sets one checkbox. For example, a value of 130 (128 + 2)
                // checks Layer and Name and unchecks Color, Linetype and LineWeight.
                short smval =System.Convert.ToInt16(smvr);
                if ((smval & 1) == 0)
                {
                    this.Color_Check.IsChecked = false;
                }

                else
                {
                    this.Color_Check.IsChecked = true;
                }
                if ((smval & 2) == 0)
                {
                    this.Layer_Check.IsChecked = false;
                }

                else
                {
                    this.Layer_Check.IsChecked = true;
                }
                if ((smval & 4) == 0)
                {
                    this.Linetype_Check.IsChecked = false;
                }

                else
                {
                    this.Linetype_Check.IsChecked = true;
                }
                if ((smval & 16) == 0)
                {
                    this.LineWeight_Check.IsChecked = false;
                }

                else
                {
                    this.LineWeight_Check.IsChecked = true;
                }
                if ((smval & 128) == 0)
                {
                    this.Name_Check.IsChecked = false;
                }

                else
                {
                    this.Name_Check.IsChecked = true;
                }

            }
        }


      



        private void UserForm1_KeyUp(object sender, KeyEventArgs e)
        {

            // Keys other than Escape are ignored. The handler is attached in the constructor
            // before InitializeComponent runs.
            if (e.Key == Key.Escape)
            {
                this.m_Owner.Close();
            }

        }

        private void Help_Button_Click(object sender, RoutedEventArgs e)
        {
            // Opens the SMARTSEL topic in the ZALDELIX.chm help file and leaves the panel open.
            EvnoTec.ZaldeLix.ApplicationServices.Application.InvokeHelp("ZALDELIX.chm", "SMARTSEL");
        }
    }
}
