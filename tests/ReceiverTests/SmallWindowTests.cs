using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MiraLin;
using Xunit;

namespace ReceiverTests
{
    public class SmallWindowTests
    {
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

        [Fact]
        public void AddToMemoryAppendsUsedRowsToTheMemoryFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                foreach (string name in new[] { "Radio A", "Radio B" })
                {
                    using (var form = new AddToMemForm(7055500, 1, "AM"))
                    {
                        form.Show();
                        Find<ComboBox>(form, "comboFile").Text = file;
                        Find<TextBox>(form, "txtName").Text = name;
                        Find<Button>(form, "btnOK").PerformClick();
                        Assert.Equal(DialogResult.OK, form.DialogResult);
                    }
                }
                DataTable table = ExcelXmlManagementcs.ImportExcelXML(file, true, true).Tables[0];
                Assert.Equal(2, table.Rows.Count);
                DataRow row = table.Rows[1];
                Assert.Equal(new object[] { "2", "7055.5", "Radio B", "AM", "Used" }, row.ItemArray);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void StationListShowsTheRowsAndAClickTunes()
        {
            var table = new DataTable("Station Memory");
            foreach (string col in new[] { "Frequency(Hz)", "Name", "Demod", "DispColorR", "DispColorG", "DispColorB", "List" })
                table.Columns.Add(col);
            table.Rows.Add("6000000", "Station A", "AM", "FF", "00", "00", "0");
            table.Rows.Add("7055500", "Station B", "USB", "00", "FF", "00", "0");
            long freq = 0;
            string mode = null;
            using (var form = new StationListForm("", FreqUnits.kHz, table, () => 0, (f, m) => { freq = f; mode = m; return 0; }, false))
            {
                form.Show();
                var grid = Find<DataGridView>(form, "grid1");
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("7,055.5", grid.Rows[1].Cells[1].Value);
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 1) });
                Assert.Equal(7055500, freq);
                Assert.Equal("USB", mode);
            }
        }

        [Fact]
        public void RdsWindowShowsTheStationNameAndText()
        {
            using (var form = new RdsForm(() => 0, show => 0, 0, 0, 0, 1, false, Color.Lime, true))
            {
                form.Show();
                form.SetRdsInfo(new RDSInfoStruct { PICode = "PI Code: 5201", PS = "RADIO 1\0", RadioText = "News at ten\0" });
                Assert.Equal("RDS - RX2", form.Text);
                Assert.Equal("PI Code: 5201", Find<Label>(form, "lblPICode").Text);
                Assert.Equal("RADIO 1", Find<Label>(form, "lblPS").Text);
                Assert.Equal("News at ten", Find<Label>(form, "lblText").Text);
                Assert.Equal(Color.Lime, Find<Label>(form, "lblText").ForeColor);
            }
        }
    }
}
