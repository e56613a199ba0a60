/*
 * Checks the frequency control's digit stepping, its MaxFreq and MinFreq bounds, and the example
 * program's window. The direct tests call IncrLabel with a digit index and a sign, then read
 * FreqValue. The window test runs the example's Main and drives the control from a timer tick that
 * fires while Main runs.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
            // Digit 0 up by one turns 123456789 into 123456790, the 9 carrying into the tens.
            // FreqValueChanged is raised exactly once.
            control.IncrLabel(null, 0, +1);
            Assert.Equal(123456790, control.FreqValue);
            Assert.Equal(1, raised);
        }

        // The example program: its window shows the value the control's up arrow of the ones
        // digit sets.
        [Fact]
        public void ExampleWindowShowsTheValueTheArrowSets()
        {
            string before = null, after = null;
            // The test waits in Main until the form is closed. The timer is stopped at the start
            // of its tick so the checks run once, and closing the form lets the call return.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Form form = Application.OpenForms.Cast<Form>().First(f => f.Text == "EVRIVEXFreqControl example");
                    var control = form.Controls.OfType<EVRIVEXFreqControl>().Single();
                    var value = form.Controls.OfType<Label>().Single();
                    before = value.Text;
                    var up = control.Controls.Find("btnUp1", true)[0];
                    var click = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
                    // The private mouse handlers are invoked by reflection, down then up, to act
                    // as a left click on the ones digit's up arrow.
                    typeof(EVRIVEXFreqControl).GetMethod("btnUp1_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { up, click });
                    typeof(EVRIVEXFreqControl).GetMethod("btnUp1_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { up, click });
                    after = value.Text;
                    form.Close();
                };
                timer.Start();
                Assembly.Load("FreqControlExample").GetType("FreqControlExample.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            Assert.Equal("Value: 123456789 Hz", before);
            Assert.Equal("Value: 123456790 Hz", after);
        }

        [Fact]
        public void MaxAndMinHold()
        {
            var control = new EVRIVEXFreqControl { MaxFreq = 30000000, MinFreq = 100000 };
            control.FreqValue = 25000000;
            // Stepping digit 7 up from 25000000 would pass MaxFreq, so the value stops at
            // 30000000. Stepping digit 8 down from there would fall below MinFreq, so it stops at
            // 100000.
            control.IncrLabel(null, 7, +1);
            Assert.Equal(30000000, control.FreqValue);
            control.IncrLabel(null, 8, -1);
            Assert.Equal(100000, control.FreqValue);
        }
    }
}
