namespace MiraLin
{
    /// <summary>
    /// Demodulation mode ids: the index of each mode in Management.ModeNameVector, as VRX.UI_DemodType
    /// holds it ("CW", "CW SH+", "CW SH-", "USB", "LSB", "AM", "FM", "DRM", "WB FM", "SYNC AM",
    /// "DSB", "RTTY", "WB FM+", "CW NW", "ECSS").
    /// </summary>
    public enum DemodMode
    {
        cw = 0,
        cwshp,
        cwshm,
        usb,
        lsb,
        am,
        fm,
        drm,
        wbfm,
        sam,
        dsb,
        rtty,
        wbfm_p,
        cwn,
        ecss
    }
}
