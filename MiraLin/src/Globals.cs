/*
 * Declares the plain data shapes passed around the program. Structs group display colors, marker,
 * rig-control, RDS, volume, contact and startup settings, and small enums name memory sources,
 * button states, playback shortcuts and recording schedules. None of these types holds logic.
 * Since they are value types, assigning one copies its fields, but any array fields inside still
 * point to the same arrays. Two internal enums hold byte codes for Telnet option negotiation.
 */
using System;
using System.Drawing;

namespace MiraLin
{
    public struct MainColorsStruct
    {
        public Color DrawColor;
        public Color DrawColorMH;
        public Color DrawColorWMH;
        public Color DrawColorRef;
        public Color GridColor;
        public Color GridLabelsColor;
        public Color TuneLineColor1;
        public Color TuneLineColor2;
        public Color TuneLineColor3;
        public Color TuneLineColor4;
        public int FilterRectAlpha1;
        public int FilterRectAlpha2;
        public int FilterRectAlpha3;
        public int FilterRectAlpha4;
        public Color Notch1LineColor;
        public Color Notch2LineColor;
        public int Notch1RectAlpha;
        public int Notch2RectAlpha;
        public Color Mk1Color;
        public Color Mk2Color;
        public Color ContactColor;
        public Color InfoColor;
        public Color FillerColor;
        public Color NyqColor;
        public Color CursorColor;
        /// <summary>
        /// Array fields are null in a default-constructed struct and must be assigned before any
        /// element is read.
        /// </summary>
        public double[] ThrValColor;
        public Color[] ColorVector;
        public Color FreqBarColor;
        public double[] ThrValColorBg;
        public Color[] ColorVectorBg;
    }

    public struct MarkerIFInfoStruct
    {
        public int Mk1IFStatus;
        public int Mk2IFStatus;
        public bool DeltaMkIFStatus;
        public long Mk1IFFreq;
        public long Mk2IFFreq;
    }
    public struct OmnirigInfoStruct
    {
        public bool ShowDialogStatus;
        public bool Rig1Active;
        public bool Rig2Active;
        public string Rig1StatusStr;
        public string Rig2StatusStr;
        public int Led1Status;
        public int Led2Status;
        public bool Splitactive;
    }

    public struct RDSInfoStruct
    {
        public string PICode;
        public string PS;
        public string RadioText;
        public int ConsellationDataLength;
        public float[] ConstellationIQData;
    }
    public enum MemoryTypes
    {
        MemFile,
        DxCluster,
        EiBi,
        SWSkeds
    }

    public struct RxIfVolInfo
    {
        public bool Mute;
        public int Vol1;
        public bool L, R;
        public bool Vol1Enabled, L_Enabled, R_Enabled;
    }
    public struct StationContact
    {
        public long Frequency;
        public string Text;
        public int VectorIdx;
        public string UtcStr;
        public int DispColorR;
        public int DispColorG;
        public int DispColorB;
    }

    public enum VRXButtonStatus { Off, On, Selected }
    public enum PlayShortcuts { Backwards, Forward, FileBeginning, FileEnd }
    public enum RecScheduleModes { SingleRec, RepeatDaily }

    /// <summary>
    /// The values are the Telnet command bytes. IAC (255) starts a command, and WILL, WONT, DO and
    /// DONT negotiate an option. Casting a received byte to Verbs only yields a named member for
    /// these five codes.
    /// </summary>
    internal enum Verbs
    {
        WILL = 251,
        WONT = 252,
        DO = 253,
        DONT = 254,
        IAC = 255
    }

    internal enum Options
    {
        /// <summary>
        /// Code 3 is Telnet's suppress-go-ahead option, sent after a WILL or DO verb during
        /// negotiation.
        /// </summary>
        SGA = 0x03
    }

    public struct StartHwStruct
    {
        public Boolean SoundCardEnabled;
        public byte AudioDevId;
        public Boolean DemoMode;
        public byte PlotDataLength;
        public byte ServerConfigId;
        public int PlayFileSamplingFreq;
    }
}
