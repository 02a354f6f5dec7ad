using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZwInstallAction
{
	/// <summary>
	/// The window /clearall (/ca) opens; Program shows it modally and reads no result from it.
	/// </summary>
	public class FormFix : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FormFix()
		{
			InitializeComponent();
			this.Icon = ZwInstallAction.Properties.ZwInstallActionRes.ZALDELIXIcon;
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
            this.SuspendLayout();
            //
            // FormFix
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Name = "FormFix";
            this.Text = "FormFix";
            this.ResumeLayout(false);

        }
        #endregion
	}
}
