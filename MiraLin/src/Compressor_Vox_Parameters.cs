/*
 * Two plain settings holders, one for a compressor and one for VOX. Each has field defaults and a
 * constructor that overwrites every field. The parameterless constructor keeps the initializer
 * values, and no value is range-checked here.
 */
namespace MiraLin
{
    public class CompressorParameters
    {
        public bool CompressorOn = true;
        public int KneeType = 0;			// KNEE_TYPE_STANDARD = 0, KNEE_TYPE_SQRT, KNEE_TYPE_HARD_KNEE
        public float Threshold = -60;
        public float Ratio = 15;
        public float KneeWidth = 5;
        public float NoiseFloor = -45;		
        /// <summary>
        /// The cast is required because 0.1 is a double literal and C# will not narrow it to float
        /// implicitly.
        /// </summary>
        public float ReleaseTime = (float)0.1;

        // default constructor
        public CompressorParameters ()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        public CompressorParameters (bool On, int KneeMode, float Thr, float R, float Knee, float NF, float RelTime)
        {
            this.CompressorOn = On;
            this.KneeType = KneeMode;
            this.Threshold = Thr;
            this.Ratio = R;
            this.KneeWidth = Knee; 
            this.NoiseFloor = NF;
            this.ReleaseTime = RelTime;
        }
    }

    // Parameters for VOX
    public class VoxParameters
    {
        /// <summary>
        /// With no initializer, On starts false, unlike CompressorOn, which defaults to true.
        /// </summary>
        public bool On;
        public float Threshold = -50;
        public float Delay = (float)2.0;

        // default constructor
        public VoxParameters()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        public VoxParameters (bool On, float Threshold, float Delay)
        {
            // "this." is required here because the parameters share the field names, so a bare
            // name would assign the parameter to itself.
            this.On = On;
            this.Threshold = Threshold;
            this.Delay = Delay;
        }
    }
}
