namespace WelroVex
{
    partial class frmMain {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.btnProcess = new System.Windows.Forms.Button();
            this.lbIndicator = new System.Windows.Forms.Label();
            this.btnProcess2 = new System.Windows.Forms.Button();
            this.btnCompress = new System.Windows.Forms.Button();
            this.btnDecompress = new System.Windows.Forms.Button();
            this.cbAllProducts = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPackup = new System.Windows.Forms.Button();
            this.prbPacking = new System.Windows.Forms.ProgressBar();
            this.labPackMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDistribute = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(111, 95);
            this.btnProcess.Margin = new System.Windows.Forms.Padding(4);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(100, 29);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "&Process1";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // lbIndicator
            // 
            this.lbIndicator.AutoSize = true;
            this.lbIndicator.Location = new System.Drawing.Point(108, 35);
            this.lbIndicator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbIndicator.Name = "lbIndicator";
            this.lbIndicator.Size = new System.Drawing.Size(87, 15);
            this.lbIndicator.TabIndex = 1;
            this.lbIndicator.Text = "waiting...";
            // 
            // btnProcess2
            // 
            this.btnProcess2.Location = new System.Drawing.Point(219, 95);
            this.btnProcess2.Margin = new System.Windows.Forms.Padding(4);
            this.btnProcess2.Name = "btnProcess2";
            this.btnProcess2.Size = new System.Drawing.Size(100, 29);
            this.btnProcess2.TabIndex = 0;
            this.btnProcess2.Text = "&Process2";
            this.btnProcess2.UseVisualStyleBackColor = true;
            this.btnProcess2.Click += new System.EventHandler(this.btnProcess_Click2);
            // 
            // btnCompress
            // 
            this.btnCompress.Location = new System.Drawing.Point(111, 146);
            this.btnCompress.Margin = new System.Windows.Forms.Padding(4);
            this.btnCompress.Name = "btnCompress";
            this.btnCompress.Size = new System.Drawing.Size(100, 29);
            this.btnCompress.TabIndex = 2;
            this.btnCompress.Text = "&Compress";
            this.btnCompress.UseVisualStyleBackColor = true;
            this.btnCompress.Click += new System.EventHandler(this.btnCompress_Click);
            // 
            // btnDecompress
            // 
            this.btnDecompress.Location = new System.Drawing.Point(220, 146);
            this.btnDecompress.Margin = new System.Windows.Forms.Padding(4);
            this.btnDecompress.Name = "btnDecompress";
            this.btnDecompress.Size = new System.Drawing.Size(100, 29);
            this.btnDecompress.TabIndex = 3;
            this.btnDecompress.Text = "&Decompress";
            this.btnDecompress.UseVisualStyleBackColor = true;
            this.btnDecompress.Click += new System.EventHandler(this.btnDecompress_Click);
            // 
            // cbAllProducts
            // 
            this.cbAllProducts.FormattingEnabled = true;
            this.cbAllProducts.Location = new System.Drawing.Point(199, 198);
            this.cbAllProducts.Name = "cbAllProducts";
            this.cbAllProducts.Size = new System.Drawing.Size(309, 23);
            this.cbAllProducts.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Installed product";
            // 
            // btnPackup
            // 
            this.btnPackup.Location = new System.Drawing.Point(514, 198);
            this.btnPackup.Name = "btnPackup";
            this.btnPackup.Size = new System.Drawing.Size(75, 23);
            this.btnPackup.TabIndex = 6;
            this.btnPackup.Text = "&Packup";
            this.btnPackup.UseVisualStyleBackColor = true;
            this.btnPackup.Click += new System.EventHandler(this.btnPackup_Click);
            // 
            // prbPacking
            // 
            this.prbPacking.Location = new System.Drawing.Point(53, 250);
            this.prbPacking.Name = "prbPacking";
            this.prbPacking.Size = new System.Drawing.Size(536, 23);
            this.prbPacking.TabIndex = 7;
            // 
            // labPackMsg
            // 
            this.labPackMsg.AutoSize = true;
            this.labPackMsg.Location = new System.Drawing.Point(53, 280);
            this.labPackMsg.Name = "labPackMsg";
            this.labPackMsg.Size = new System.Drawing.Size(0, 15);
            this.labPackMsg.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(595, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDistribute
            // 
            this.btnDistribute.Location = new System.Drawing.Point(596, 197);
            this.btnDistribute.Name = "btnDistribute";
            this.btnDistribute.Size = new System.Drawing.Size(75, 23);
            this.btnDistribute.TabIndex = 10;
            this.btnDistribute.Text = "Di&stribute";
            this.btnDistribute.UseVisualStyleBackColor = true;
            this.btnDistribute.Click += new System.EventHandler(this.btnDistribute_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(727, 616);
            this.Controls.Add(this.btnDistribute);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.labPackMsg);
            this.Controls.Add(this.prbPacking);
            this.Controls.Add(this.btnPackup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbAllProducts);
            this.Controls.Add(this.btnDecompress);
            this.Controls.Add(this.btnCompress);
            this.Controls.Add(this.lbIndicator);
            this.Controls.Add(this.btnProcess2);
            this.Controls.Add(this.btnProcess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "Zaldelix+ Migrator";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Label lbIndicator;
        private System.Windows.Forms.Button btnProcess2;
        private System.Windows.Forms.Button btnCompress;
        private System.Windows.Forms.Button btnDecompress;
        private System.Windows.Forms.ComboBox cbAllProducts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPackup;
        private System.Windows.Forms.ProgressBar prbPacking;
        private System.Windows.Forms.Label labPackMsg;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDistribute;
    }
}
