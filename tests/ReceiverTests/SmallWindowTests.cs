/*
 * Drives the frequency input box through its buttons, checking that unparsable text never reaches
 * the entry callback and shows an error label, and that Back retunes to the starting frequency.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    public class SmallWindowTests
    {
        /// <summary>
        /// Searches nested controls too and takes the first match, so a missing name throws instead
        /// of returning null.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void InputBoxRefusesTextThatIsNotANumberAndTunesBack()
        {
            var entered = new List<string>();
            long tunedTo = 0;
            using (var box = new InputBoxForm(0, 0, FreqUnits.kHz, "abc", (unit, text, mode) => { entered.Add(text); return true; },
                7050000, f => { tunedTo = f; return 0; }, () => 7050000, () => 0, Color.Yellow, "Tuning", k => false, 0, false))
            {
                // PerformClick only raises Click on a control that can be selected, so the form
                // must be shown first.
                box.Show();
                var enter = Find<Button>(box, "btnEnter");
                enter.PerformClick();
                Find<TextBox>(box, "txtFreq").Text = "14.2k5";
                enter.PerformClick();
                Assert.Empty(entered);
                Assert.Equal("Not a frequency", Find<Label>(box, "lblError").Text);
                Find<TextBox>(box, "txtFreq").Text = "7.1 M";
                enter.PerformClick();
                Assert.Equal(new[] { "7.1 M" }, entered);
                Find<Button>(box, "btnBack").PerformClick();
                Assert.Equal(7050000, tunedTo);
            }
        }
    }
}
