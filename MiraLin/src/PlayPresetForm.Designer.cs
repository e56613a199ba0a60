namespace MiraLin
{
    partial class PlayPresetForm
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

        ///<summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode kann nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayPresetForm));
            this.chkEnable1 = new System.Windows.Forms.CheckBox();
            this.txtToolTip1 = new System.Windows.Forms.TextBox();
            this.txtPath1 = new System.Windows.Forms.TextBox();
            this.btnFile1 = new System.Windows.Forms.Button();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grp2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtToolTip2 = new System.Windows.Forms.TextBox();
            this.btnFile2 = new System.Windows.Forms.Button();
            this.chkEnable2 = new System.Windows.Forms.CheckBox();
            this.txtPath2 = new System.Windows.Forms.TextBox();
            this.grp3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtToolTip3 = new System.Windows.Forms.TextBox();
            this.btnFile3 = new System.Windows.Forms.Button();
            this.chkEnable3 = new System.Windows.Forms.CheckBox();
            this.txtPath3 = new System.Windows.Forms.TextBox();
            this.grp4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtToolTip4 = new System.Windows.Forms.TextBox();
            this.btnFile4 = new System.Windows.Forms.Button();
            this.chkEnable4 = new System.Windows.Forms.CheckBox();
            this.txtPath4 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grp1.SuspendLayout();
            this.grp2.SuspendLayout();
            this.grp3.SuspendLayout();
            this.grp4.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkEnable1
            // 
            this.chkEnable1.AutoSize = true;
            this.chkEnable1.Location = new System.Drawing.Point(18, 21);
            this.chkEnable1.Name = "chkEnable1";
            this.chkEnable1.Size = new System.Drawing.Size(59, 17);
            this.chkEnable1.TabIndex = 0;
            this.chkEnable1.Text = "Enable";
            this.chkEnable1.UseVisualStyleBackColor = true;
            this.chkEnable1.CheckedChanged += new System.EventHandler(this.chkEnable1_CheckedChanged);
            // 
            // txtToolTip1
            // 
            this.txtToolTip1.Enabled = false;
            this.txtToolTip1.Location = new System.Drawing.Point(199, 18);
            this.txtToolTip1.Name = "txtToolTip1";
            this.txtToolTip1.Size = new System.Drawing.Size(219, 20);
            this.txtToolTip1.TabIndex = 1;
            // 
            // txtPath1
            // 
            this.txtPath1.Enabled = false;
            this.txtPath1.Location = new System.Drawing.Point(18, 45);
            this.txtPath1.Name = "txtPath1";
            this.txtPath1.ReadOnly = true;
            this.txtPath1.Size = new System.Drawing.Size(305, 20);
            this.txtPath1.TabIndex = 2;
            // 
            // btnFile1
            // 
            this.btnFile1.Enabled = false;
            this.btnFile1.Location = new System.Drawing.Point(343, 43);
            this.btnFile1.Name = "btnFile1";
            this.btnFile1.Size = new System.Drawing.Size(75, 23);
            this.btnFile1.TabIndex = 3;
            this.btnFile1.Text = "File...";
            this.btnFile1.UseVisualStyleBackColor = true;
            this.btnFile1.Click += new System.EventHandler(this.btnFile1_Click);
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.label1);
            this.grp1.Controls.Add(this.txtToolTip1);
            this.grp1.Controls.Add(this.btnFile1);
            this.grp1.Controls.Add(this.chkEnable1);
            this.grp1.Controls.Add(this.txtPath1);
            this.grp1.Location = new System.Drawing.Point(1, 12);
            this.grp1.Name = "grp1";
            this.grp1.Size = new System.Drawing.Size(434, 88);
            this.grp1.TabIndex = 4;
            this.grp1.TabStop = false;
            this.grp1.Text = "Preset 1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(123, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Tool Tip Text";
            // 
            // grp2
            // 
            this.grp2.Controls.Add(this.label2);
            this.grp2.Controls.Add(this.txtToolTip2);
            this.grp2.Controls.Add(this.btnFile2);
            this.grp2.Controls.Add(this.chkEnable2);
            this.grp2.Controls.Add(this.txtPath2);
            this.grp2.Location = new System.Drawing.Point(1, 106);
            this.grp2.Name = "grp2";
            this.grp2.Size = new System.Drawing.Size(434, 88);
            this.grp2.TabIndex = 5;
            this.grp2.TabStop = false;
            this.grp2.Text = "Preset 2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(123, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tool Tip Text";
            // 
            // txtToolTip2
            // 
            this.txtToolTip2.Enabled = false;
            this.txtToolTip2.Location = new System.Drawing.Point(199, 18);
            this.txtToolTip2.Name = "txtToolTip2";
            this.txtToolTip2.Size = new System.Drawing.Size(219, 20);
            this.txtToolTip2.TabIndex = 1;
            // 
            // btnFile2
            // 
            this.btnFile2.Enabled = false;
            this.btnFile2.Location = new System.Drawing.Point(343, 43);
            this.btnFile2.Name = "btnFile2";
            this.btnFile2.Size = new System.Drawing.Size(75, 23);
            this.btnFile2.TabIndex = 3;
            this.btnFile2.Text = "File...";
            this.btnFile2.UseVisualStyleBackColor = true;
            this.btnFile2.Click += new System.EventHandler(this.btnFile2_Click);
            // 
            // chkEnable2
            // 
            this.chkEnable2.AutoSize = true;
            this.chkEnable2.Location = new System.Drawing.Point(18, 21);
            this.chkEnable2.Name = "chkEnable2";
            this.chkEnable2.Size = new System.Drawing.Size(59, 17);
            this.chkEnable2.TabIndex = 0;
            this.chkEnable2.Text = "Enable";
            this.chkEnable2.UseVisualStyleBackColor = true;
            this.chkEnable2.CheckedChanged += new System.EventHandler(this.chkEnable2_CheckedChanged);
            // 
            // txtPath2
            // 
            this.txtPath2.Enabled = false;
            this.txtPath2.Location = new System.Drawing.Point(18, 45);
            this.txtPath2.Name = "txtPath2";
            this.txtPath2.ReadOnly = true;
            this.txtPath2.Size = new System.Drawing.Size(305, 20);
            this.txtPath2.TabIndex = 2;
            // 
            // grp3
            // 
            this.grp3.Controls.Add(this.label3);
            this.grp3.Controls.Add(this.txtToolTip3);
            this.grp3.Controls.Add(this.btnFile3);
            this.grp3.Controls.Add(this.chkEnable3);
            this.grp3.Controls.Add(this.txtPath3);
            this.grp3.Location = new System.Drawing.Point(1, 200);
            this.grp3.Name = "grp3";
            this.grp3.Size = new System.Drawing.Size(434, 88);
            this.grp3.TabIndex = 6;
            this.grp3.TabStop = false;
            this.grp3.Text = "Preset 3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(123, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tool Tip Text";
            // 
            // txtToolTip3
            // 
            this.txtToolTip3.Enabled = false;
            this.txtToolTip3.Location = new System.Drawing.Point(199, 18);
            this.txtToolTip3.Name = "txtToolTip3";
            this.txtToolTip3.Size = new System.Drawing.Size(219, 20);
            this.txtToolTip3.TabIndex = 1;
            // 
            // btnFile3
            // 
            this.btnFile3.Enabled = false;
            this.btnFile3.Location = new System.Drawing.Point(343, 43);
            this.btnFile3.Name = "btnFile3";
            this.btnFile3.Size = new System.Drawing.Size(75, 23);
            this.btnFile3.TabIndex = 3;
            this.btnFile3.Text = "File...";
            this.btnFile3.UseVisualStyleBackColor = true;
            this.btnFile3.Click += new System.EventHandler(this.btnFile3_Click);
            // 
            // chkEnable3
            // 
            this.chkEnable3.AutoSize = true;
            this.chkEnable3.Location = new System.Drawing.Point(18, 21);
            this.chkEnable3.Name = "chkEnable3";
            this.chkEnable3.Size = new System.Drawing.Size(59, 17);
            this.chkEnable3.TabIndex = 0;
            this.chkEnable3.Text = "Enable";
            this.chkEnable3.UseVisualStyleBackColor = true;
            this.chkEnable3.CheckedChanged += new System.EventHandler(this.chkEnable3_CheckedChanged);
            // 
            // txtPath3
            // 
            this.txtPath3.Enabled = false;
            this.txtPath3.Location = new System.Drawing.Point(18, 45);
            this.txtPath3.Name = "txtPath3";
            this.txtPath3.ReadOnly = true;
            this.txtPath3.Size = new System.Drawing.Size(305, 20);
            this.txtPath3.TabIndex = 2;
            // 
            // grp4
            // 
            this.grp4.Controls.Add(this.label4);
            this.grp4.Controls.Add(this.txtToolTip4);
            this.grp4.Controls.Add(this.btnFile4);
            this.grp4.Controls.Add(this.chkEnable4);
            this.grp4.Controls.Add(this.txtPath4);
            this.grp4.Location = new System.Drawing.Point(1, 294);
            this.grp4.Name = "grp4";
            this.grp4.Size = new System.Drawing.Size(434, 88);
            this.grp4.TabIndex = 7;
            this.grp4.TabStop = false;
            this.grp4.Text = "Preset 4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(123, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Tool Tip Text";
            // 
            // txtToolTip4
            // 
            this.txtToolTip4.Enabled = false;
            this.txtToolTip4.Location = new System.Drawing.Point(199, 18);
            this.txtToolTip4.Name = "txtToolTip4";
            this.txtToolTip4.Size = new System.Drawing.Size(219, 20);
            this.txtToolTip4.TabIndex = 1;
            // 
            // btnFile4
            // 
            this.btnFile4.Enabled = false;
            this.btnFile4.Location = new System.Drawing.Point(343, 43);
            this.btnFile4.Name = "btnFile4";
            this.btnFile4.Size = new System.Drawing.Size(75, 23);
            this.btnFile4.TabIndex = 3;
            this.btnFile4.Text = "File...";
            this.btnFile4.UseVisualStyleBackColor = true;
            this.btnFile4.Click += new System.EventHandler(this.btnFile4_Click);
            // 
            // chkEnable4
            // 
            this.chkEnable4.AutoSize = true;
            this.chkEnable4.Location = new System.Drawing.Point(18, 21);
            this.chkEnable4.Name = "chkEnable4";
            this.chkEnable4.Size = new System.Drawing.Size(59, 17);
            this.chkEnable4.TabIndex = 0;
            this.chkEnable4.Text = "Enable";
            this.chkEnable4.UseVisualStyleBackColor = true;
            this.chkEnable4.CheckedChanged += new System.EventHandler(this.chkEnable4_CheckedChanged);
            // 
            // txtPath4
            // 
            this.txtPath4.Enabled = false;
            this.txtPath4.Location = new System.Drawing.Point(18, 45);
            this.txtPath4.Name = "txtPath4";
            this.txtPath4.ReadOnly = true;
            this.txtPath4.Size = new System.Drawing.Size(305, 20);
            this.txtPath4.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(289, 388);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(65, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(370, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PlayPresetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 417);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grp4);
            this.Controls.Add(this.grp3);
            this.Controls.Add(this.grp2);
            this.Controls.Add(this.grp1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlayPresetForm";
            this.Text = "Play Preset Setttings";
            this.Load += new System.EventHandler(this.PlayPresetForm_Load);
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.grp2.ResumeLayout(false);
            this.grp2.PerformLayout();
            this.grp3.ResumeLayout(false);
            this.grp3.PerformLayout();
            this.grp4.ResumeLayout(false);
            this.grp4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkEnable1;
        private System.Windows.Forms.TextBox txtToolTip1;
        private System.Windows.Forms.TextBox txtPath1;
        private System.Windows.Forms.Button btnFile1;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grp2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtToolTip2;
        private System.Windows.Forms.Button btnFile2;
        private System.Windows.Forms.CheckBox chkEnable2;
        private System.Windows.Forms.TextBox txtPath2;
        private System.Windows.Forms.GroupBox grp3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtToolTip3;
        private System.Windows.Forms.Button btnFile3;
        private System.Windows.Forms.CheckBox chkEnable3;
        private System.Windows.Forms.TextBox txtPath3;
        private System.Windows.Forms.GroupBox grp4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtToolTip4;
        private System.Windows.Forms.Button btnFile4;
        private System.Windows.Forms.CheckBox chkEnable4;
        private System.Windows.Forms.TextBox txtPath4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
