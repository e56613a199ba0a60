namespace MiraLin
{
    partial class UserProfileForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileForm));
            this.labelUserProfile = new System.Windows.Forms.Label();
            this.btnProfile8 = new System.Windows.Forms.Button();
            this.buttonExitProfile = new System.Windows.Forms.Button();
            this.buttonLoadProfile = new System.Windows.Forms.Button();
            this.buttonSaveNewProfile = new System.Windows.Forms.Button();
            this.buttonDeleteProfile = new System.Windows.Forms.Button();
            this.groupProfileName = new System.Windows.Forms.GroupBox();
            this.btnCancelSaveProfile = new System.Windows.Forms.Button();
            this.btnNewProfile = new System.Windows.Forms.Button();
            this.txtNameProfile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnProfile7 = new System.Windows.Forms.Button();
            this.btnProfile6 = new System.Windows.Forms.Button();
            this.btnProfile5 = new System.Windows.Forms.Button();
            this.btnProfile4 = new System.Windows.Forms.Button();
            this.btnProfile3 = new System.Windows.Forms.Button();
            this.btnProfile2 = new System.Windows.Forms.Button();
            this.btnProfile1 = new System.Windows.Forms.Button();
            this.groupProfileName.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelUserProfile
            // 
            this.labelUserProfile.AutoSize = true;
            this.labelUserProfile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUserProfile.ForeColor = System.Drawing.Color.Silver;
            this.labelUserProfile.Location = new System.Drawing.Point(5, 9);
            this.labelUserProfile.Name = "labelUserProfile";
            this.labelUserProfile.Size = new System.Drawing.Size(75, 16);
            this.labelUserProfile.TabIndex = 1152;
            this.labelUserProfile.Text = "User Profile";
            // 
            // btnProfile8
            // 
            this.btnProfile8.BackgroundImage = global::MiraLin.Properties.Resources.btn8;
            this.btnProfile8.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile8.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile8.Location = new System.Drawing.Point(266, 62);
            this.btnProfile8.Name = "btnProfile8";
            this.btnProfile8.Size = new System.Drawing.Size(80, 23);
            this.btnProfile8.TabIndex = 1159;
            this.btnProfile8.Text = "8";
            this.btnProfile8.UseVisualStyleBackColor = true;
            this.btnProfile8.Click += new System.EventHandler(this.btnProfile8_Click);
            // 
            // buttonExitProfile
            // 
            this.buttonExitProfile.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.buttonExitProfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.buttonExitProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonExitProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExitProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonExitProfile.ForeColor = System.Drawing.Color.Silver;
            this.buttonExitProfile.Location = new System.Drawing.Point(266, 134);
            this.buttonExitProfile.Name = "buttonExitProfile";
            this.buttonExitProfile.Size = new System.Drawing.Size(80, 23);
            this.buttonExitProfile.TabIndex = 1160;
            this.buttonExitProfile.Text = "Exit";
            this.buttonExitProfile.UseVisualStyleBackColor = true;
            this.buttonExitProfile.Visible = false;
            this.buttonExitProfile.Click += new System.EventHandler(this.buttonExitProfile_Click);
            // 
            // buttonLoadProfile
            // 
            this.buttonLoadProfile.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.buttonLoadProfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.buttonLoadProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonLoadProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonLoadProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonLoadProfile.ForeColor = System.Drawing.Color.Silver;
            this.buttonLoadProfile.Location = new System.Drawing.Point(8, 134);
            this.buttonLoadProfile.Name = "buttonLoadProfile";
            this.buttonLoadProfile.Size = new System.Drawing.Size(80, 23);
            this.buttonLoadProfile.TabIndex = 1161;
            this.buttonLoadProfile.Text = "Load";
            this.buttonLoadProfile.UseVisualStyleBackColor = true;
            this.buttonLoadProfile.Click += new System.EventHandler(this.buttonLoadProfile_Click);
            // 
            // buttonSaveNewProfile
            // 
            this.buttonSaveNewProfile.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.buttonSaveNewProfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.buttonSaveNewProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonSaveNewProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveNewProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveNewProfile.ForeColor = System.Drawing.Color.Silver;
            this.buttonSaveNewProfile.Location = new System.Drawing.Point(180, 134);
            this.buttonSaveNewProfile.Name = "buttonSaveNewProfile";
            this.buttonSaveNewProfile.Size = new System.Drawing.Size(80, 23);
            this.buttonSaveNewProfile.TabIndex = 1162;
            this.buttonSaveNewProfile.Text = "Save";
            this.buttonSaveNewProfile.UseVisualStyleBackColor = true;
            this.buttonSaveNewProfile.Click += new System.EventHandler(this.buttonSaveNewProfile_Click);
            // 
            // buttonDeleteProfile
            // 
            this.buttonDeleteProfile.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.buttonDeleteProfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.buttonDeleteProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.buttonDeleteProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeleteProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteProfile.ForeColor = System.Drawing.Color.Silver;
            this.buttonDeleteProfile.Location = new System.Drawing.Point(94, 134);
            this.buttonDeleteProfile.Name = "buttonDeleteProfile";
            this.buttonDeleteProfile.Size = new System.Drawing.Size(80, 23);
            this.buttonDeleteProfile.TabIndex = 1163;
            this.buttonDeleteProfile.Text = "Delete";
            this.buttonDeleteProfile.UseVisualStyleBackColor = true;
            this.buttonDeleteProfile.Click += new System.EventHandler(this.buttonDeleteProfile_Click);
            // 
            // groupProfileName
            // 
            this.groupProfileName.Controls.Add(this.btnCancelSaveProfile);
            this.groupProfileName.Controls.Add(this.btnNewProfile);
            this.groupProfileName.Controls.Add(this.txtNameProfile);
            this.groupProfileName.Controls.Add(this.label1);
            this.groupProfileName.ForeColor = System.Drawing.Color.White;
            this.groupProfileName.Location = new System.Drawing.Point(4, 91);
            this.groupProfileName.Name = "groupProfileName";
            this.groupProfileName.Size = new System.Drawing.Size(348, 75);
            this.groupProfileName.TabIndex = 1164;
            this.groupProfileName.TabStop = false;
            this.groupProfileName.Text = "Save Profile";
            this.groupProfileName.Visible = false;
            // 
            // btnCancelSaveProfile
            // 
            this.btnCancelSaveProfile.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnCancelSaveProfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnCancelSaveProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnCancelSaveProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancelSaveProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancelSaveProfile.ForeColor = System.Drawing.Color.Silver;
            this.btnCancelSaveProfile.Location = new System.Drawing.Point(262, 43);
            this.btnCancelSaveProfile.Name = "btnCancelSaveProfile";
            this.btnCancelSaveProfile.Size = new System.Drawing.Size(80, 23);
            this.btnCancelSaveProfile.TabIndex = 1161;
            this.btnCancelSaveProfile.Text = "Cancel";
            this.btnCancelSaveProfile.UseVisualStyleBackColor = true;
            this.btnCancelSaveProfile.Click += new System.EventHandler(this.btnCancelSaveProfile_Click);
            // 
            // btnNewProfile
            // 
            this.btnNewProfile.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnNewProfile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnNewProfile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnNewProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewProfile.ForeColor = System.Drawing.Color.Silver;
            this.btnNewProfile.Location = new System.Drawing.Point(176, 43);
            this.btnNewProfile.Name = "btnNewProfile";
            this.btnNewProfile.Size = new System.Drawing.Size(80, 23);
            this.btnNewProfile.TabIndex = 1160;
            this.btnNewProfile.Text = "Save";
            this.btnNewProfile.UseVisualStyleBackColor = true;
            this.btnNewProfile.Click += new System.EventHandler(this.btnNewProfile_Click);
            // 
            // txtNameProfile
            // 
            this.txtNameProfile.Location = new System.Drawing.Point(177, 14);
            this.txtNameProfile.Name = "txtNameProfile";
            this.txtNameProfile.Size = new System.Drawing.Size(165, 20);
            this.txtNameProfile.TabIndex = 1154;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(24, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 14);
            this.label1.TabIndex = 1153;
            this.label1.Text = "Profile name (max 8 char)";
            // 
            // btnProfile7
            // 
            this.btnProfile7.BackgroundImage = global::MiraLin.Properties.Resources.btn7;
            this.btnProfile7.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile7.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile7.Location = new System.Drawing.Point(180, 62);
            this.btnProfile7.Name = "btnProfile7";
            this.btnProfile7.Size = new System.Drawing.Size(80, 23);
            this.btnProfile7.TabIndex = 1158;
            this.btnProfile7.Text = "7";
            this.btnProfile7.UseVisualStyleBackColor = true;
            this.btnProfile7.Click += new System.EventHandler(this.btnProfile7_Click);
            // 
            // btnProfile6
            // 
            this.btnProfile6.BackgroundImage = global::MiraLin.Properties.Resources.btn6;
            this.btnProfile6.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile6.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile6.Location = new System.Drawing.Point(94, 62);
            this.btnProfile6.Name = "btnProfile6";
            this.btnProfile6.Size = new System.Drawing.Size(80, 23);
            this.btnProfile6.TabIndex = 1157;
            this.btnProfile6.Text = "6";
            this.btnProfile6.UseVisualStyleBackColor = true;
            this.btnProfile6.Click += new System.EventHandler(this.btnProfile6_Click);
            // 
            // btnProfile5
            // 
            this.btnProfile5.BackgroundImage = global::MiraLin.Properties.Resources.btn5;
            this.btnProfile5.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile5.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile5.Location = new System.Drawing.Point(8, 62);
            this.btnProfile5.Name = "btnProfile5";
            this.btnProfile5.Size = new System.Drawing.Size(80, 23);
            this.btnProfile5.TabIndex = 1156;
            this.btnProfile5.Text = "5";
            this.btnProfile5.UseVisualStyleBackColor = true;
            this.btnProfile5.Click += new System.EventHandler(this.btnProfile5_Click);
            // 
            // btnProfile4
            // 
            this.btnProfile4.BackgroundImage = global::MiraLin.Properties.Resources.btn4;
            this.btnProfile4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile4.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile4.Location = new System.Drawing.Point(266, 33);
            this.btnProfile4.Name = "btnProfile4";
            this.btnProfile4.Size = new System.Drawing.Size(80, 23);
            this.btnProfile4.TabIndex = 1155;
            this.btnProfile4.Text = "4";
            this.btnProfile4.UseVisualStyleBackColor = true;
            this.btnProfile4.Click += new System.EventHandler(this.btnProfile4_Click);
            // 
            // btnProfile3
            // 
            this.btnProfile3.BackgroundImage = global::MiraLin.Properties.Resources.btn3;
            this.btnProfile3.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile3.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile3.Location = new System.Drawing.Point(180, 33);
            this.btnProfile3.Name = "btnProfile3";
            this.btnProfile3.Size = new System.Drawing.Size(80, 23);
            this.btnProfile3.TabIndex = 1154;
            this.btnProfile3.Text = "3";
            this.btnProfile3.UseVisualStyleBackColor = true;
            this.btnProfile3.Click += new System.EventHandler(this.btnProfile3_Click);
            // 
            // btnProfile2
            // 
            this.btnProfile2.BackgroundImage = global::MiraLin.Properties.Resources.btn2;
            this.btnProfile2.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile2.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile2.Location = new System.Drawing.Point(94, 33);
            this.btnProfile2.Name = "btnProfile2";
            this.btnProfile2.Size = new System.Drawing.Size(80, 23);
            this.btnProfile2.TabIndex = 1153;
            this.btnProfile2.Text = "2";
            this.btnProfile2.UseVisualStyleBackColor = true;
            this.btnProfile2.Click += new System.EventHandler(this.btnProfile2_Click);
            // 
            // btnProfile1
            // 
            this.btnProfile1.BackgroundImage = global::MiraLin.Properties.Resources.btn1;
            this.btnProfile1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnProfile1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.btnProfile1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnProfile1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProfile1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProfile1.ForeColor = System.Drawing.Color.Silver;
            this.btnProfile1.Location = new System.Drawing.Point(8, 33);
            this.btnProfile1.Name = "btnProfile1";
            this.btnProfile1.Size = new System.Drawing.Size(80, 23);
            this.btnProfile1.TabIndex = 3;
            this.btnProfile1.Text = "1";
            this.btnProfile1.UseVisualStyleBackColor = true;
            this.btnProfile1.Click += new System.EventHandler(this.btnProfile1_Click);
            // 
            // UserProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(356, 170);
            this.Controls.Add(this.groupProfileName);
            this.Controls.Add(this.buttonDeleteProfile);
            this.Controls.Add(this.buttonSaveNewProfile);
            this.Controls.Add(this.buttonLoadProfile);
            this.Controls.Add(this.buttonExitProfile);
            this.Controls.Add(this.btnProfile8);
            this.Controls.Add(this.btnProfile7);
            this.Controls.Add(this.btnProfile6);
            this.Controls.Add(this.btnProfile5);
            this.Controls.Add(this.btnProfile4);
            this.Controls.Add(this.btnProfile3);
            this.Controls.Add(this.btnProfile2);
            this.Controls.Add(this.labelUserProfile);
            this.Controls.Add(this.btnProfile1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UserProfileForm";
            this.Text = "User Profiles";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserProfileForm_FormClosing);
            this.Load += new System.EventHandler(this.UserProfileForm_Load);
            this.groupProfileName.ResumeLayout(false);
            this.groupProfileName.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnProfile1;
        private System.Windows.Forms.Label labelUserProfile;
        private System.Windows.Forms.Button btnProfile2;
        private System.Windows.Forms.Button btnProfile3;
        private System.Windows.Forms.Button btnProfile4;
        private System.Windows.Forms.Button btnProfile8;
        private System.Windows.Forms.Button btnProfile7;
        private System.Windows.Forms.Button btnProfile6;
        private System.Windows.Forms.Button btnProfile5;
        private System.Windows.Forms.Button buttonExitProfile;
        private System.Windows.Forms.Button buttonLoadProfile;
        private System.Windows.Forms.Button buttonSaveNewProfile;
        private System.Windows.Forms.Button buttonDeleteProfile;
        private System.Windows.Forms.GroupBox groupProfileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnNewProfile;
        private System.Windows.Forms.TextBox txtNameProfile;
        private System.Windows.Forms.Button btnCancelSaveProfile;
    }
}
