using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Drawing;

namespace WinFormDebugHelper
{
    [DesignerGenerated()]
    public class Container : System.Windows.Forms.UserControl
    {
        private IContainer components;
        [AccessedThroughProperty("EHost")]
        private ElementHost _EHost;
        public Container() : base()
        {
            this.InitializeComponent();
        }
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.EHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            this.EHost.AutoSize = true;
            this.EHost.Dock = DockStyle.Fill;
            this.EHost.Location = new Point(0, 0);
            this.EHost.Name = "EHost";
            this.EHost.Size = new Size(185, 631);
            this.EHost.TabIndex = 0;
            this.EHost.Text = "ElementHost1";
            this.EHost.Child = null;
            this.AutoScaleDimensions = new SizeF(8f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.EHost);
            this.Name = "Container";
            this.Size = new Size(185, 631);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal virtual ElementHost EHost
        {
            get
            {
                return this._EHost;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._EHost = value;
            }
        }
    }
}
