namespace WelroVex
{
    partial class frmIEDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIEDialog));
            this.btnOK = new System.Windows.Forms.Button();
            this.prsPercentage = new System.Windows.Forms.ProgressBar();
            this.labDescription = new System.Windows.Forms.Label();
            this.labInformation = new System.Windows.Forms.Label();
            this.ckbShowLog = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(453, 142);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // prsPercentage
            // 
            this.prsPercentage.Location = new System.Drawing.Point(31, 60);
            this.prsPercentage.Margin = new System.Windows.Forms.Padding(2);
            this.prsPercentage.Name = "prsPercentage";
            this.prsPercentage.Size = new System.Drawing.Size(514, 23);
            this.prsPercentage.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prsPercentage.TabIndex = 1;
            // 
            // labDescription
            // 
            this.labDescription.Location = new System.Drawing.Point(29, 9);
            this.labDescription.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labDescription.Name = "labDescription";
            this.labDescription.Size = new System.Drawing.Size(516, 44);
            this.labDescription.TabIndex = 2;
            this.labDescription.Text = "Description...";
            // 
            // labInformation
            // 
            this.labInformation.Location = new System.Drawing.Point(29, 85);
            this.labInformation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labInformation.Name = "labInformation";
            this.labInformation.Size = new System.Drawing.Size(516, 40);
            this.labInformation.TabIndex = 3;
            this.labInformation.Text = "Processing...";
            // 
            // ckbShowLog
            // 
            this.ckbShowLog.Checked = true;
            this.ckbShowLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowLog.Location = new System.Drawing.Point(218, 142);
            this.ckbShowLog.Margin = new System.Windows.Forms.Padding(2);
            this.ckbShowLog.Name = "ckbShowLog";
            this.ckbShowLog.Size = new System.Drawing.Size(231, 21);
            this.ckbShowLog.TabIndex = 4;
            this.ckbShowLog.Text = "Show &log when completion";
            this.ckbShowLog.UseVisualStyleBackColor = true;
            // 
            // frmIEDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 176);
            this.Controls.Add(this.ckbShowLog);
            this.Controls.Add(this.labInformation);
            this.Controls.Add(this.labDescription);
            this.Controls.Add(this.prsPercentage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIEDialog";
            this.Shown += new System.EventHandler(this.frmIEDialog_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ProgressBar prsPercentage;
        private System.Windows.Forms.Label labDescription;
        private System.Windows.Forms.Label labInformation;
        private System.Windows.Forms.CheckBox ckbShowLog;
    }
}
