using System;
using System.Drawing;
using System.Windows.Forms;
using AlviLor;

namespace FreqControlExample
{
    /// <summary>
    /// Hosts the frequency-entry control and shows its value below it.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "EVRIVEXFreqControl example", ClientSize = new Size(300, 130) };
            var control = new EVRIVEXFreqControl { Location = new Point(10, 10) };
            var value = new Label { Location = new Point(10, 100), AutoSize = true };
            value.Text = "Value: " + control.FreqValue + " Hz";
            control.FreqValueChanged += (s, e) => value.Text = "Value: " + control.FreqValue + " Hz";
            form.Controls.Add(control);
            form.Controls.Add(value);
            Application.Run(form);
        }
    }
}
