using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Microsoft.VisualBasic.CompilerServices;

namespace SmartSelect
{
    /// <summary>
    /// Dialog window of the Select Similar settings; the WPF UserForm1 sits in EHost.
    /// </summary>
    [DesignerGenerated()]
    public class SEContainer : Form
    {
        private IContainer components;

        public SEContainer()
        {
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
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
            this.EHost = new ElementHost();
            this.SuspendLayout();
            this.EHost.Dock = DockStyle.Fill;
            this.EHost.Location = new Point(0, 0);
            this.EHost.Name = "EHost";
            this.EHost.Size = new Size(300, 240);
            this.EHost.TabIndex = 0;
            this.EHost.Text = "ElementHost1";
            this.EHost.Child = null;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(300, 240);
            this.Controls.Add(this.EHost);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "SEContainer";
            this.ResumeLayout(false);
        }

        internal virtual ElementHost EHost
        {
            get;
            [MethodImpl(MethodImplOptions.Synchronized)]
            set;
        }
    }
}
