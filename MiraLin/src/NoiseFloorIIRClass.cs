/*
 * Keeps a running exponential average of successive spectra and reports the smallest averaged
 * value across their middle half as a noise floor. CalcNoiseFloor passes each spectrum through
 * IIR, which holds per-bin history in two arrays between calls, then scans the averaged bins.
 */
using System;

namespace MiraLin
{
    public class NoiseFloorIIRClass
    {
        bool SNR_IIR_Transient = false;
        double IIR_Alpha = 0.05;
        double[] SNR_AVG_N = new double[0];
        double[] SNR_AVG_N_1 = new double[0];

        public NoiseFloorIIRClass()
        {
        }

        //-------------------------------------------------------
        // Exponential averaging of the SNR
        //-------------------------------------------------------
        
        private void IIR(double[] Spectrum)
        {
            if (SNR_AVG_N_1.Length != Spectrum.Length)
            {
                SNR_AVG_N_1 = new double[Spectrum.Length];
                SNR_AVG_N = new double[Spectrum.Length];
                // A new length restarts averaging, so the next pass seeds the history instead of
                // blending.
                SNR_IIR_Transient = false;
            }

            if (SNR_IIR_Transient)
            {
                for (int i = 0; i < Spectrum.Length; i++)
                {
                    // With alpha 0.05, a bin averaging 10 that sees 20 becomes 0.05*20 + 0.95*10 =
                    // 10.5.
                    SNR_AVG_N[i] = ((IIR_Alpha * Spectrum[i]) + ((1.0 - IIR_Alpha) * SNR_AVG_N_1[i]));
                }

                System.Array.Copy(SNR_AVG_N, SNR_AVG_N_1, SNR_AVG_N.Length);
            }
            else
            {
                // The first spectrum only seeds the history; SNR_AVG_N keeps its previous
                // contents, all zeros right after a reallocation.
                System.Array.Copy(Spectrum, SNR_AVG_N_1, Spectrum.Length);
                SNR_IIR_Transient = true;
            }
        }

        //-------------------------------------------------------
        // Helper function that determines the NFM.
        // We use the center 50% of the spectrum and find the minimum value.
        //-------------------------------------------------------
        public double CalcNoiseFloor(double[] Spectrum, int Length)
        {
            int StartIdx = Length / 4;
            // For Length 1024 the scan covers bins 256 to 767; integer division rounds both bounds
            // down.
            int EndIdx = 3 * (Length / 4);

            IIR(Spectrum);

            double NFMeasured = 0.0;
            double Min = SNR_AVG_N[StartIdx];

            for (int i = StartIdx + 1; i < EndIdx; i++)
            {
                if (SNR_AVG_N[i] < Min)
                {
                    Min = SNR_AVG_N[i];
                }
            }

            NFMeasured = Min;

            return NFMeasured;
        }
    }
}
