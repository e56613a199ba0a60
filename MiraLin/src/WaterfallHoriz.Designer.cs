namespace MiraLin
{
    partial class WaterfallHoriz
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
            this.evrivexRangeControlH = new MiraLin.EvrivexRangeControl();
            this.evrivexWaterfallH = new MiraLin.EVRIVEXWaterfall();
            this.SuspendLayout();
            // 
            // evrivexRangeControlH
            // 
            this.evrivexRangeControlH.BackColor = System.Drawing.Color.Transparent;
            this.evrivexRangeControlH.HiVal = 10;
            this.evrivexRangeControlH.Location = new System.Drawing.Point(21, 31);
            this.evrivexRangeControlH.LowVal = -70;
            this.evrivexRangeControlH.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.evrivexRangeControlH.Name = "evrivexRangeControlH";
            this.evrivexRangeControlH.Size = new System.Drawing.Size(11, 292);
            this.evrivexRangeControlH.TabIndex = 1185;
            // 
            // evrivexWaterfallH
            // 
            this.evrivexWaterfallH.CursorType = MiraLin.EVRIVEXWaterfall.enCursorType.DEFAULT;
            this.evrivexWaterfallH.Location = new System.Drawing.Point(38, 31);
            this.evrivexWaterfallH.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.evrivexWaterfallH.MouseOverForm = false;
            this.evrivexWaterfallH.MouseOverPlotter = false;
            this.evrivexWaterfallH.MousePos = new System.Drawing.Point(0, 0);
            this.evrivexWaterfallH.Name = "evrivexWaterfallH";
            this.evrivexWaterfallH.Size = new System.Drawing.Size(806, 292);
            this.evrivexWaterfallH.TabIndex = 1179;
            this.evrivexWaterfallH.WaterfallDirection = MiraLin.EVRIVEXWaterfall.enWaterfallDirection.UP;
            // 
            // WaterfallHoriz
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(970, 361);
            this.Controls.Add(this.evrivexRangeControlH);
            this.Controls.Add(this.evrivexWaterfallH);
            this.Name = "WaterfallHoriz";
            this.Text = "WaterfallHoriz";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaterfallHoriz_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
        private EVRIVEXWaterfall evrivexWaterfallH;
        private EvrivexRangeControl evrivexRangeControlH;

    }
}
