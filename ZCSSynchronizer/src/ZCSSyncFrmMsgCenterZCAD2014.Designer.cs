#region Sect 17
namespace ZCSSynchronizer
{
    partial class ZCSSyncFrmMsgCenterZCAD2014
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            // ZCSSyncFrmMsgCenterZCAD2014
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 139);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZCSSyncFrmMsgCenterZCAD2014";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ZCSSyncFrmMsgCenterZCAD2014";
            this.Load += new System.EventHandler(this.FrmMesCenter_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#endregion
