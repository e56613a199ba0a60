/*
 * Collects connection details and login commands and forwards them through the delegates given to
 * the constructor. The window keeps no connection state of its own beyond the status label.
 * Connect first stores the callsign and four commands, then connects, and sets the status text
 * according to whether the connect routine returned 0. The command line sends on Send or Enter.
 * Closing the window is reported through the close routine.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The DX-cluster client window: host and port, the login callsign and the four commands sent
    /// after login, and a command line. It works only through the main window's callbacks, which
    /// own the connection: connect (host, port), close, send a command line, store the login
    /// commands, and a notice when the window closes. All answer 0 when done.
    /// </summary>
    public partial class DxClientInterfaceForm : Form
    {
        Func<string, int, int> ConnectRoutine;
        Func<int> CloseConnectionRoutine;
        Func<string, int> SendCommandRoutine;
        Func<int> CloseRoutine;
        Func<DxClusterCommands, int> UpdateCommandsRoutine;

        /// <summary>
        /// hostEditable is false when the CW Skimmer interface feeds the spots: the host and port
        /// of the settings are then used as they are. hostList is not shown: DxCluterHost has no
        /// members yet and the main windows never fill the list.
        /// </summary>
        public DxClientInterfaceForm(string titlePrefix, bool hostEditable, Func<string, int, int> connect,
                                     Func<int> closeConnection, Func<string, int> sendCommand, Func<int> closeRoutine,
                                     Func<DxClusterCommands, int> updateCommands, List<DxCluterHost> hostList,
                                     string host, int port, DxClusterCommands commands)
        {
            InitializeComponent();
            Text = titlePrefix + Text;
            ConnectRoutine = connect;
            CloseConnectionRoutine = closeConnection;
            SendCommandRoutine = sendCommand;
            CloseRoutine = closeRoutine;
            UpdateCommandsRoutine = updateCommands;
            txtHost.Text = host;
            // The port must lie within numPort's 0 to 65535 range, which InitializeComponent sets
            // before this assignment.
            numPort.Value = port;
            // With editing off, the fields still show the given host and port, and Connect uses
            // them unchanged.
            txtHost.Enabled = hostEditable;
            numPort.Enabled = hostEditable;
            // With null commands the five login fields stay empty, and Connect then stores empty
            // strings.
            if (commands != null)
            {
                txtCallsign.Text = commands.Callsign;
                txtCmd1.Text = commands.Cmd1;
                txtCmd2.Text = commands.Cmd2;
                txtCmd3.Text = commands.Cmd3;
                txtCmd4.Text = commands.Cmd4;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The login commands are stored first: the connection sends them after login.
            UpdateCommandsRoutine(new DxClusterCommands(txtCallsign.Text, txtCmd1.Text, txtCmd2.Text, txtCmd3.Text, txtCmd4.Text));
            // The host is trimmed before connecting, and any return other than 0 counts as
            // failure.
            if (ConnectRoutine(txtHost.Text.Trim(), (int)numPort.Value) == 0)
                lblStatus.Text = "Connected to " + txtHost.Text.Trim();
            else
                lblStatus.Text = "Connection failed";
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // The routine's result is not checked; the label reads Disconnected either way.
            CloseConnectionRoutine();
            lblStatus.Text = "Disconnected";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // An empty line is not sent, but a line of only spaces is.
            if (txtCommand.Text.Length > 0)
            {
                SendCommandRoutine(txtCommand.Text);
                txtCommand.Clear();
            }
        }

        private void txtCommand_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnSend_Click(sender, e);
                // Suppressing the key press stops the text box from handling Enter itself after
                // the send.
                e.SuppressKeyPress = true;
            }
        }

        private void DxClientInterfaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whatever the reason; this window does not close the connection
            // itself.
            CloseRoutine();
        }

        private void InitializeComponent()
        {
            this.lblHost = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.lblCallsign = new System.Windows.Forms.Label();
            this.txtCallsign = new System.Windows.Forms.TextBox();
            this.lblCmds = new System.Windows.Forms.Label();
            this.txtCmd1 = new System.Windows.Forms.TextBox();
            this.txtCmd2 = new System.Windows.Forms.TextBox();
            this.txtCmd3 = new System.Windows.Forms.TextBox();
            this.txtCmd4 = new System.Windows.Forms.TextBox();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.SuspendLayout();
            // 
            // host, port, connect
            // 
            this.lblHost.Location = new System.Drawing.Point(8, 10);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(70, 18);
            this.lblHost.Text = "Host / port";
            this.txtHost.Location = new System.Drawing.Point(80, 8);
            this.txtHost.Name = "txtHost";
            this.txtHost.Size = new System.Drawing.Size(150, 20);
            this.txtHost.TabIndex = 0;
            this.numPort.Location = new System.Drawing.Point(236, 8);
            this.numPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(64, 20);
            this.numPort.TabIndex = 1;
            this.btnConnect.Location = new System.Drawing.Point(80, 34);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(106, 24);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            this.btnDisconnect.Location = new System.Drawing.Point(194, 34);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(106, 24);
            this.btnDisconnect.TabIndex = 3;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // login commands
            // 
            this.lblCallsign.Location = new System.Drawing.Point(8, 70);
            this.lblCallsign.Name = "lblCallsign";
            this.lblCallsign.Size = new System.Drawing.Size(70, 18);
            this.lblCallsign.Text = "Callsign";
            this.txtCallsign.Location = new System.Drawing.Point(80, 68);
            this.txtCallsign.Name = "txtCallsign";
            this.txtCallsign.Size = new System.Drawing.Size(220, 20);
            this.txtCallsign.TabIndex = 4;
            this.lblCmds.Location = new System.Drawing.Point(8, 96);
            this.lblCmds.Name = "lblCmds";
            this.lblCmds.Size = new System.Drawing.Size(70, 18);
            this.lblCmds.Text = "Commands";
            this.txtCmd1.Location = new System.Drawing.Point(80, 94);
            this.txtCmd1.Name = "txtCmd1";
            this.txtCmd1.Size = new System.Drawing.Size(220, 20);
            this.txtCmd1.TabIndex = 5;
            this.txtCmd2.Location = new System.Drawing.Point(80, 118);
            this.txtCmd2.Name = "txtCmd2";
            this.txtCmd2.Size = new System.Drawing.Size(220, 20);
            this.txtCmd2.TabIndex = 6;
            this.txtCmd3.Location = new System.Drawing.Point(80, 142);
            this.txtCmd3.Name = "txtCmd3";
            this.txtCmd3.Size = new System.Drawing.Size(220, 20);
            this.txtCmd3.TabIndex = 7;
            this.txtCmd4.Location = new System.Drawing.Point(80, 166);
            this.txtCmd4.Name = "txtCmd4";
            this.txtCmd4.Size = new System.Drawing.Size(220, 20);
            this.txtCmd4.TabIndex = 8;
            // 
            // command line
            // 
            this.txtCommand.Location = new System.Drawing.Point(8, 200);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(222, 20);
            this.txtCommand.TabIndex = 9;
            this.txtCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommand_KeyDown);
            this.btnSend.Location = new System.Drawing.Point(236, 198);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(64, 24);
            this.btnSend.TabIndex = 10;
            this.btnSend.Text = "Send";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.lblStatus.Location = new System.Drawing.Point(8, 230);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(292, 18);
            this.lblStatus.Text = "Disconnected";
            // 
            // DxClientInterfaceForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(310, 254);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblHost, this.txtHost, this.numPort, this.btnConnect,
                this.btnDisconnect, this.lblCallsign, this.txtCallsign, this.lblCmds, this.txtCmd1, this.txtCmd2, this.txtCmd3,
                this.txtCmd4, this.txtCommand, this.btnSend, this.lblStatus });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DxClientInterfaceForm";
            this.Text = "DX Cluster";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DxClientInterfaceForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox txtHost;
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Label lblCallsign;
        private System.Windows.Forms.TextBox txtCallsign;
        private System.Windows.Forms.Label lblCmds;
        private System.Windows.Forms.TextBox txtCmd1;
        private System.Windows.Forms.TextBox txtCmd2;
        private System.Windows.Forms.TextBox txtCmd3;
        private System.Windows.Forms.TextBox txtCmd4;
        private System.Windows.Forms.TextBox txtCommand;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lblStatus;
    }
}
