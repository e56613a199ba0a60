/*
 * Holds AGC attack and decay settings as integer fields, in fast, medium and slow pairs, once for
 * the UI and once for the hardware.
 */
using System.Xml.Serialization;

namespace MiraLin
{
	public class AgcParemters
	{
        public int UI_AgcFastAttack = 1;
        public int UI_AgcFastDecay = 1000;
        public int UI_AgcMedAttack = 5;
        public int UI_AgcMedDecay = 2000;
        public int UI_AgcSlowAttack = 10;
        public int UI_AgcSlowDecay = 4000;

        /// <summary>
        /// Every HW value starts at -1, while each UI value starts positive.
        /// </summary>
        public int HW_AgcFastAttack = -1;
        public int HW_AgcFastDecay = -1;
        public int HW_AgcMedAttack = -1;
        public int HW_AgcMedDecay = -1;
        public int HW_AgcSlowAttack = -1;
        public int HW_AgcSlowDecay = -1;
	}
}
