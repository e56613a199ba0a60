using System;
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>
    /// The way back from an AuxForm (AF, IF, playback and horizontal-waterfall windows) to the main
    /// window of its channel (Form1 for channel 0, RX2 for channel 1). The main window fills each
    /// field with one of its own methods before it creates the first AuxForm; the window then calls
    /// the fields by name (auxFormIntClass.mainControlSelectVrx(1) and so on). The int results follow
    /// the main windows' methods, which answer 0 when done.
    /// </summary>
    public class MainFormInterfaceClass
    {
        // Keyboard: a key the main window handles is not processed further by the AuxForm.
        public Func<Keys, bool> manageKeyShortcut;

        // Recorder and player buttons of the main window (Ctrl+L, Ctrl+R, Ctrl+P, Ctrl+S).
        public Func<int> mainControlRecFuncLoopPlay;
        public Func<int> mainControlRecFuncStartRecording;
        public Func<int> mainControlRecFuncPlayPause;
        public Func<int> mainControlRecFuncStop;
        public Func<PlayShortcuts, int> mainControlPlaybackShortcuts;

        // Receivers and volume: mute toggle of the selected VRX, VRX 0..3 selection, mute button,
        // volume bar step (+1/-1).
        public Func<int> mainControlSelectVrxMuteToggle;
        public Func<int, int> mainControlSelectVrx;
        public Func<int> mainControlBtnVolCk;
        public Func<int, int> mainControlSetBarVolIncr;
        public Func<int> mainControlRestoreDefaultWindowsPositions;
        // Steps back (-1) or forward (+1) through the list of frequency settings.
        public Func<int, int> mainControlFreqSettingsListIncr;

        // Tuning: mouse wheel delta, zoom on/off, IF tuning on/off (rx, on), tune from the IF
        // window (rx, frequency in Hz).
        public Func<int, int> mainControlTuneWithMouseWheel;
        public Func<bool, int> mainControlSetZoomEnabled;
        public Func<int, bool, int> mainControlSetIfTuning;
        public Func<int, long, int> mainControlSetTuneFromIF;

        // Filters: audio filter (high-pass Hz, low-pass Hz, save as the mode's default), ECSS filter
        // (rx, low Hz, high Hz), IF band filter (rx, start Hz, stop Hz), manual audio filter flags.
        public Func<int, int, bool, int> mainControlSetAudioFilter;
        public Func<int, int, int, int> mainControlSetEcssFilter;
        public Func<int, int, int, int> mainControlSetBwFilter;
        public Func<bool> mainControlGetAudioFilterManual;
        public Func<bool, int> mainControlSetAudioFilterManual;
        public Func<bool> mainControlGetAFManFilter;
        public Func<bool, int> mainControlSetAFManFilter;
        // ECSS panel of the IF window: (rx, control 0 = L, 1 = D, 2 = H, 3 = Wide, 4 = Narrow, checked).
        public Func<int, int, bool, int> mainControlSetEcssParam;

        // IF window: spectrum type of the VRX (rx, comboMode index), its volume panel, its markers.
        public Func<int, int, int> mainControlSetUISpectrumType;
        public Func<int, RxIfVolInfo, int> mainControlSetVolFromIF;
        public Func<int, RxIfVolInfo> mainControlGetVolFromIF;
        public Func<int, MarkerIFInfoStruct, int> mainControlSetIFMkInfo;

        // Settings windows opened from the context menu.
        public Func<int> mainControlOpenGraphSetupForm;
        public Func<int> mainControlOpenColorSettings;

        // 1 while the receiver is running (the equalizer is sent to the DSP only then).
        public Func<int> mainIsFDMOn;

        // Window geometry and state: (rx, x, y, width, height, bar, mode, waterfall max, waterfall
        // min, advanced measurement shown, swapped) saved every few seconds and at closing; the
        // main window's "window open" flag for (mode, rx) is cleared at closing.
        public Func<int, int, int, int, int, int, int, double, double, bool, bool, int> mainControlAuxFormSaveIFPar;
        public Func<int, int, int, int, int, int, int, double, double, bool, bool, int> mainControlAuxFormClosingRoutine;
        public Func<int, int, int> mainControlAuxFormSetVisibleVar;
    }
}
