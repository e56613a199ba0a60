/*
 * Holds one named parameter value and a flag saying whether its measurement is enabled; the
 * constructor sets all three fields.
 */
namespace MiraLin
{
    public class MkMeasClass
    {
        public bool MeasEnabled = false;
        public string ParamName = "";
        public string ParamValue = "";
            
        public MkMeasClass(bool Active, string Name, string Value)
        {
            this.MeasEnabled = Active;
            this.ParamName = Name;
            this.ParamValue = Value;
        }
    
        
    }
}
