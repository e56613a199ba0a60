/*
 * Sends receiver state to a front-panel device and serves a local command socket for the form.
 * SetTmate2LCD builds a 44-byte frame from the active receiver and sends it with TMate2SetLcd. The
 * main digits of that frame show one of nine values picked by TMate2MainDisplayFunction, with a
 * word label from the Scrivi helpers, and the S-meter, mode, feature and encoder indicators and a
 * block of setting bytes are added after them. Tmate2TuneKnobEvent applies the encoder increment
 * to the LO or tuning frequency, and LoadRxVolPanel copies four receivers' audio and squelch
 * settings into the panel controls. StartTcpServer starts a server thread on the loopback address,
 * and HandleClientComm passes each chunk it reads to DecodeTcpCommand, with replies going out
 * through SendResponse on the shared clientStream.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO.Ports;




namespace MiraLin
{
    public partial class Form1 : Form, IRemoteCmd, InterfaceSetupForm
    {

        /// <summary>
        /// Copies the stored audio and squelch settings of the four receivers in HwFlux.VRXVector
        /// (indexes 0 to 3) into the Rx1 to Rx4 panel controls. Each receiver block runs the same
        /// steps: pan checkboxes, two volume labels and bars, mute and squelch checkboxes, then the
        /// squelch bar. The squelch clamp can write a corrected value back into the receiver
        /// object, so this method can change receiver state as well as the display.
        /// </summary>
        private void LoadRxVolPanel()
        {
            VRX vrx;

            vrx = HwFlux.VRXVector[0];
            // UI_AudioPan is a bit mask: bits 0 and 1 are left and right for the first volume
            // output, and bits 2 and 3 are left and right for the second. For example, a mask of
            // 0x5 checks Vol1L and Vol2L and clears the other two.
            byte audio_mask = vrx.UI_AudioPan;
            chkRx1Vol1L.Checked = (audio_mask & 0x1) == 1;
            chkRx1Vol1R.Checked = (audio_mask & 0x2) == 2;
            chkRx1Vol2L.Checked = (audio_mask & 0x4) == 4;
            chkRx1Vol2R.Checked = (audio_mask & 0x8) == 8;

            // The labels show the raw volume with a percent sign, and the same integers go
            // straight into the bars' Value, so they have to fit each bar's range.
            lblRx1Vol1Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume.ToString());
            lblRx1Vol2Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume2.ToString());
            barRx1Vol1.Value = vrx.UI_AudioOutVolume;
            barRx1Vol2.Value = vrx.UI_AudioOutVolume2;

            chkRx1Mute.Checked = vrx.UI_MuteStatus;
            chkRx1Sql.Checked = vrx.UI_SquelchActive;
            // The squelch bar uses a scale shifted by 140 from the dBm value: -100 dBm becomes bar
            // position 40, and -140 dBm becomes 0.
            float sql_bar_val_fl = vrx.UI_SquelchValue + 140f;
            // An out-of-range value is pulled to the nearest bar limit and the dBm value is
            // recomputed from that limit, so the stored squelch, the label and the bar agree. For
            // example, with a bar minimum of 0, a squelch of -150 becomes bar 0 and is stored back
            // as -140.
            if (sql_bar_val_fl < barRx1Sql.Minimum)
            {
                sql_bar_val_fl = barRx1Sql.Minimum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }
            if (sql_bar_val_fl > barRx1Sql.Maximum)
            {
                sql_bar_val_fl = barRx1Sql.Maximum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }

            // "##0" prints the dBm value with no decimals. It is read after the clamp, so the
            // label shows the clamped figure.
            lblRx1Sql.Text = string.Format("{0}dBm", vrx.UI_SquelchValue.ToString("##0"));
            // The cast drops any fraction of the bar position.
            barRx1Sql.Value = (int)sql_bar_val_fl;



            vrx = HwFlux.VRXVector[1];
            audio_mask = vrx.UI_AudioPan;
            chkRx2Vol1L.Checked = (audio_mask & 0x1) == 1;
            chkRx2Vol1R.Checked = (audio_mask & 0x2) == 2;
            chkRx2Vol2L.Checked = (audio_mask & 0x4) == 4;
            chkRx2Vol2R.Checked = (audio_mask & 0x8) == 8;

            lblRx2Vol1Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume.ToString());
            lblRx2Vol2Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume2.ToString());
            barRx2Vol1.Value = vrx.UI_AudioOutVolume;
            barRx2Vol2.Value = vrx.UI_AudioOutVolume2;

            chkRx2Mute.Checked = vrx.UI_MuteStatus;
            chkRx2Sql.Checked = vrx.UI_SquelchActive;
            // Uses the same 140 offset and clamp as the first receiver, with the limits read from
            // barRx1Sql.
            sql_bar_val_fl = vrx.UI_SquelchValue + 140f;
            if (sql_bar_val_fl < barRx1Sql.Minimum)
            {
                sql_bar_val_fl = barRx1Sql.Minimum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }
            if (sql_bar_val_fl > barRx1Sql.Maximum)
            {
                sql_bar_val_fl = barRx1Sql.Maximum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }

            lblRx2Sql.Text = string.Format("{0}dBm", vrx.UI_SquelchValue.ToString("##0"));
            barRx2Sql.Value = (int)sql_bar_val_fl;


            vrx = HwFlux.VRXVector[2];
            audio_mask = vrx.UI_AudioPan;
            chkRx3Vol1L.Checked = (audio_mask & 0x1) == 1;
            chkRx3Vol1R.Checked = (audio_mask & 0x2) == 2;
            chkRx3Vol2L.Checked = (audio_mask & 0x4) == 4;
            chkRx3Vol2R.Checked = (audio_mask & 0x8) == 8;

            lblRx3Vol1Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume.ToString());
            lblRx3Vol2Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume2.ToString());
            barRx3Vol1.Value = vrx.UI_AudioOutVolume;
            barRx3Vol2.Value = vrx.UI_AudioOutVolume2;

            chkRx3Sql.Checked = vrx.UI_SquelchActive;
            chkRx3Mute.Checked = vrx.UI_MuteStatus;
            // Same offset and clamp, with the limits again read from barRx1Sql.
            sql_bar_val_fl = vrx.UI_SquelchValue + 140f;
            if (sql_bar_val_fl < barRx1Sql.Minimum)
            {
                sql_bar_val_fl = barRx1Sql.Minimum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }
            if (sql_bar_val_fl > barRx1Sql.Maximum)
            {
                sql_bar_val_fl = barRx1Sql.Maximum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }

            lblRx3Sql.Text = string.Format("{0}dBm", vrx.UI_SquelchValue.ToString("##0"));
            barRx3Sql.Value = (int)sql_bar_val_fl;


            vrx = HwFlux.VRXVector[3];
            audio_mask = vrx.UI_AudioPan;
            chkRx4Vol1L.Checked = (audio_mask & 0x1) == 1;
            chkRx4Vol1R.Checked = (audio_mask & 0x2) == 2;
            chkRx4Vol2L.Checked = (audio_mask & 0x4) == 4;
            chkRx4Vol2R.Checked = (audio_mask & 0x8) == 8;

            lblRx4Vol1Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume.ToString());
            lblRx4Vol2Val.Text = string.Format("{0}%", vrx.UI_AudioOutVolume2.ToString());
            barRx4Vol1.Value = vrx.UI_AudioOutVolume;
            barRx4Vol2.Value = vrx.UI_AudioOutVolume2;

            chkRx4Sql.Checked = vrx.UI_SquelchActive;
            chkRx4Mute.Checked = vrx.UI_MuteStatus;
            // Same offset and clamp, with the limits again read from barRx1Sql.
            sql_bar_val_fl = vrx.UI_SquelchValue + 140f;
            if (sql_bar_val_fl < barRx1Sql.Minimum)
            {
                sql_bar_val_fl = barRx1Sql.Minimum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }
            if (sql_bar_val_fl > barRx1Sql.Maximum)
            {
                sql_bar_val_fl = barRx1Sql.Maximum;
                vrx.UI_SquelchValue = sql_bar_val_fl - 140f;
            }

            lblRx4Sql.Text = string.Format("{0}dBm", vrx.UI_SquelchValue.ToString("##0"));
            barRx4Sql.Value = (int)sql_bar_val_fl;
        }

        /// <summary>
        /// Public pass-through to TMate2WriteNumberOnMainDisplay, which draws Value into the given
        /// buffer in the same way SetTmate2LCD does for its main digits.
        /// </summary>
        public void PublicTMate2WriteNumberOnMainDisplay(byte[] LCDVector, int Value)
        {
            TMate2WriteNumberOnMainDisplay(LCDVector, Value);
        }

        /// <summary>
        /// Public pass-through that returns TMate2SetSegment's result for the given buffer, segment
        /// mask and status.
        /// </summary>
        public int PublicTMate2SetSegment(byte[] LCD, byte lcd_mask, byte status)
        {
            return TMate2SetSegment(LCD, lcd_mask, status);
        }

        /// <summary>
        /// Public pass-through that sends the buffer through TMate2SetLcd and returns its result.
        /// </summary>
        public int PublicTMate2SetLcd(byte[] LCD)
        {
            return TMate2SetLcd(LCD);
        }

        /// <summary>
        /// Applies the encoder increment gathered in Tmate2FreqIncr to a frequency. If the
        /// frequency scroll bar is enabled and the active receiver is locked to the centre
        /// frequency, the increment moves HwFlux.UI_LoFreq, but only while BarEnabled is set; an
        /// unlocked receiver has its own tuning frequency moved instead. With the scroll bar
        /// disabled, only an unlocked receiver is retuned and a locked one ignores the knob. The
        /// new target is kept in Tmate2FreqGUI.
        /// </summary>
        private void Tmate2TuneKnobEvent()
        {
            if (freqScrollBar1.Enabled)
            {
                if (ActiveRx.LockToCF)
                {
                    if (freqScrollBar1.BarEnabled)
                    {
                        // Example: an LO at 7,000,000 Hz with an increment of 500 requests
                        // 7,000,500 Hz.
                        Tmate2FreqGUI = (HwFlux.UI_LoFreq + Tmate2FreqIncr);
                        CbSetLoFreq(Tmate2FreqGUI);
                    }
                }
                else
                {
                    Tmate2FreqGUI = ActiveRx.UI_TuningFreq + Tmate2FreqIncr;
                    CbSetTuneFreq(ActiveRx, Tmate2FreqGUI, true, false);
                }

            }
            else
            {
                if (!ActiveRx.LockToCF)
                {
                    Tmate2FreqGUI = ActiveRx.UI_TuningFreq + Tmate2FreqIncr;
                    CbSetTuneFreq(ActiveRx, Tmate2FreqGUI, true, false);
                }
            }
            // Both branches leave Tmate2FreqIncr at zero, so each event applies the gathered steps
            // once and the next event starts from nothing.
            if (TMateEnc1Rd == 0) Tmate2FreqIncr = 0;
            else
                Tmate2FreqIncr -= Tmate2FreqIncr;
        }

        /// <summary>
        /// Builds one full 44-byte frame for the device display from the active receiver's current
        /// state and sends it with TMate2SetLcd at the end. Bytes 32 to 43 carry settings rather
        /// than segments: VFO flags, backlight colour, contrast, refresh time, encoder steps and
        /// thresholds. The main digits show one of nine values chosen by TMate2MainDisplayFunction,
        /// and the S-meter, mode, feature and encoder indicators are added afterwards. The buffer
        /// is new on each call, so nothing from an earlier frame stays lit.
        /// </summary>
        private void SetTmate2LCD()
        {
            byte[] LCD_Display = new byte[44];

            Array.Clear(LCD_Display, 0, LCD_Display.Length);

            // Two seconds after the last encoder event the main display falls back to function 0,
            // the frequency, so a temporary view such as volume or squelch times out by itself.
            TimeSpan encoderOnTimeSpan = DateTime.Now.Subtract(TMate2LastEncoderEventTime);
            if (encoderOnTimeSpan.TotalSeconds >= 2.0f)
            {
                if (TMate2MainDisplayFunction != 0)
                {
                    TMate2MainDisplayFunction = 0; //First
                }
            }

            int N_display_number = 0;
            int N_S_meter = 0;
            short n_small = 0;
            short n_big = 0;

            float Smet;
            
            // Bit 0 of byte 32 is always set, and bit 1 is added when the receiver is locked to
            // the centre frequency.
            LCD_Display[32] |= 1; // VFOA
            if (ActiveRx.LockToCF) LCD_Display[32] |= 2; // VFOB
            // The backlight colour goes into bytes 33 to 35 as R, G, B. It is either the fixed
            // TMate2BackR/G/B values or the active receiver's tune line colour from the plotter,
            // so the display can match that receiver's colour on screen.
            if (!TMate2UseRxColor)
            {
                LCD_Display[33] = TMate2BackR;
                LCD_Display[34] = TMate2BackG;
                LCD_Display[35] = TMate2BackB;
            }
            else
            {
                Color tuneLineColor = plotter1.TuneLineColorVector[ActiveRx.RxIdx];
                LCD_Display[33] = tuneLineColor.R;
                LCD_Display[34] = tuneLineColor.G;
                LCD_Display[35] = tuneLineColor.B;               
                
            }
                
            // BRIGHTNESS NORMAL CONTRAST LCD
            LCD_Display[SEG_RFG] = (byte)(SEG_MAIN_8B - TMate2Contrast);

            // Times are stored in tenths: a Tmate2RefreshTime of 250 is sent as 25, and
            // Tmate2ThrEvalTime in byte 43 is divided the same way. A quotient above 255 wraps in
            // the unchecked byte cast.
            LCD_Display[37] = (byte)(Tmate2RefreshTime / 10);
            // save encoder dan threshold settings also for BT commands
            LCD_Display[SEG_DRV] = (byte)Tmate2IncrStep1;
            // The encoder step sizes and thresholds are written into every frame, so the device
            // gets the current settings along with each display update.
            LCD_Display[SEG_SHIFT] = (byte)Tmate2IncrStep2;
            LCD_Display[40] = (byte)Tmate2IncrStep3;
            LCD_Display[41] = (byte)Tmate2Thr1;
            LCD_Display[42] = (byte)Tmate2Thr2;
            LCD_Display[43] = (byte)(Tmate2ThrEvalTime / 10);
            // The switch fills the main digits; a function number outside 0 to 8 leaves them
            // blank.
            switch (TMate2MainDisplayFunction)
            {
                case 0: //Frequency Display 
                    {
                        // Only the lower nine decimal digits of the frequency are kept, so
                        // 1,234,567,890 Hz shows as 234,567,890.
                        N_display_number = (int)(ActiveRx.UI_TuningFreq % 1000000000);
                        TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                        break;
                    }
                case 1: //Volume Display
                    {
                        N_display_number = ActiveRx.UI_AudioOutVolume;
                        // Zero volume writes the label together with the off pattern instead of a
                        // number.
                        if (N_display_number == 0)
                        {
                            ScriviAudio(ref LCD_Display); 
                            ScriviOff(ref LCD_Display); 
                        }
                        else
                        {
                            TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                            ScriviAudio(ref LCD_Display); } 
                        break;
                    }
                case 2: //Squelch
                    {
                        N_display_number = (int)(ActiveRx.UI_SquelchValue);
                        // Squelch shows as off either when it is disabled or when it sits at -140
                        // dBm, which is bar position 0 on LoadRxVolPanel's scale. Other negative
                        // values go to the number routine unchanged.
                        if (N_display_number == -140 || !ActiveRx.UI_SquelchActive)
                        {
                            ScriviOff(ref LCD_Display); ScriviSQL(ref LCD_Display); 
                        }
                        else
                        {
                            TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                            ScriviSQL(ref LCD_Display); 
                        }
                        break;
                    }
                case 3: //Noise reduction level
                    {
                        // Maps UI_NRBarVal to a percentage above 200: 300 gives 100 × 100 / 200 =
                        // 50, and 200 gives 0, which is shown as off.
                        Smet = 100f * (ActiveRx.UI_NRBarVal - 200f) / 200f;
                        N_display_number = (int)Smet;
                        if (N_display_number == 0 || !ActiveRx.UI_DenoiserActive)
                        {
                            ScriviOff(ref LCD_Display); ScriviNR(ref LCD_Display);
                        }
                        else
                        {
                            TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                            ScriviNR(ref LCD_Display);
                        }
                        break;
                    }
                case 4: //Autio Notch
                    {
                        // Gives the position as a percentage of colorSlider_AN's range, truncated
                        // to an integer. With a range of 0 to 200 and a value of 50 the display
                        // shows 25, and a result of 0 is shown as off.
                        Smet = 100f * (ActiveRx.UI_ANBarVal - colorSlider_AN.Minimum) / (colorSlider_AN.Maximum - colorSlider_AN.Minimum);
                        N_display_number = (int)Smet;
                        if (N_display_number == 0 || !ActiveRx.UI_AutoNotchActive)
                        {
                            ScriviOff(ref LCD_Display); ScriviAN(ref LCD_Display);
                        }
                        else
                        {
                            TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                            ScriviAN(ref LCD_Display);
                        }
                        break;
                    }
                case 5: //RX SSB LOW CUT / FILTER BW
                    {                        
                        // The filter width goes on the main digits; later steps light SEG_HZ for
                        // this view and add SEG_DOT2 from 1000 up.
                        N_display_number = ActiveRx.UI_FilterBW;
                        TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                        ScriviHI(ref LCD_Display);
                        break;
                    }
                case 6: //RX FREQ TUNING STEP
                    {                        
                        // Steps of 100000 Hz or more are shown in thousands with the K segment
                        // lit, so 100000 shows as 100. Smaller steps are shown in Hz, so 5000
                        // shows as 5000 with SEG_DOT2.
                        if (ActiveRx.FreqStep < 100000) N_display_number = ActiveRx.FreqStep;
                        else N_display_number = ActiveRx.FreqStep / 1000;
                        TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                        ScriviSTP(ref LCD_Display);
                        break;
                    }
                case 7: //RX SSB LOW CUT / FILTER START
                    {
                        N_display_number = ActiveRx.UI_SSBFilterStart;
                        TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                        ScriviLO(ref LCD_Display);
                        break;
                    }
                case 8: // Noise Blanker
                    {
                        // Divides UI_NBValue by ten and truncates: 75 shows as 7, and anything
                        // under 10 becomes 0 and is shown as off.
                        Smet = (float)(HwFlux.UI_NBValue) / 10;
                        N_display_number = (int)Smet;
                        if (N_display_number == 0 || !HwFlux.UI_NBActive)
                        {
                            ScriviOff(ref LCD_Display); ScriviNb(ref LCD_Display);
                        }
                        else
                        {
                            TMate2WriteNumberOnMainDisplay(LCD_Display, N_display_number);
                            ScriviNb(ref LCD_Display);
                        }
                        break;
                    }
            }

            // The numeric S-meter shows only the magnitude, with the fraction truncated, so -73.6
            // shows as 73. The minus sign is a separate segment, and it is driven by
            // ActiveRx.SmeterVal rather than SmeterDisplVal.
            if (SmeterDisplVal < 0f)
                n_small = (short)(-1.0f * SmeterDisplVal);
            else
                n_small = (short)SmeterDisplVal;

            N_S_meter = n_small;
            TMate2WriteNumberOnSmeterDisplay(LCD_Display, N_S_meter);

            // Each of the low 15 bits of barVal lights the segment at the same index in
            // smeter_segments. n_small is reused as the moving bit mask, starting at bit 0, so a
            // barVal of 0x0007 lights smeter_segments[0] to [2].
            ushort barVal = FindSmeterBarValueTmate2(SmeterDisplVal);
            n_small = 0x0001;
            for (int k = 0; k < 15; k++)
            {
                if ((barVal & n_small) == n_small)
                {
                    TMate2SetSegment(LCD_Display, smeter_segments[k], (byte)0x1);
                }
                n_small <<= 1;
            }


            // SEG_HZ goes with the frequency, filter width and step views, and the step view adds
            // SEG_K for steps of 100000 Hz and up.
            if (TMate2MainDisplayFunction == 0 || TMate2MainDisplayFunction == 5)
            {
                TMate2SetSegment(LCD_Display, SEG_HZ, 1);
            }
            if (TMate2MainDisplayFunction == 6)
            {
                TMate2SetSegment(LCD_Display, SEG_HZ, 1);
                if (ActiveRx.FreqStep >= 100000) TMate2SetSegment(LCD_Display, SEG_K, 1);
            }

            // $0504 - AM
            if (ActiveRx.UI_DemodType == (int)DemodMode.am) TMate2SetSegment(LCD_Display, SEG_AM, 1);
            // $000D - SYNC AM
            if (ActiveRx.UI_DemodType == (int)DemodMode.sam) TMate2SetSegment(LCD_Display, SEG_SAM, 1);
            //$0904 - USB
            if (ActiveRx.UI_DemodType == (int)DemodMode.usb) TMate2SetSegment(LCD_Display, SEG_USB, 1);
            //$080B - LSB
            if (ActiveRx.UI_DemodType == (int)DemodMode.lsb) TMate2SetSegment(LCD_Display, SEG_LSB, 1);
            // $0101 - CW
            if (ActiveRx.UI_DemodType == (int)DemodMode.cw || ActiveRx.UI_DemodType == (int)DemodMode.cwn)
                TMate2SetSegment(LCD_Display, SEG_CW, 1);
            // $0102 - CW+
            if (ActiveRx.UI_DemodType == (int)DemodMode.cwshp) // CW+
            {
                // CW+ lights the CW segment as well as its plus marker.
                TMate2SetSegment(LCD_Display, SEG_CW, 1);
                TMate2SetSegment(LCD_Display, SEG_CW_PLUS, 1);
            }
            //$0202 - CW-
            if (ActiveRx.UI_DemodType == (int)DemodMode.cwshm)
            {
                // CW- likewise lights the CW segment and adds the minus marker.
                TMate2SetSegment(LCD_Display, SEG_CW, 1);
                TMate2SetSegment(LCD_Display, SEG_CW_MINUS, 1);
            }
            //$0603 - FM (NBFM) -- Narrow Band FM
            if (ActiveRx.UI_DemodType == (int)DemodMode.fm) TMate2SetSegment(LCD_Display, SEG_FM, 1);
            //$0705 - DRM
            if (ActiveRx.UI_DemodType == (int)DemodMode.drm) TMate2SetSegment(LCD_Display, SEG_DRM, 1);
            // $0A10 - DSB
            if (ActiveRx.UI_DemodType == (int)DemodMode.dsb) TMate2SetSegment(LCD_Display, SEG_DSB, 1);
            // DIG L
            if (ActiveRx.UI_DemodType == (int)DemodMode.rtty) TMate2SetSegment(LCD_Display, SEG_DIG, 1);

            // $0803 - WFM
            if (ActiveRx.UI_DemodType == (int)DemodMode.wbfm || ActiveRx.UI_DemodType == (int)DemodMode.wbfm_p)
            {
                // Both wide FM modes reuse the FM segment and add the wide marker; the stereo
                // segment follows FMStereo.
                TMate2SetSegment(LCD_Display, SEG_FM, 1);
                TMate2SetSegment(LCD_Display, SEG_W_FM, 1);
                if (FMStereo) TMate2SetSegment(LCD_Display, SEG_STEREO, 1);
            }

            // S-METER NUMERIC
            if (ActiveRx.SmeterVal < 0) TMate2SetSegment(LCD_Display, SEG_SMETER_DB_MINUS, 1);
            // The dBm unit is always lit, whatever the main digits show.
            TMate2SetSegment(LCD_Display, SEG_DBM, 1);

            // S-METER BAR
            TMate2SetSegment(LCD_Display, SEG_SMETER_LINE, 1);
            // The S-meter scale marks are lit in every frame; only the bar segments set earlier
            // depend on the signal.
            TMate2SetSegment(LCD_Display, SEG_SMETER_1, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_3, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_5, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_7, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_9, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_PLUS20, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_20, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_PLUS40, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_40, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_PLUS60, 1);
            TMate2SetSegment(LCD_Display, SEG_SMETER_60, 1);

            // RF GAIN/ATTENUATOR
            if (UI_Att20DB) TMate2SetSegment(LCD_Display, SEG_ATT, 1);

            // LP FILTER - 30MHZ
            if (UI_LP30MHZ) TMate2SetSegment(LCD_Display, SEG_LP, 1);

            // S
            TMate2SetSegment(LCD_Display, SEG_S, 1);

            // DOT SEPARATOR FREQUENCY DISPLAY
            if (TMate2MainDisplayFunction == 0)
            {
                // The frequency dots group thousands and millions: 7,100,000 Hz lights both,
                // 500,000 Hz lights only SEG_DOT2, and 999 Hz lights neither.
                if (ActiveRx.UI_TuningFreq >= 1000) TMate2SetSegment(LCD_Display, SEG_DOT2, 1);

                if (ActiveRx.UI_TuningFreq >= 1000000) TMate2SetSegment(LCD_Display, SEG_DOT1, 1);
            }

            if (TMate2MainDisplayFunction == 5 && ActiveRx.UI_FilterBW >= 1000) TMate2SetSegment(LCD_Display, SEG_DOT2, 1);
            // For the step view the test uses the number actually shown, so a 100000 Hz step shown
            // as 100 gets no dot.
            if (TMate2MainDisplayFunction == 6 && N_display_number >= 1000) TMate2SetSegment(LCD_Display, SEG_DOT2, 1);
            if (TMate2MainDisplayFunction == 7 && ActiveRx.UI_SSBFilterStart >= 1000) TMate2SetSegment(LCD_Display, SEG_DOT2, 1);

            // The feature indicators follow the active flags, whichever value the main digits
            // show.
            if (ActiveRx.UI_DenoiserActive) TMate2SetSegment(LCD_Display, SEG_NR, 1);
            if (ActiveRx.UI_AutoNotchActive) TMate2SetSegment(LCD_Display, SEG_AN, 1);
            if (HwFlux.UI_NBActive) TMate2SetSegment(LCD_Display, SEG_NB, 1);

            // Lights the encoder 1 indicator plus one segment for its current function, ids 0 to
            // 4. Any other id lights only SEG_E1.
            TMate2SetSegment(LCD_Display, SEG_E1, 1);
            switch (Tmate2Enc1FunctionId)
            {
                case 0: TMate2SetSegment(LCD_Display, SEG_VOL, 1); break;
                case 1: TMate2SetSegment(LCD_Display, SEG_SQL, 1); break;
                case 2: TMate2SetSegment(LCD_Display, SEG_NR2, 1); break;
                case 3: TMate2SetSegment(LCD_Display, SEG_NB2, 1); break;
                case 4: TMate2SetSegment(LCD_Display, SEG_AN2, 1); break;
            }
            TMate2SetSegment(LCD_Display, SEG_E2, 1);
            // Encoder 2 has a choice of function only in USB and LSB, and other modes always show
            // SEG_HIGH. An id other than 0 or 1 in USB or LSB lights no function segment.
            if (ActiveRx.UI_DemodType == (int)DemodMode.usb || ActiveRx.UI_DemodType == (int)DemodMode.lsb)
            {
                switch (Tmate2Enc2FunctionId)
                {
                    case 0: TMate2SetSegment(LCD_Display, SEG_HIGH, 1); break;
                    case 1: TMate2SetSegment(LCD_Display, SEG_LOW, 1); break;
                }
            }
            else TMate2SetSegment(LCD_Display, SEG_HIGH, 1);

            // The frame is sent only after every segment and setting byte has been written.
            TMate2SetLcd(LCD_Display);
        }

        /// <summary>
        /// Writes a three-digit label on digits 1 to 3, giving each of the 21 segments an explicit
        /// status. SetTmate2LCD calls it in place of a number when a value is zero or its feature
        /// is inactive.
        /// </summary>
        public void ScriviOff(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_3A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_3B, 1);
            TMate2SetSegment(LCD, SEG_MAIN_3C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_3D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_3E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_3F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_3G, 0);

            TMate2SetSegment(LCD, SEG_MAIN_2A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_2B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_2C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_2D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_2E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_2F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_2G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_1A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_1B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_1C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_1D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_1E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_1F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_1G, 1);
        }

        /// <summary>
        /// Writes a five-digit label on digits 5 to 9, giving all seven segments of each digit a
        /// status. In the volume view it is called after the number write, so its statuses are the
        /// last ones written to these digits.
        /// </summary>
        public void ScriviAudio(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_8A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 0);

            TMate2SetSegment(LCD, SEG_MAIN_7A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_7B, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_7G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_6A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_6B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_6C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_6D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_6E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_6F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_6G, 0);

            TMate2SetSegment(LCD, SEG_MAIN_5A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_5B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_5C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_5D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_5E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_5F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_5G, 1);
        }

        /// <summary>
        /// Writes a label on digits 7 to 9 for the squelch view, giving every segment of those
        /// digits a status.
        /// </summary>
        public void ScriviSQL(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_8A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8B, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_7A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_7B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_7C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_7D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7G, 0);
        }

        /// <summary>
        /// Writes a two-digit label on digits 8 and 9 for the noise reduction view.
        /// </summary>
        public void ScriviNR(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_8A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 1);
        }

        /// <summary>
        /// Writes a two-digit label on digits 8 and 9 for the auto notch view.
        /// </summary>
        public void ScriviAN(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_8A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 1);
        }

        /// <summary>
        /// Writes a label on digits 8 and 9 for the noise blanker view. On digit 8 only segments C
        /// to G are written, so A and B keep whatever status they already had.
        /// </summary>
        public void ScriviNb(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_8C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 1);
        }

        /// <summary>
        /// Writes a two-digit label on digits 8 and 9 for the filter width view.
        /// </summary>
        public void ScriviHI(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_8A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 0);
        }

        /// <summary>
        /// Writes a two-digit label on digits 8 and 9 for the filter start view.
        /// </summary>
        public void ScriviLO(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 0);

            TMate2SetSegment(LCD, SEG_MAIN_8A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 1);
        }

        /// <summary>
        /// Writes a three-digit label on digits 7 to 9 for the tuning step view.
        /// </summary>
        public void ScriviSTP(ref byte[] LCD)
        {
            TMate2SetSegment(LCD, SEG_MAIN_9A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9C, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9E, 0);
            TMate2SetSegment(LCD, SEG_MAIN_9F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_9G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_8A, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8B, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_8D, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_8G, 1);

            TMate2SetSegment(LCD, SEG_MAIN_7A, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7B, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7C, 0);
            TMate2SetSegment(LCD, SEG_MAIN_7D, 0);
            TMate2SetSegment(LCD, SEG_MAIN_7E, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7F, 1);
            TMate2SetSegment(LCD, SEG_MAIN_7G, 1);
        }

        /// <summary>
        /// Sends one reply line ending in CR LF on this thread's client stream. Characters outside
        /// ASCII become '?'. An exception propagates if the stream has closed.
        /// </summary>
        private void SendResponse(string RespStr)
        {
            ASCIIEncoding encoder = new ASCIIEncoding();
            // The CR LF is added here, so callers pass bare text.
            byte[] buffer = encoder.GetBytes(RespStr + "\r\n");

            clientStream.Write(buffer, 0, buffer.Length);
            // Flushing sends the reply as soon as it is written instead of leaving it buffered.
            clientStream.Flush();
        }

        /// <summary>
        /// Serves one connected client until it disconnects or the link fails, then closes it. Each
        /// Read result is decoded as one command string, so a command split across two reads, or
        /// two commands in one read, reach DecodeTcpCommand exactly as they arrived. An IOException
        /// raised while decoding, such as SendResponse writing to a closed stream, ends the loop,
        /// while other exceptions are not caught here.
        /// </summary>
        private void HandleClientComm(object client)
        {
            // The client and stream are stored in this thread's fields, where SendResponse
            // writes.
            tcpClient = (TcpClient)client;
            clientStream = tcpClient.GetStream();
            // The 4096-byte buffer is reused for every read, so one command string is never longer
            // than this.
            byte[] message = new byte[4096];
            while (true)
            {
                int bytesRead = 0;
                try
                {
                    bytesRead = clientStream.Read(message, 0, 4096);
                }
                catch
                {
                    //a socket error has occured
                    break;
                }
                // A read of zero bytes means the client has closed its end.
                if (bytesRead == 0)
                {
                    break;
                }

                // Bytes outside ASCII decode to '?'.
                ASCIIEncoding encoder = new ASCIIEncoding();
                string cmdStr = encoder.GetString(message, 0, bytesRead);
                try
                {
                    DecodeTcpCommand(cmdStr);
                }
                catch (System.IO.IOException)
                {
                    // The client left before its reply was written.
                    break;
                }


            }
            // Close runs on every exit from the loop: a socket error, a closed connection or a
            // failed reply.
            tcpClient.Close();
        }

        /// <summary>
        /// Creates a listener on the loopback address at port 1895, so only processes on the same
        /// machine can connect. RunTcpServer is set before the thread starts, so the flag is
        /// already true when ServerThreadLoop first runs, and this method returns as soon as the
        /// thread has started.
        /// </summary>
        private void StartTcpServer()
        {
            TcpListener = new TcpListener(IPAddress.Loopback, 1895);
            RunTcpServer = true;
            ServerThread = new Thread(new ThreadStart(ServerThreadLoop));
            ServerThread.Start();
        }


    }
}
