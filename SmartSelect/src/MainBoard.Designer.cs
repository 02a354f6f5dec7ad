using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;


[DesignerGenerated()]
public class MainBoard : UserControl {
	public MainBoard() {
		InitializeComponent();
	}

	[DebuggerNonUserCode()]
	protected override void Dispose(bool disposing) {
		try {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
		} finally {
			base.Dispose(disposing);
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent() {
			this.WPFHost = new System.Windows.Forms.Integration.ElementHost();
			this.SuspendLayout();
			// 
			// WPFHost
			// 
			this.WPFHost.AutoSize = true;
			this.WPFHost.BackColor = System.Drawing.Color.WhiteSmoke;
			this.WPFHost.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WPFHost.Location = new System.Drawing.Point(0, 0);
			this.WPFHost.Margin = new System.Windows.Forms.Padding(0);
			this.WPFHost.Name = "WPFHost";
			this.WPFHost.Size = new System.Drawing.Size(225, 640);
			this.WPFHost.TabIndex = 0;
			this.WPFHost.Text = "ElementHost1";
			this.WPFHost.Child = null;
			// 
			// MainBoard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.WPFHost);
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "MainBoard";
			this.Size = new System.Drawing.Size(225, 640);
			this.ResumeLayout(false);
			this.PerformLayout();

	}

	private System.ComponentModel.IContainer components;

	internal virtual System.Windows.Forms.Integration.ElementHost WPFHost {
		get;
		[MethodImpl(MethodImplOptions.Synchronized)]
		set;
	}
}
