/*
 * Smooths successive inputs with a first-order exponential filter whose state persists across
 * calls; the first call returns its input unchanged.
 */
namespace MiraLin
{
    public class IIRClass
    {
        double AVG_N;
        double AVG_N_1;
        bool IIR_Transient;

        double m_IIR_Alpha = 0.05;

        public IIRClass() { }
        public double CalcIIROutput(double InputVal)
        {
            if (IIR_Transient)
            {
                // E.g. previous average 10, input 20: 0.05*20 + 0.95*10 = 10.5.
                AVG_N = m_IIR_Alpha * InputVal + (1 - m_IIR_Alpha) * AVG_N_1;
                AVG_N_1 = AVG_N;
            }
            else
            {
                AVG_N_1 = InputVal;
                AVG_N = InputVal;
                IIR_Transient = true;
            }

            return AVG_N;
        }
    }
}
