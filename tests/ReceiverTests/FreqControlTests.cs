using AlviLor;
using Xunit;

namespace ReceiverTests
{
    public class FreqControlTests
    {
        [Fact]
        public void ArrowStepCarriesIntoTheNextDigitAndRaisesTheEvent()
        {
            var control = new EVRIVEXFreqControl();
            control.FreqValue = 123456789;
            int raised = 0;
            control.FreqValueChanged += (s, e) => raised++;
            control.IncrLabel(null, 0, +1);
            Assert.Equal(123456790, control.FreqValue);
            Assert.Equal(1, raised);
        }

        [Fact]
        public void MaxAndMinHold()
        {
            var control = new EVRIVEXFreqControl { MaxFreq = 30000000, MinFreq = 100000 };
            control.FreqValue = 25000000;
            control.IncrLabel(null, 7, +1);
            Assert.Equal(30000000, control.FreqValue);
            control.IncrLabel(null, 8, -1);
            Assert.Equal(100000, control.FreqValue);
        }
    }
}
