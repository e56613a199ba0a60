/*
 * Decides which running parts must restart when setup changes are applied, and estimates how long
 * recordings fit within the configured file limits. CheckRestart reads previously saved values
 * from three XML settings files under the user's Personal folder and compares them with the
 * current dialog controls. It leaves the outcome in RestartDemodThread, ChangeFsample,
 * RestartTcpServer and RestartHttpServer. Because it compares file contents with controls, it
 * finds differences only while the files still hold the earlier values, so it must run before they
 * are overwritten. CalcFileTimeDuration turns the maximum file size and file count into durations
 * shown in two labels.
 */
#region usings
using System;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;
#endregion

namespace MiraLin
{
    public partial class SetupForm : Form
    {
        #region Construction and Destruction
        /// <summary>
        /// Every saved value is read inside its own try block. A missing file, a missing key or an
        /// unreadable value therefore leaves that variable at its default (false, 0 or empty
        /// string) instead of aborting. A default that differs from its control then counts as a
        /// change. Each of the four flags is assigned on both branches of its decision, so a call
        /// that completes overwrites all of them.
        /// </summary>
        private void CheckRestart()
        {
            // The general file has no suffix; path2 and path3 embed OKSerialNumber, so which
            // receiver and CAT/audio files are read follows that value.
            string path = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            string path2 = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2SwSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);
            string path3 = String.Format("{0}\\EVRIVEX\\FDM-SW2\\FDMSW2RxSetup_{1}.xml", Environment.GetFolderPath(Environment.SpecialFolder.Personal), OKSerialNumber);

            // There is one reader per file: iConfig holds general keys, fReceiverConfig holds
            // receiver keys, and iCATielreceiverConfig holds CAT and auxiliary sound card keys.
            Xmlconfig iConfig = new Xmlconfig(path, false);
            Xmlconfig fReceiverConfig = new Xmlconfig(path2, false);
            Xmlconfig iCATielreceiverConfig = new Xmlconfig(path3, false);

            #region Get Saved Settings

            // A stored 1 means enabled; any other value, or a failed read, gives false.
            bool bAudioCardStreaminEn = false;
            try 
            { bAudioCardStreaminEn = (iConfig.Settings["UseSoundcard"].intValue == 1); }
            catch { }

            // The eight auxiliary slots map to key suffixes FxRy as index x*4+y; for example F1R2
            // maps to index 6.
            bool[] bAudioCardStreaminAuxEn = new bool[8] { false, false, false, false, false, false, false, false };
            string[] fAudioOutDevAux = new string[8] { "", "", "", "", "", "", "", "" };
            int[] iAudioCardModesAux = new int[8] { 0, 0, 0, 0, 0, 0, 0, 0 };

            string fAudioOutDev = "";
            // Output device names and auxiliary slots are read only when at least one audio device
            // is listed. With none, they keep their defaults, and the empty fAudioOutDev is then
            // compared against comboOutputDevice.Text.
            if (AudioDevicesList.Length > 0)
            {
                try { fAudioOutDev = iConfig.Settings["AudioOutDeviceName"].Value; }
                catch { }

                //Output Device Aux
                try { bAudioCardStreaminAuxEn[0] = (iCATielreceiverConfig.Settings["UseSoundcard2F0R0"].intValue == 1); }
                catch { }
                try { bAudioCardStreaminAuxEn[1] = (iCATielreceiverConfig.Settings["UseSoundcard2F0R1"].intValue == 1); }
                catch { }
                try { bAudioCardStreaminAuxEn[2] = (iCATielreceiverConfig.Settings["UseSoundcard2F0R2"].intValue == 1); }
                catch { }
                try { bAudioCardStreaminAuxEn[3] = (iCATielreceiverConfig.Settings["UseSoundcard2F0R3"].intValue == 1); }
                catch { }
                try { bAudioCardStreaminAuxEn[4] = (iCATielreceiverConfig.Settings["UseSoundcard2F1R0"].intValue == 1); }
                catch { }
                try { bAudioCardStreaminAuxEn[5] = (iCATielreceiverConfig.Settings["UseSoundcard2F1R1"].intValue == 1); }
                catch { }
                try { bAudioCardStreaminAuxEn[6] = (iCATielreceiverConfig.Settings["UseSoundcard2F1R2"].intValue == 1); }
                catch { }
                try { bAudioCardStreaminAuxEn[7] = (iCATielreceiverConfig.Settings["UseSoundcard2F1R3"].intValue == 1); }
                catch { }

                // Device names use the same FxRy-to-index mapping as the enable flags above.
                try { fAudioOutDevAux[0] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F0R0"].Value); }
                catch { }
                try { fAudioOutDevAux[1] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F0R1"].Value); }
                catch { }
                try { fAudioOutDevAux[2] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F0R2"].Value); }
                catch { }
                try { fAudioOutDevAux[3] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F0R3"].Value); }
                catch { }
                try { fAudioOutDevAux[4] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F1R0"].Value); }
                catch { }
                try { fAudioOutDevAux[5] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F1R1"].Value); }
                catch { }
                try { fAudioOutDevAux[6] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F1R2"].Value); }
                catch { }
                try { fAudioOutDevAux[7] = (iCATielreceiverConfig.Settings["AudioOutDeviceName2F1R3"].Value); }
                catch { }

                // Modes are taken as raw integers, and 0 is kept when a key cannot be read.
                try { iAudioCardModesAux[0] = (iCATielreceiverConfig.Settings["SoundCard2ModeF0R0"].intValue); }
                catch { }
                try { iAudioCardModesAux[1] = (iCATielreceiverConfig.Settings["SoundCard2ModeF0R1"].intValue); }
                catch { }
                try { iAudioCardModesAux[2] = (iCATielreceiverConfig.Settings["SoundCard2ModeF0R2"].intValue); }
                catch { }
                try { iAudioCardModesAux[3] = (iCATielreceiverConfig.Settings["SoundCard2ModeF0R3"].intValue); }
                catch { }
                try { iAudioCardModesAux[4] = (iCATielreceiverConfig.Settings["SoundCard2ModeF1R0"].intValue); }
                catch { }
                try { iAudioCardModesAux[5] = (iCATielreceiverConfig.Settings["SoundCard2ModeF1R1"].intValue); }
                catch { }
                try { iAudioCardModesAux[6] = (iCATielreceiverConfig.Settings["SoundCard2ModeF1R2"].intValue); }
                catch { }
                try { iAudioCardModesAux[7] = (iCATielreceiverConfig.Settings["SoundCard2ModeF1R3"].intValue); }
                catch { }
            }

            // The rig control state comes from the serial-numbered receiver file, not the general
            // one.
            bool bOmniRig = false;
            try { bOmniRig = (fReceiverConfig.Settings["OmniRigControl0"].intValue == 1); }
            catch { }

            // Only the four F0 CAT slots are read; enable state, port name and baud rate go
            // together to CheckCATSettingsChanged.
            bool[] bCATActive = new bool[4] { false, false, false, false };
            try { bCATActive[0] = (iCATielreceiverConfig.Settings["CATActiveF0R0"].intValue == 1); }
            catch { }
            try { bCATActive[1] = (iCATielreceiverConfig.Settings["CATActiveF0R1"].intValue == 1); }
            catch { }
            try { bCATActive[2] = (iCATielreceiverConfig.Settings["CATActiveF0R2"].intValue == 1); }
            catch { }
            try { bCATActive[3] = (iCATielreceiverConfig.Settings["CATActiveF0R3"].intValue == 1); }
            catch { }
            string[] fCatPortName = new string[4] { "", "", "", "" };
            try { fCatPortName[0] = (iCATielreceiverConfig.Settings["CATPortNameF0R0"].Value); }
            catch { }
            try { fCatPortName[1] = (iCATielreceiverConfig.Settings["CATPortNameF0R1"].Value); }
            catch { }
            try { fCatPortName[2] = (iCATielreceiverConfig.Settings["CATPortNameF0R2"].Value); }
            catch { }
            try { fCatPortName[3] = (iCATielreceiverConfig.Settings["CATPortNameF0R3"].Value); }
            catch { }
            // Baud rates stay strings here, as stored, and are handed on unchanged.
            string[] fCatBaudRate = new string[4] { "", "", "", "" };
            try { fCatBaudRate[0] = (iCATielreceiverConfig.Settings["CATBaudrateF0R0"].Value); }
            catch { }
            try { fCatBaudRate[1] = (iCATielreceiverConfig.Settings["CATBaudrateF0R1"].Value); }
            catch { }
            try { fCatBaudRate[2] = (iCATielreceiverConfig.Settings["CATBaudrateF0R2"].Value); }
            catch { }
            try { fCatBaudRate[3] = (iCATielreceiverConfig.Settings["CATBaudrateF0R3"].Value); }
            catch { }
            bool bTmate = false;
            bool bTmate2 = false;

            try { bTmate = (iConfig.Settings["TMateActive"].intValue == 1); }
            catch { }
            try { bTmate2 = (iConfig.Settings["TMate2Active"].intValue == 1); }
            catch { }

            // These defaults remain for any read below that throws, and they are what the controls
            // are then compared against.
            bool bEnDwConv = false;
            bool bDwConvInvertIq = false;
            bool bPanAdapterRevIF = false;
            int iVertRes = 0;
            int iServerConfigIdx = 0;
            int iIdSampleRate = 0;
            bool bAudioStreamingEnabled = false;
            int iSoundCardBufferSize = 0;
            int iSoundCardRecBufferSize = 0;
            float fPanAdapterOffset = 0;
            bool bCATPortSettingsChanged = false;

            bool bEnTransv = false;
            bool bTransvInvertIq = false;

            bool bTcpServerEnabled = false;
            int iTcpPort = 0;
            bool iAnyIp = false;
            string fIpAddress = "";

            bool bHttpServerEnabled = false;
            int iHttpPort = 0;

            int iIfSelectIdx = 0;

            bool bS3DownConvEn = false;
            string fS3DownConvSN = "";
            uint iS3DwnConvRnd = 0;
            float fS3DownConvOffset = 0;
            try { bEnDwConv = (fReceiverConfig.Settings["DwConvMode"].intValue == 1); }
            catch { }
            try { bDwConvInvertIq = (fReceiverConfig.Settings["DwConvSwap"].intValue == 1); }
            catch { }
            try { bPanAdapterRevIF = (fReceiverConfig.Settings["PanAdapterReverseIF"].intValue == 1); }
            catch { }
            // PlotDataSize is stored one higher than the zero-based comboVertRes index; a stored 3
            // compares with index 2. If the read fails, iVertRes stays 0, not -1, because the
            // exception occurs before the subtraction is assigned.
            try { iVertRes = (iConfig.Settings["PlotDataSize"].intValue) - 1; }
            catch { }
            try { iServerConfigIdx = (iConfig.Settings["ServerConfigId"].intValue); }
            catch { }
            try { iIdSampleRate = (fReceiverConfig.Settings["DefaultIdSampleRateF0"].intValue); }
            catch { }
            try { bAudioStreamingEnabled = (iConfig.Settings["AudioStreamingActive"].intValue == 1); }
            catch { }
            try { iSoundCardBufferSize = (iConfig.Settings["SoundCardBufferSize"].intValue); }
            catch { }
            try { iSoundCardRecBufferSize = (iConfig.Settings["SoundCardRecBufferSize"].intValue); }
            catch { }
            try { fPanAdapterOffset = (fReceiverConfig.Settings["PanAdapterOffset"].floatValue); }
            catch { }
            // If CheckCATSettingsChanged throws, the catch leaves the CAT settings reported as
            // unchanged.
            try { bCATPortSettingsChanged = (CheckCATSettingsChanged(bCATActive, fCatPortName,fCatBaudRate)); }
            catch { }

            try { bEnTransv = (fReceiverConfig.Settings["TransvMode"].intValue == 1); }
            catch { }
            try { bTransvInvertIq = (fReceiverConfig.Settings["TransvSwap"].intValue == 1); }
            catch { }

            try { bTcpServerEnabled = (fReceiverConfig.Settings["TcpServerEnabledF0"].intValue == 1); }
            catch { }
            try { iTcpPort = (fReceiverConfig.Settings["TcpServerPortF0"].intValue); }
            catch { }
            try { iAnyIp = (fReceiverConfig.Settings["TcpServerAnyIpUsedF0"].intValue == 1); }
            catch { }
            try { fIpAddress = (fReceiverConfig.Settings["TcpServerIpAddressF0"].Value); }
            catch { }

            try { bHttpServerEnabled = (fReceiverConfig.Settings["HttpServerEnabledF0"].intValue == 1); }
            catch { }
            try { iHttpPort = (fReceiverConfig.Settings["HttpServerPortF0"].intValue); }
            catch { }

            try { iIfSelectIdx = (fReceiverConfig.Settings["ComboPanAdapt"].intValue); }
            catch { }

            try { bS3DownConvEn = (fReceiverConfig.Settings["S3DownConvEn"].intValue == 1); }
            catch { }
            try { fS3DownConvSN = (fReceiverConfig.Settings["S3DownConvSN"].Value); }
            catch { }
            // The stored int is cast to uint to match Convert.ToUInt32 of the combo text in the
            // decision below. That conversion sits outside any try, so cmbBxRndS3DownConv.Text
            // must parse as an unsigned number or CheckRestart throws before any flag is set.
            try { iS3DwnConvRnd = (uint)(fReceiverConfig.Settings["S3DownConvRnd"].intValue); }
            catch { }
            try { fS3DownConvOffset = (fReceiverConfig.Settings["S3DownConvOffset"].floatValue); }
            catch { }

            #endregion

            #region Decision
            //RESTART REQUEST
            if ((bAudioCardStreaminEn != chkUseSoundCard.Checked) ||
                (fAudioOutDev != comboOutputDevice.Text) ||
                (fAudioOutDev != comboOutputDevice.Text) ||
                (bPanAdapterRevIF != chkPanAdapterRevIF.Checked) ||
                (bOmniRig != chkOmnirigState.Checked) ||
                (bTmate != chkTMate.Checked) ||
                (bTmate2 != chkTMate2.Checked) ||
                (bEnDwConv != chkEnDwConv.Checked) ||
                (iIfSelectIdx != comboBoxIF.SelectedIndex) ||
                (bDwConvInvertIq != chkDwConvSwapIQ.Checked) ||
                (iVertRes != comboVertRes.SelectedIndex) ||
                (iServerConfigIdx != comboConfIdx.SelectedIndex) ||
                (bAudioStreamingEnabled != chkAudioStreamingEnabled.Checked) ||
                (iIdSampleRate != comboSampleRate.SelectedIndex) ||
                (fPanAdapterOffset != ((float)numPanadapterOffset.Value)) ||
                (iSoundCardBufferSize != Convert.ToInt32(numSoundCardBufferSize.Value)) ||
                (iSoundCardRecBufferSize != Convert.ToInt32(numSoundCardRecBufferSize.Value)) ||
                CheckAudioAuxSettingsChanged(bAudioCardStreaminAuxEn, fAudioOutDevAux, iAudioCardModesAux) ||
                bCATPortSettingsChanged ||
                CwSkimmerConfigChanged() ||
                ChkBfoConfigChanged() ||
                (bEnTransv != chkEnTransv.Checked) ||
                (bTransvInvertIq != chkTransvSwapIQ.Checked) ||
                (bS3DownConvEn != chkEnS3DownConv.Checked) ||
                (fS3DownConvSN != txtBoxSnS3DownConv.Text) ||
                (iS3DwnConvRnd != Convert.ToUInt32(cmbBxRndS3DownConv.Text)) ||
                (fS3DownConvOffset != (float)numOffsetS3DownConv.Value))
            {

                // Any single difference in the comparisons, or a true result from one of the three
                // helper checks, requests the restart. Because || short-circuits, the helper
                // methods run only while every comparison before them matched.
                RestartDemodThread = true;
            }
            else
                RestartDemodThread = false;

            #endregion

            #region Decision2
            // A sample rate change already sets RestartDemodThread through the same comparison
            // above; this flag singles that case out.
            if (iIdSampleRate != comboSampleRate.SelectedIndex)
                ChangeFsample = true;
            else
                ChangeFsample = false;
            #endregion

            #region Decision3
            // A saved TcpServerAnyIpUsedF0 of 1 must correspond to comboIPAddress index 0. The
            // stored address is also compared with the combo text, so a different address alone
            // requests a restart.
            if ((bTcpServerEnabled != chkEnableTcpServer.Checked) ||
                (iTcpPort != ((int)numTcpServerPort.Value)) ||
                (iAnyIp != (comboIPAddress.SelectedIndex == 0)) ||
                (fIpAddress != comboIPAddress.Text))
            {
                RestartTcpServer = true;
            }
            else
                RestartTcpServer = false;
            #endregion

            #region Decision4
            // Only the enable state and port decide the HTTP restart, independently of the TCP
            // result.
            if ((bHttpServerEnabled != chkEnableHTTPServer.Checked) ||
                (iHttpPort != ((int)numHTTPServerPort.Value)))
            {
                RestartHttpServer = true;
            }
            else
                RestartHttpServer = false;
            #endregion
        }

        #endregion

        #region Common methods
        /// <summary>
        /// Time per file is the maximum file size in bytes divided by bytes per second; total time
        /// multiplies that by the file count. Recording mode index 0 shows one figure, and any
        /// other index shows a mono and a stereo figure. A zero size keeps both placeholders, and a
        /// zero count keeps the total placeholder.
        /// </summary>
        private void CalcFileTimeDuration()
        {
            // Only mode 0 depends on the current sample rate; the other mode uses fixed rates.
            int Fsample = IMainForm.GetFsample();
            // Mode 0 uses Fsample*2*3 bytes per second; for example, Fsample 48000 gives 288000.
            int sizeMonoPerSecMB = (Fsample * 2) * 3;
            // Stereo uses 192000 bytes per second and mono 96000, regardless of Fsample.
            int sizeStereoPerSecMB = 192 * 1000;      //192 ksample
            int sizeStereoPerSecMB48k = 96 * 1000;
            // The size control is in megabytes of 1048576 bytes, so 100 gives 104857600 bytes.
            double dMaxFileSize = Convert.ToDouble(numMaxFilezize.Value) * 1048576.0;
            double dMaxFilesOveral = Convert.ToDouble(numMaxRecFileCount.Value);

            // Index 0 is the only mode whose rate depends on Fsample.
            if (comboRecMode.SelectedIndex == 0)
            {
                // With 100 MB at 288000 bytes per second, one file lasts about 364.1 s, shown as
                // 0h06m04s. Ten files last about 3640.9 s, shown as 1h00m40s.
                double dSingleFileTimeSEC = dMaxFileSize / sizeMonoPerSecMB;
                double dOveralFileTimeSEC = dMaxFilesOveral * dSingleFileTimeSEC;

                string strSingleFileTime = string.Format("--h--m--s");
                string strOveralFileTime = string.Format("--h--m--s");
                // The placeholder text is kept when the size is 0, so no zero-length duration is
                // shown.
                if (dMaxFileSize > 0)
                {
                    // Seconds are truncated to int. Hours come from TotalHours, so a 30-hour
                    // duration shows as 30h rather than wrapping into days.
                    TimeSpan SingleFileTimeTemp = new TimeSpan(0, 0, (int)dSingleFileTimeSEC);
                    strSingleFileTime = string.Format("{0}h{1}m{2}s", ((int)SingleFileTimeTemp.TotalHours).ToString(),
                                                          SingleFileTimeTemp.Minutes.ToString("00"),
                                                          SingleFileTimeTemp.Seconds.ToString("00"));
                    // The total is formatted only when at least one file is allowed.
                    if (dMaxFilesOveral > 0)
                    {
                        TimeSpan OveralFileTimeTemp = new TimeSpan(0, 0, (int)dOveralFileTimeSEC);
                        strOveralFileTime = string.Format("{0}h{1}m{2}s", ((int)OveralFileTimeTemp.TotalHours).ToString(),
                                                              OveralFileTimeTemp.Minutes.ToString("00"),
                                                              OveralFileTimeTemp.Seconds.ToString("00"));
                    }
                }

                lblSingleFileTime.Text = string.Format("{0}", strSingleFileTime);
                lblTotalFileTime.Text = string.Format("{0}", strOveralFileTime);
            }
            else
            {
                // The mono figure uses 96000 bytes per second, so 100 MB lasts about 1092.3 s,
                // shown as 0h18m12s.
                double dSingleFileTimeSECMono = dMaxFileSize / sizeStereoPerSecMB48k;
                double dOveralFileTimeSECMono = dMaxFilesOveral * dSingleFileTimeSECMono;
                string strSingleFileTimeMono = string.Format("--h--m--s");
                string strOveralFileTimeMono = string.Format("--h--m--s");
                if (dMaxFileSize > 0)
                {
                    TimeSpan SingleFileTimeTemp = new TimeSpan(0, 0, (int)dSingleFileTimeSECMono);
                    strSingleFileTimeMono = string.Format("{0}h{1}m{2}s", ((int)SingleFileTimeTemp.TotalHours).ToString(),
                                                          SingleFileTimeTemp.Minutes.ToString("00"),
                                                          SingleFileTimeTemp.Seconds.ToString("00"));
                    if (dMaxFilesOveral > 0)
                    {
                        TimeSpan OveralFileTimeTemp = new TimeSpan(0, 0, (int)dOveralFileTimeSECMono);
                        strOveralFileTimeMono = string.Format("{0}h{1}m{2}s", ((int)OveralFileTimeTemp.TotalHours).ToString(),
                                                              OveralFileTimeTemp.Minutes.ToString("00"),
                                                              OveralFileTimeTemp.Seconds.ToString("00"));
                    }
                }

                // Stereo runs at twice the mono byte rate, so the same size gives half the time:
                // 100 MB lasts about 546.1 s, shown as 0h09m06s.
                double dSingleFileTimeSECStereo = dMaxFileSize / sizeStereoPerSecMB;
                double dOveralFileTimeSECStereo = dMaxFilesOveral * dSingleFileTimeSECStereo;
                string strSingleFileTimeStereo = string.Format("--h--m--s");
                string strOveralFileTimeStereo = string.Format("--h--m--s");
                if (dMaxFileSize > 0)
                {
                    TimeSpan SingleFileTimeTemp = new TimeSpan(0, 0, (int)dSingleFileTimeSECStereo);
                    strSingleFileTimeStereo = string.Format("{0}h{1}m{2}s", ((int)SingleFileTimeTemp.TotalHours).ToString(),
                                                          SingleFileTimeTemp.Minutes.ToString("00"),
                                                          SingleFileTimeTemp.Seconds.ToString("00"));
                    if (dMaxFilesOveral > 0)
                    {
                        TimeSpan OveralFileTimeTemp = new TimeSpan(0, 0, (int)dOveralFileTimeSECStereo);
                        strOveralFileTimeStereo = string.Format("{0}h{1}m{2}s", ((int)OveralFileTimeTemp.TotalHours).ToString(),
                                                              OveralFileTimeTemp.Minutes.ToString("00"),
                                                              OveralFileTimeTemp.Seconds.ToString("00"));
                    }
                }

                // Both figures share one label each, with mono first and stereo second.
                lblSingleFileTime.Text = string.Format("Mono: {0} / Stereo(WBFM,DRM): {1}", strSingleFileTimeMono, strSingleFileTimeStereo);
                lblTotalFileTime.Text = string.Format("Mono: {0} / Stereo(WBFM,DRM): {1}", strOveralFileTimeMono, strOveralFileTimeStereo);
            }
        }
        #endregion
    }
}
