/*
 * Shows a window with a multiline description and an OK button that closes it. The icon and text
 * come from the resource class, and the language is read once, in the constructor, from the shared
 * CustomActions instance, so changing it later does not change an open form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZwInstallAction
{
	/// <summary>
	/// Summary description for ZALDELIX.
	/// </summary>
	public class ZALDELIX : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;

		private System.Windows.Forms.Button btn_OK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ZALDELIX()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.Icon = ZwInstallAction.Properties.ZwInstallActionRes.ZALDELIXIcon;
            // zh-cn and zh-tw, compared after ToLower, pick the Chinese descriptions; every other
            // language, including an unknown one, shows English.
            if (CustomActions.Actions.ProductLanguage.ToLower() == "zh-cn")
            {
                textBox1.Text = ZwInstallAction.Properties.ZwInstallActionRes.IDS_MSG_DISCRIPTION_CHS;
            }
            else if (CustomActions.Actions.ProductLanguage.ToLower() == "zh-tw")
            {
                textBox1.Text = ZwInstallAction.Properties.ZwInstallActionRes.IDS_MSG_DISCRIPTION_CHT;
            }
            else
            {
                textBox1.Text = ZwInstallAction.Properties.ZwInstallActionRes.IDS_MSG_DISCRIPTION_ENU;
            }

            // To avoid selecting the first character in textbox when form load
            textBox1.Select(0,0);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(66, 26);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(427, 357);
            this.textBox1.TabIndex = 0;
            //
            // btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(214, 415);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // ZALDELIX
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 470);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.textBox1);
            this.Name = "ZALDELIX";
            this.Text = "ZwInstallAction";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Closes the form without setting DialogResult itself.
            this.Close();
        }
	}
}
