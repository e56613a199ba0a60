/*
 * Drives the per-slot graph menus of AuxForm: two combo boxes pick a slot and the display name it
 * shows, a context menu sets each slot's plot mode, and range controls push scale limits into the
 * waterfall displays. The slot number comes from comboNgraph's text minus one, and GraphicPos
 * records, for each slot, which of the six waterfall names it maps to. When the context menu
 * opens, it finds its slot from the cursor height, stores it in CurrentMenuPosition and ticks the
 * item for that slot's ModePlotGr entry. The menu item handlers then write the new mode into that
 * same slot, so they rely on the value set during opening.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class AuxForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Plot modes stored per slot in ModePlotGr, numbered in declaration order: PLOTGR 0,
        /// WATERFALL 1, PLOTAVG 2, PLOTMIN 3, PLOTMAX 4, PLOTCP 5. SetCheckStateMenu takes a
        /// different numbering.
        /// </summary>
        enum TipoGr : int { PLOTGR, WATERFALL, PLOTAVG, PLOTMIN, PLOTMAX, PLOTCP }

        /// <summary>
        /// Shows in comboSpectrum the name mapped to the slot just chosen. For example, text "3"
        /// gives index 2 and the name picked by GraphicPos[2]. Non-numeric text makes
        /// Convert.ToInt16 throw, and text "0" gives index -1, which is outside GraphicPos.
        /// </summary>
        private void comboNgraph_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = Convert.ToInt16(comboNgraph.Text) - 1;
            comboSpectrum.Text = SearchGraphFromIdx(index);
        }
        /// <summary>
        /// GraphicPos[idx] picks which of the six waterfall names to show, so a slot can show
        /// another display's name. A value outside 0..5 falls through and returns the name of
        /// evrivexWaterfall1.
        /// </summary>
        private string SearchGraphFromIdx(int idx)
        {
            string result = evrivexWaterfall1.NameWaterfall;
            // An idx outside the bounds of GraphicPos throws here, before any case is tried.
            switch(GraphicPos[idx])
            {
                case 0:
                    result = evrivexWaterfall1.NameWaterfall;
                    break;
                case 1:
                    result = evrivexWaterfall2.NameWaterfall;
                    break;
                case 2:
                    result = evrivexWaterfall3.NameWaterfall;
                    break;
                case 3:
                    result = evrivexWaterfall4.NameWaterfall;
                    break;
                case 4:
                    result = evrivexWaterfall5.NameWaterfall;
                    break;
                case 5:
                    result = evrivexWaterfall6.NameWaterfall;
                    break;
            }
            return result;
        }

        private void comboSpectrum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any exception from SelectPosizioneWaterfall, such as unparsable comboNgraph text or
            // a slot index outside GraphicPos, is caught and discarded, so the handler returns
            // without reporting it.
            try
            {
                SelectPosizioneWaterfall();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Writes label into the NameWaterfall of waterfall idx+1, so idx 0 renames
        /// evrivexWaterfall1. An idx outside 0..5 matches no case and changes nothing.
        /// </summary>
        private void SeLabelGraphic(string label,int idx)
        {
            switch(idx)
            {
                case 0:
                    evrivexWaterfall1.NameWaterfall = label;
                    break;
                case 1:
                    evrivexWaterfall2.NameWaterfall = label;
                    break;
                case 2:
                    evrivexWaterfall3.NameWaterfall = label;
                    break;
                case 3:
                    evrivexWaterfall4.NameWaterfall = label;
                    break;
                case 4:
                    evrivexWaterfall5.NameWaterfall = label;
                    break;
                case 5:
                    evrivexWaterfall6.NameWaterfall = label;
                    break;
            }
        }
        /// <summary>
        /// Maps the slot chosen in comboNgraph to the label chosen in comboSpectrum. It renames
        /// that slot's own waterfall to the chosen label and records the label's number in
        /// GraphicPos. Example: slot text "3" with LBL_GR5 selected and GraphicPos[2] equal to 2
        /// sets evrivexWaterfall3.NameWaterfall to LBL_GR5 and GraphicPos[2] to 5. Text that
        /// matches no label leaves everything as it is.
        /// </summary>
        private void SelectPosizioneWaterfall()
        {
            int index = Convert.ToInt16(comboNgraph.Text) - 1;
            switch (comboSpectrum.Text)
            {
                case LBL_GR0:
                    // The rename is skipped when the slot already holds this label number. Each
                    // inner switch has only a default branch, so its body always runs once the
                    // check passes; the same holds for the five cases below.
                    if(GraphicPos[index] != 0)
                    {
                        switch (GraphicPos[index])
                        {
                            default:
                                SeLabelGraphic(LBL_GR0, index);
                                GraphicPos[index] = 0;
                                break;
                        }
                    }
                        
                    break;
                case LBL_GR1:
                    if (GraphicPos[index] != 1)
                    {
                        switch (GraphicPos[index])
                        {
                            default:
                                SeLabelGraphic(LBL_GR1, index);
                                GraphicPos[index] = 1;
                                break;
                        }
                    }
                    break;
                case LBL_GR2:
                    if (GraphicPos[index] != 2)
                    {
                        switch (GraphicPos[index])
                        {
                            default:
                                SeLabelGraphic(LBL_GR2, index);
                                GraphicPos[index] = 2;
                                break;
                        }
                    }
                    break;
                case LBL_GR3:
                    if (GraphicPos[index] != 3)
                    {
                        switch (GraphicPos[index])
                        {
                            default:
                                SeLabelGraphic(LBL_GR3, index);
                                GraphicPos[index] = 3;
                                break;
                        }
                    }
                    break;
                case LBL_GR4:
                    if (GraphicPos[index] != 4)
                    {
                        switch (GraphicPos[index])
                        {
                            default:
                                SeLabelGraphic(LBL_GR4, index);
                                GraphicPos[index] = 4;
                                break;
                        }
                    }
                    break;
                case LBL_GR5:
                    if (GraphicPos[index] != 5)
                    {
                        switch (GraphicPos[index])
                        {
                            default:
                                SeLabelGraphic(LBL_GR5, index);
                                GraphicPos[index] = 5;
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// When the upper end of range control 5 moves, its value becomes the waterfall's MaxValue.
        /// Both pixel ends are copied, so the waterfall's pixel mapping matches the control
        /// whichever end changed. Refresh then redraws the waterfall with the new limits.
        /// </summary>
        private void evrivexRangeControl5_HiValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall5.MaxValue = evrivexRangeControl5.HiVal;
            evrivexWaterfall5.HiValPixel = evrivexRangeControl5.HiValPixel;
            evrivexWaterfall5.LowValPixel = evrivexRangeControl5.LowValPixel;
            evrivexWaterfall5.Refresh();
        }
        /// <summary>
        /// Mirrors the upper-end handler, but sets MinValue from LowVal; both pixel ends are still
        /// copied before the redraw.
        /// </summary>
        private void evrivexRangeControl5_LowValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall5.MinValue = evrivexRangeControl5.LowVal;
            evrivexWaterfall5.HiValPixel = evrivexRangeControl5.HiValPixel;
            evrivexWaterfall5.LowValPixel = evrivexRangeControl5.LowValPixel;
            evrivexWaterfall5.Refresh();
        }

        /// <summary>
        /// Same upper-end pairing as above, for range control 6 and evrivexWaterfall6.
        /// </summary>
        private void evrivexRangeControl6_HiValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall6.MaxValue = evrivexRangeControl6.HiVal;
            evrivexWaterfall6.HiValPixel = evrivexRangeControl6.HiValPixel;
            evrivexWaterfall6.LowValPixel = evrivexRangeControl6.LowValPixel;
            evrivexWaterfall6.Refresh();
        }
        /// <summary>
        /// Lower-end counterpart for range control 6, setting MinValue.
        /// </summary>
        private void evrivexRangeControl6_LowValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall6.MinValue = evrivexRangeControl6.LowVal;
            evrivexWaterfall6.HiValPixel = evrivexRangeControl6.HiValPixel;
            evrivexWaterfall6.LowValPixel = evrivexRangeControl6.LowValPixel;
            evrivexWaterfall6.Refresh();
        }

        /// <summary>
        /// Same upper-end pairing for range control 4 and evrivexWaterfall4.
        /// </summary>
        private void evrivexRangeControl4_HiValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall4.MaxValue = evrivexRangeControl4.HiVal;
            evrivexWaterfall4.HiValPixel = evrivexRangeControl4.HiValPixel;
            evrivexWaterfall4.LowValPixel = evrivexRangeControl4.LowValPixel;
            evrivexWaterfall4.Refresh();
        }
        /// <summary>
        /// Lower-end counterpart for range control 4.
        /// </summary>
        private void evrivexRangeControl4_LowValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall4.MinValue = evrivexRangeControl4.LowVal;
            evrivexWaterfall4.HiValPixel = evrivexRangeControl4.HiValPixel;
            evrivexWaterfall4.LowValPixel = evrivexRangeControl4.LowValPixel;
            evrivexWaterfall4.Refresh();
        }

        /// <summary>
        /// Same upper-end pairing for range control 3 and evrivexWaterfall3.
        /// </summary>
        private void evrivexRangeControl3_HiValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall3.MaxValue = evrivexRangeControl3.HiVal;
            evrivexWaterfall3.HiValPixel = evrivexRangeControl3.HiValPixel;
            evrivexWaterfall3.LowValPixel = evrivexRangeControl3.LowValPixel;
            evrivexWaterfall3.Refresh();
        }
        /// <summary>
        /// Lower-end counterpart for range control 3.
        /// </summary>
        private void evrivexRangeControl3_LowValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall3.MinValue = evrivexRangeControl3.LowVal;
            evrivexWaterfall3.HiValPixel = evrivexRangeControl3.HiValPixel;
            evrivexWaterfall3.LowValPixel = evrivexRangeControl3.LowValPixel;
            evrivexWaterfall3.Refresh();
        }

        /// <summary>
        /// Same upper-end pairing for range control 2 and evrivexWaterfall2.
        /// </summary>
        private void evrivexRangeControl2_HiValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall2.MaxValue = evrivexRangeControl2.HiVal;
            evrivexWaterfall2.HiValPixel = evrivexRangeControl2.HiValPixel;
            evrivexWaterfall2.LowValPixel = evrivexRangeControl2.LowValPixel;
            evrivexWaterfall2.Refresh();
        }
        /// <summary>
        /// Lower-end counterpart for range control 2.
        /// </summary>
        private void evrivexRangeControl2_LowValChanged(object sender, EventArgs e)
        {
            evrivexWaterfall2.MinValue = evrivexRangeControl2.LowVal;
            evrivexWaterfall2.HiValPixel = evrivexRangeControl2.HiValPixel;
            evrivexWaterfall2.LowValPixel = evrivexRangeControl2.LowValPixel;
            evrivexWaterfall2.Refresh();
        }

        /// <summary>
        /// Ticks one of four mode items by menu position, not by TipoGr value: 0 is waterfall, 3
        /// max, 4 average and 5 CP. The click handlers pass 1 for the FFT plot and 2 for min; these
        /// match no case, so all four items end unticked.
        /// </summary>
        private void SetCheckStateMenu(int idx)
        {
            // Clearing all four items first ensures that at most one is ticked afterwards.
            waterfallToolStripMenuItem.CheckState = CheckState.Unchecked;
            plotMaxToolStripMenuItem.CheckState = CheckState.Unchecked;
            plotAVGToolStripMenuItem.CheckState = CheckState.Unchecked;
            plotCPToolStripMenuItem.CheckState = CheckState.Unchecked;
            switch (idx)
            {
                case 0:
                    waterfallToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
                case 3:
                    plotMaxToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
                case 4:
                    plotAVGToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
                case 5:
                    plotCPToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
            }
        }

        /// <summary>
        /// Ticks the same four items as SetCheckStateMenu, but keyed on the stored TipoGr mode of
        /// slot gr_selected. PLOTGR and PLOTMIN match no case and leave all four unticked. The
        /// final Refresh repaints the menu with the new marks.
        /// </summary>
        private void LoadCheckStateMenu(int gr_selected)
        {
            waterfallToolStripMenuItem.CheckState = CheckState.Unchecked;
            plotMaxToolStripMenuItem.CheckState = CheckState.Unchecked;
            plotAVGToolStripMenuItem.CheckState = CheckState.Unchecked;
            plotCPToolStripMenuItem.CheckState = CheckState.Unchecked;
            switch (ModePlotGr[gr_selected])
            {
                case TipoGr.WATERFALL:
                    waterfallToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
                case TipoGr.PLOTMAX:
                    plotMaxToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
                case TipoGr.PLOTAVG:
                    plotAVGToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
                case TipoGr.PLOTCP:
                    plotCPToolStripMenuItem.CheckState = CheckState.Checked;
                    break;
            }
            contextMenuStrip1.Refresh();
        }

        /// <summary>
        /// Sets the slot under the menu to waterfall and reruns ResizeRoutine on every click, even
        /// when the mode was already waterfall. ResizePlot is not set here.
        /// </summary>
        private void waterfallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModePlotGr[CurrentMenuPosition] = TipoGr.WATERFALL;
            SetCheckStateMenu(0);
            ResizeRoutine();
        }

        /// <summary>
        /// Behaves like the waterfall handler for PLOTGR, passing menu position 1, which ticks no
        /// item.
        /// </summary>
        private void plotFFTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ModePlotGr[CurrentMenuPosition] = TipoGr.PLOTGR;
            SetCheckStateMenu(1);
            ResizeRoutine();
        }
        /// <summary>
        /// Acts only when the mode actually changes. It stores PLOTMIN, sets ResizePlot for that
        /// slot, passes menu position 2 and calls ResizeRoutine. Choosing the current mode again
        /// does nothing.
        /// </summary>
        private void plotMinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModePlotGr[CurrentMenuPosition] != TipoGr.PLOTMIN)
            {
                ModePlotGr[CurrentMenuPosition] = TipoGr.PLOTMIN;
                ResizePlot[CurrentMenuPosition] = true;
                SetCheckStateMenu(2);
                ResizeRoutine();
            }
        }
        /// <summary>
        /// Follows the same change-only pattern as plot min, for PLOTMAX with menu position 3.
        /// </summary>
        private void plotMaxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModePlotGr[CurrentMenuPosition] != TipoGr.PLOTMAX)
            {
                ModePlotGr[CurrentMenuPosition] = TipoGr.PLOTMAX;
                ResizePlot[CurrentMenuPosition] = true;
                SetCheckStateMenu(3);
                ResizeRoutine();
            }
        }
        /// <summary>
        /// Follows the same change-only pattern for PLOTAVG with menu position 4.
        /// </summary>
        private void plotAVGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModePlotGr[CurrentMenuPosition] != TipoGr.PLOTAVG)
            {
                ModePlotGr[CurrentMenuPosition] = TipoGr.PLOTAVG;
                ResizePlot[CurrentMenuPosition] = true;
                SetCheckStateMenu(4);
                ResizeRoutine();
            }
        }
        /// <summary>
        /// Follows the same change-only pattern for PLOTCP with menu position 5.
        /// </summary>
        private void plotCPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ModePlotGr[CurrentMenuPosition] != TipoGr.PLOTCP)
            {
                ModePlotGr[CurrentMenuPosition] = TipoGr.PLOTCP;
                ResizePlot[CurrentMenuPosition] = true;
                SetCheckStateMenu(5);
                ResizeRoutine();
            }
        }

        /// <summary>
        /// Picks the menu's slot from the cursor's vertical position in form client coordinates; X
        /// is not compared. A visible plotter claims the slot when its top is strictly above the
        /// cursor and its bottom strictly below, and a later plotter overrides an earlier one.
        /// Example: plotter2 at Y 200 with height 150 matches cursor Y 260 (200 &lt; 260 &lt; 350)
        /// and gives 1, while Y exactly 200 does not match. If no plotter matches,
        /// CurrentMenuPosition keeps its last value.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            int cp;
            Point p = this.PointToClient(System.Windows.Forms.Cursor.Position);
            cp = p.Y;
            if (plotter1.Visible)
            {
                if (plotter1.Location.Y < cp)
                {
                    if (plotter1.Location.Y + plotter1.Size.Height > cp)
                        CurrentMenuPosition = 0;
                }
            }
            if (plotter2.Visible)
            {
                if (plotter2.Location.Y < cp)
                {
                    if (plotter2.Location.Y + plotter2.Size.Height > cp)
                        CurrentMenuPosition = 1;
                }
            }
            if (plotter3.Visible)
            {
                if (plotter3.Location.Y < cp)
                {
                    if (plotter3.Location.Y + plotter3.Size.Height > cp)
                        CurrentMenuPosition = 2;
                }
            }
            if (plotter4.Visible)
            {
                if (plotter4.Location.Y < cp)
                {
                    if (plotter4.Location.Y + plotter4.Size.Height > cp)
                        CurrentMenuPosition = 3;
                }
            }
            if (plotter5.Visible)
            {
                if (plotter5.Location.Y < cp)
                {
                    if (plotter5.Location.Y + plotter5.Size.Height > cp)
                        CurrentMenuPosition = 4;
                }
            }
            if (plotter6.Visible)
            {
                if (plotter6.Location.Y < cp)
                {
                    if (plotter6.Location.Y + plotter6.Size.Height > cp)
                        CurrentMenuPosition = 5;
                }
            }
            // Sets the ticks for the chosen slot before the menu is shown.
            LoadCheckStateMenu(CurrentMenuPosition);
        }

        /// <summary>
        /// Autoscale applies to the slot under the menu only when MainMode is 3; in any other mode
        /// the click does nothing.
        /// </summary>
        private void autoscaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MainMode == 3)
            {
                CustomAutoScale(CurrentMenuPosition);
            }
        }

        /// <summary>
        /// In MainMode 3, calls SetDefaultScale for the slot under the menu with 0 and -140; other
        /// modes ignore the click.
        /// </summary>
        private void defaultSacale0140ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MainMode == 3)
            {
                SetDefaultScale(CurrentMenuPosition, 0, -140);
            }
        }

        /// <summary>
        /// Scroll events from sld4Kz reach this handler and change nothing.
        /// </summary>
        private void sld4Kz_Scroll(object sender, ScrollEventArgs e)
        {

        }
    }
}
