using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Runtime.InteropServices;


namespace FDMSW2
{
	public partial class Form1 : Form
	{

		[DllImport("ELAD_basic_USB.dll")]
		static extern int FindDeviceCount();

		[DllImport("ELAD_basic_USB_FX3.dll")]
		static extern int FindDeviceCount_fx3();

		[DllImport("ELAD_basic_USB.dll")]
		static extern int FindDeviceInfo(int idx, ref UInt16 VID, ref UInt16 PID);

		[DllImport("ELAD_basic_USB_FX3.dll")]
		static extern int FindDeviceInfo_fx3(int idx, ref UInt16 VID, ref UInt16 PID);


		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.btnSelConfig = new System.Windows.Forms.Button();
            this.btnClient = new System.Windows.Forms.Button();
            this.btnOffline = new System.Windows.Forms.Button();
            this.btnGO = new System.Windows.Forms.Button();
            this.checkBoxService = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 14;
            this.listBox1.Location = new System.Drawing.Point(10, 10);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(327, 74);
            this.listBox1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listBox1, "Double-click or ENTER to launch.\r\nRight-click or F5 to refresh list.");
            this.listBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox1_KeyDown);
            this.listBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDoubleClick);
            this.listBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox1_MouseDown);
            // 
            // btnSelConfig
            // 
            this.btnSelConfig.BackColor = System.Drawing.Color.Transparent;
            this.btnSelConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelConfig.BackgroundImage")));
            this.btnSelConfig.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSelConfig.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnSelConfig.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnSelConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.btnSelConfig.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnSelConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelConfig.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelConfig.ForeColor = System.Drawing.Color.Black;
            this.btnSelConfig.Location = new System.Drawing.Point(232, 98);
            this.btnSelConfig.Name = "btnSelConfig";
            this.btnSelConfig.Size = new System.Drawing.Size(105, 38);
            this.btnSelConfig.TabIndex = 4;
            this.btnSelConfig.UseVisualStyleBackColor = false;
            this.btnSelConfig.Click += new System.EventHandler(this.btnSelConfig_Click);
            // 
            // btnClient
            // 
            this.btnClient.BackColor = System.Drawing.Color.Transparent;
            this.btnClient.BackgroundImage = global::FDMSW2.Properties.Resources.btnConnectToServer;
            this.btnClient.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClient.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnClient.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnClient.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.btnClient.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnClient.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClient.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClient.ForeColor = System.Drawing.Color.Navy;
            this.btnClient.Location = new System.Drawing.Point(10, 137);
            this.btnClient.Name = "btnClient";
            this.btnClient.Size = new System.Drawing.Size(105, 38);
            this.btnClient.TabIndex = 5;
            this.btnClient.UseVisualStyleBackColor = false;
            this.btnClient.Visible = false;
            this.btnClient.Click += new System.EventHandler(this.btnClient_Click);
            // 
            // btnOffline
            // 
            this.btnOffline.BackColor = System.Drawing.Color.Transparent;
            this.btnOffline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOffline.BackgroundImage")));
            this.btnOffline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOffline.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOffline.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnOffline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.btnOffline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnOffline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOffline.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOffline.ForeColor = System.Drawing.Color.Black;
            this.btnOffline.Location = new System.Drawing.Point(121, 98);
            this.btnOffline.Name = "btnOffline";
            this.btnOffline.Size = new System.Drawing.Size(105, 38);
            this.btnOffline.TabIndex = 3;
            this.btnOffline.UseVisualStyleBackColor = false;
            this.btnOffline.Click += new System.EventHandler(this.btnOffline_Click);
            // 
            // btnGO
            // 
            this.btnGO.BackColor = System.Drawing.Color.Transparent;
            this.btnGO.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGO.BackgroundImage")));
            this.btnGO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGO.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnGO.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.btnGO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Lime;
            this.btnGO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnGO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGO.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGO.ForeColor = System.Drawing.Color.Black;
            this.btnGO.Location = new System.Drawing.Point(10, 98);
            this.btnGO.Name = "btnGO";
            this.btnGO.Size = new System.Drawing.Size(105, 38);
            this.btnGO.TabIndex = 2;
            this.btnGO.UseVisualStyleBackColor = false;
            this.btnGO.Click += new System.EventHandler(this.btnGO_Click);
            // 
            // checkBoxService
            // 
            this.checkBoxService.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxService.Enabled = false;
            this.checkBoxService.ForeColor = System.Drawing.Color.White;
            this.checkBoxService.Location = new System.Drawing.Point(15, 84);
            this.checkBoxService.Name = "checkBoxService";
            this.checkBoxService.Size = new System.Drawing.Size(72, 15);
            this.checkBoxService.TabIndex = 1;
            this.checkBoxService.Text = "SERVICE";
            this.checkBoxService.UseVisualStyleBackColor = false;
            this.checkBoxService.Visible = false;
            this.checkBoxService.CheckedChanged += new System.EventHandler(this.checkBoxService_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(347, 145);
            this.Controls.Add(this.checkBoxService);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.btnSelConfig);
            this.Controls.Add(this.btnClient);
            this.Controls.Add(this.btnOffline);
            this.Controls.Add(this.btnGO);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fabrikam FDM-SW2";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

		}

		private IContainer components;
		private Button btnGO;
		private Button btnOffline;
		private Button btnClient;
		private Button btnSelConfig;
		private ListBox listBox1;
		private CheckBox checkBoxService;
		private ToolTip toolTip1;
	}
}
