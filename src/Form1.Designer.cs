namespace WTCommTest
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelRawUnit;
        private DevExpress.XtraEditors.LabelControl labelRawWeight;
        private DevExpress.XtraEditors.LabelControl labelUnit;
        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.LabelControl lblZero;
        private DevExpress.XtraEditors.TextEdit txtWeight;
        private DevExpress.XtraEditors.SimpleButton buttonZero;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonDone;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private AxWTComm_OCX.AxWTComm axWTComm;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelRawUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelRawWeight = new DevExpress.XtraEditors.LabelControl();
            this.labelUnit = new DevExpress.XtraEditors.LabelControl();
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.lblZero = new DevExpress.XtraEditors.LabelControl();
            this.txtWeight = new DevExpress.XtraEditors.TextEdit();
            this.buttonZero = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDone = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.axWTComm = new AxWTComm_OCX.AxWTComm();
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWTComm)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Location = new System.Drawing.Point(29, 138);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(79, 13);
            this.labelControl2.TabIndex = 17;
            this.labelControl2.Text = "Raw Scale Data:";
            // 
            // labelRawUnit
            // 
            this.labelRawUnit.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRawUnit.Location = new System.Drawing.Point(190, 136);
            this.labelRawUnit.Name = "labelRawUnit";
            this.labelRawUnit.Size = new System.Drawing.Size(16, 19);
            this.labelRawUnit.TabIndex = 16;
            this.labelRawUnit.Text = "oz";
            // 
            // labelRawWeight
            // 
            this.labelRawWeight.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRawWeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelRawWeight.Location = new System.Drawing.Point(114, 137);
            this.labelRawWeight.Name = "labelRawWeight";
            this.labelRawWeight.Size = new System.Drawing.Size(70, 16);
            this.labelRawWeight.TabIndex = 15;
            this.labelRawWeight.Text = "x.xx";
            // 
            // labelUnit
            // 
            this.labelUnit.Appearance.Font = new System.Drawing.Font("Courier New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUnit.Location = new System.Drawing.Point(220, 55);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(48, 31);
            this.labelUnit.TabIndex = 14;
            this.labelUnit.Text = "lbs";
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(5, 24);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(53, 13);
            this.labelStatus.TabIndex = 13;
            this.labelStatus.Text = "labelStatus";
            // 
            // lblZero
            // 
            this.lblZero.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZero.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblZero.Location = new System.Drawing.Point(42, 62);
            this.lblZero.Name = "lblZero";
            this.lblZero.Size = new System.Drawing.Size(30, 20);
            this.lblZero.TabIndex = 12;
            this.lblZero.Text = ">0<";
            // 
            // txtWeight
            // 
            this.txtWeight.EditValue = "x.xx";
            this.txtWeight.Enabled = false;
            this.txtWeight.Location = new System.Drawing.Point(78, 52);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWeight.Properties.Appearance.Options.UseFont = true;
            this.txtWeight.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.txtWeight.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Courier New", 20.25F, System.Drawing.FontStyle.Bold);
            this.txtWeight.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.txtWeight.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txtWeight.Properties.AppearanceDisabled.Options.UseFont = true;
            this.txtWeight.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.txtWeight.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtWeight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtWeight.Size = new System.Drawing.Size(136, 38);
            this.txtWeight.TabIndex = 10;
            // 
            // buttonZero
            // 
            this.buttonZero.Location = new System.Drawing.Point(151, 95);
            this.buttonZero.Name = "buttonZero";
            this.buttonZero.Size = new System.Drawing.Size(63, 26);
            this.buttonZero.TabIndex = 8;
            this.buttonZero.Text = "ZERO";
            this.buttonZero.Click += new System.EventHandler(this.buttonZero_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.Location = new System.Drawing.Point(331, 72);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 54);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonDone
            // 
            this.buttonDone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonDone.Location = new System.Drawing.Point(331, 12);
            this.buttonDone.Name = "buttonDone";
            this.buttonDone.Size = new System.Drawing.Size(88, 54);
            this.buttonDone.TabIndex = 9;
            this.buttonDone.Text = "Done";
            this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.labelStatus);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.buttonZero);
            this.groupControl1.Controls.Add(this.labelRawUnit);
            this.groupControl1.Controls.Add(this.txtWeight);
            this.groupControl1.Controls.Add(this.labelRawWeight);
            this.groupControl1.Controls.Add(this.lblZero);
            this.groupControl1.Controls.Add(this.labelUnit);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(305, 163);
            this.groupControl1.TabIndex = 18;
            this.groupControl1.Text = "Scale Data";
            // 
            // axWTComm
            // 
            this.axWTComm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.axWTComm.Enabled = true;
            this.axWTComm.Location = new System.Drawing.Point(381, 132);
            this.axWTComm.Name = "axWTComm";
            this.axWTComm.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWTComm.OcxState")));
            this.axWTComm.Size = new System.Drawing.Size(36, 33);
            this.axWTComm.TabIndex = 19;
            this.axWTComm.OnScaleComm += new System.EventHandler(this.axWTComm_OnScaleComm);

            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 192);
            this.Controls.Add(this.axWTComm);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDone);
            this.MinimumSize = new System.Drawing.Size(447, 230);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.xWeightScalePrompt_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xWeightScalePrompt_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.txtWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWTComm)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
