using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder.Tests
{
    public class ControlsTests
    {
        public ControlsTests()
        {
            TestEnv.NewFolder();
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static void Press(DataGridView grid, Rectangle cell, MouseButtons button = MouseButtons.Left)
        {
            var onMouseDown = typeof(DataGridViewWithCustomSelect).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            var center = new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2);
            onMouseDown.Invoke(grid, new object[] { new MouseEventArgs(button, 1, center.X, center.Y, 0) });
        }

        /// <summary>
        /// The file grids of the tools (ConvertorForm, CDBurnerForm, iTunesForm...): rows added as
        /// AddFile does start unticked, a check box press ticks or unticks its row alone, the
        /// header box ticks or clears all, and GetSelectedRowsIndexOrdered lists the ticked rows
        /// in ascending order whatever order they were ticked in.
        /// </summary>
        [Fact]
        public void ToolGridTicksRowsOneByOneAndListsThemInOrder()
        {
            TestEnv.OnUI(() =>
            {
                using (var form = new Form { Size = new Size(500, 400) })
                {
                    var grid = new DataGridViewWithCustomSelect { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, SelectRowOnRightClick = true };
                    grid.Columns.Add(new DataGridViewCustomCheckColumn { Width = 40 });
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Width = 200 });
                    grid.CheckColumnIndex = 0;
                    grid.HasHeaderCheckBox = true;
                    form.Controls.Add(grid);
                    form.Show();
                    for (int i = 0; i < 4; i++)
                    {
                        int index = grid.Rows.Add(new DataGridViewCustomSelectRow());
                        var row = (DataGridViewCustomSelectRow)grid.Rows[index];
                        row.CustomCheckCellIndex = 0;
                        row.Cells[0].Value = DataGridViewCustomCheckCell.UNCHECKED;
                        row.Cells[1].Value = "file" + i;
                        row.Selected = false;
                        grid.RefreshFromIndex(index);
                    }
                    // The grid has the focus, as after the first click into the window.
                    grid.Focus();
                    Application.DoEvents();
                    Assert.Empty(grid.GetSelectedRowsIndexOrdered());

                    Func<int, Rectangle> box = r => grid.GetCellDisplayRectangle(0, r, false);
                    Press(grid, box(3));
                    Press(grid, box(1));
                    Assert.Equal(new[] { 1, 3 }, grid.GetSelectedRowsIndexOrdered());
                    Assert.Equal(new[] { "", "1", "", "1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                    Assert.False(grid.HeaderChecked);

                    Press(grid, box(3));
                    Assert.Equal(new[] { 1 }, grid.GetSelectedRowsIndexOrdered());
                    Assert.Equal("", grid.Rows[3].Cells[0].Value);

                    // The header box ticks every row, a second press clears them.
                    Press(grid, grid.GetCellDisplayRectangle(0, -1, false));
                    Assert.True(grid.HeaderChecked);
                    Assert.Equal(new[] { 0, 1, 2, 3 }, grid.GetSelectedRowsIndexOrdered());
                    Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("1", r.Cells[0].Value));
                    Press(grid, grid.GetCellDisplayRectangle(0, -1, false));
                    Assert.False(grid.HeaderChecked);
                    Assert.Empty(grid.GetSelectedRowsIndexOrdered());

                    // Removing the one unticked row leaves all ticked: the header follows.
                    Press(grid, box(0));
                    Press(grid, box(1));
                    Press(grid, box(2));
                    grid.Rows.RemoveAt(3);
                    Assert.True(grid.HeaderChecked);

                    // A right press on a ticked row (a playlist's context menu) keeps the others.
                    Press(grid, grid.GetCellDisplayRectangle(1, 1, false), MouseButtons.Right);
                    Assert.Equal(new[] { 0, 1, 2 }, grid.GetSelectedRowsIndexOrdered());
                    form.Close();
                }
            });
        }

        /// <summary>
        /// MessageBoxForm under Xvfb: its icon is the (placeholder) image of the resources, Yes and
        /// No answer through its two buttons, and "don't ask again" is handed back only with Yes.
        /// </summary>
        [Fact]
        public void MessageBoxAnswersYesOrNoThroughItsButtons()
        {
            Func<bool, bool, Tuple<DialogResult, bool>> ask = (yes, tick) => TestEnv.OnUI(() =>
            {
                bool dontAsk = false;
                Image icon = null;
                string yesText = null;
                Timer answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.OfType<MessageBoxForm>().FirstOrDefault(f => f.Visible);
                    if (box == null)
                    {
                        return;
                    }
                    answer.Stop();
                    icon = Field<PictureBox>(box, "picIcon").Image;
                    yesText = Field<RoundButton2>(box, "btnOk").CustomText;
                    Field<CustomCheckBox>(box, "chkNotShowAgain").IsChecked = tick;
                    Field<RoundButton2>(box, yes ? "btnOk" : "btnCancel").PerformClick();
                };
                answer.Start();
                DialogResult result = MessageBoxForm.Show(null, "Delete the file?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, true, ref dontAsk);
                answer.Dispose();
                Assert.NotNull(icon);
                Assert.Equal(ResMgr.Table.MessageBoxQuestion.Size, icon.Size);
                Assert.Equal(LangEx.Get("Yes"), yesText);
                return Tuple.Create(result, dontAsk);
            });

            Assert.Equal(Tuple.Create(DialogResult.Yes, true), ask(true, true));
            Assert.Equal(Tuple.Create(DialogResult.No, false), ask(false, true));
            Assert.Equal(Tuple.Create(DialogResult.Yes, false), ask(true, false));
        }
    }
}
