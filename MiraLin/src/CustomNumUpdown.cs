using System;
using System.Windows.Forms;

namespace MiraLin
{
/// <summary>
/// NumericUpDown that tells which arrow was pressed: UpButtonClicked / DownButtonClicked are
/// raised before the value steps.
/// </summary>
public class CustomNumUpdown : System.Windows.Forms.NumericUpDown
{
    public event EventHandler UpButtonClicked;
    public event EventHandler DownButtonClicked;

    public override void UpButton()
    {
        if (UpButtonClicked != null) UpButtonClicked(this, EventArgs.Empty);
        base.UpButton();
    }

    public override void DownButton()
    {
        if (DownButtonClicked != null) DownButtonClicked(this, EventArgs.Empty);
        base.DownButton();
    }
}
}
