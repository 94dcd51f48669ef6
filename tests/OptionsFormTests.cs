/*
 * Drives OptionsForm through its controls, looked up by name. The tests check how Load puts the
 * properties into the controls and what the dialog writes back on Ok, on Cancel, on bad input and
 * on Default colors. Most tests use Show rather than ShowDialog, so after a click the form's
 * properties and DialogResult can be read at once. The erase test uses ShowDialog inside
 * Dialogs.Run, whose timer reaches the modal form while ShowDialog blocks.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MøllBitBoard.Tests
{
    public class OptionsFormTests
    {
        /// <summary>
        /// Sets every property before Load runs. Time 1.5, depth 3 and piece move time 0.5 are the
        /// values the bad-input and Cancel tests expect to survive.
        /// </summary>
        static OptionsForm Filled(short opponents = 1, bool timeDepth = false)
        {
            // The dialog parses and shows numbers in the current culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            OptionsForm form = new OptionsForm();
            form.opponents = opponents;
            form.timeDepth = timeDepth;
            form.useHashTable = true;
            form.showThinking = false;
            form.saveInHashT = true;
            form.time = 1.5;
            form.depth = 3;
            form.animatePMTime = 0.5F;
            form.showLightning = true;
            form.movePieces = false;
            form.showPiecesNotOnTheBoard = true;
            GameColors colors = new GameColors();
            colors.boardColor = Color.Red;
            form.gColors = colors;
            return form;
        }

        /// <summary>
        /// Show is non-modal and returns at once, after Load has filled the controls.
        /// </summary>
        static OptionsForm Shown(short opponents = 1, bool timeDepth = false)
        {
            OptionsForm form = Filled(opponents, timeDepth);
            form.Show();
            return form;
        }

        static void Type(OptionsForm form, string time, string pieceMoveTime, string depth)
        {
            Dialogs.Find<TextBox>(form, "timeTextBox1").Text = time;
            Dialogs.Find<TextBox>(form, "pieceMoveTimetextBox1").Text = pieceMoveTime;
            Dialogs.Find<TextBox>(form, "depthTextBox2").Text = depth;
        }

        [Fact]
        public void LoadShowsTheProperties()
        {
            // Index r is the radio button for opponents value r, so for each op exactly that one
            // must be ticked. Only op 2 passes timeDepth true, which ticks the depth radio instead
            // of the time radio.
            string[] radios = { "player2RadioButton1", "computerRadioButton2", "computerComputerradioButton3" };
            for (short op = 0; op < 3; op++)
                using (OptionsForm form = Shown(op, op == 2))
                {
                    for (int r = 0; r < 3; r++)
                        Assert.Equal(r == op, Dialogs.Find<RadioButton>(form, radios[r]).Checked);
                    Assert.Equal(op != 2, Dialogs.Find<RadioButton>(form, "timeRadioButton1").Checked);
                    Assert.Equal(op == 2, Dialogs.Find<RadioButton>(form, "depthRadioButton2").Checked);
                }

            using (OptionsForm form = Shown())
            {
                Assert.Equal("1.5", Dialogs.Find<TextBox>(form, "timeTextBox1").Text);
                Assert.Equal("3", Dialogs.Find<TextBox>(form, "depthTextBox2").Text);
                Assert.Equal("0.5", Dialogs.Find<TextBox>(form, "pieceMoveTimetextBox1").Text);
                Assert.True(Dialogs.Find<CheckBox>(form, "useHashTableCheckBox1").Checked);
                Assert.False(Dialogs.Find<CheckBox>(form, "showThingkingCheckBox2").Checked);
                Assert.True(Dialogs.Find<CheckBox>(form, "SaveInHashCheckBox1").Checked);
                Assert.True(Dialogs.Find<CheckBox>(form, "showLightningCheckBox1").Checked);
                Assert.False(Dialogs.Find<CheckBox>(form, "movePiecesCheckBox1").Checked);
                Assert.True(Dialogs.Find<CheckBox>(form, "ShowPNOBcheckBox1").Checked);
                // Colours are compared by ARGB, so the check holds whether or not BackColor keeps
                // the named colour.
                Assert.Equal(Color.Red.ToArgb(), Dialogs.Find<Button>(form, "boardbutton1").BackColor.ToArgb());
            }
        }

        [Fact]
        public void EraseBoxStartsUntickedOnEveryShowing()
        {
            // Filled, not Shown, because ShowDialog throws on a form that is already visible.
            OptionsForm form = Filled();
            // The form is not passed as own, so the timer hands the modal dialog itself to this
            // handler.
            Dialogs.Run(() => form.ShowDialog(), f =>
            {
                Dialogs.Find<CheckBox>(f, "EraseHashcheckBox1").Checked = true;
                Dialogs.Click(f, "oKButton1");
            });
            Assert.True(form.eraseTheHashTable);

            bool shownTicked = true;
            // On the second showing the box must start unticked, and Ok then clears
            // eraseTheHashTable, so one erase never carries over to a later Ok.
            Dialogs.Run(() => form.ShowDialog(), f =>
            {
                shownTicked = Dialogs.Find<CheckBox>(f, "EraseHashcheckBox1").Checked;
                Dialogs.Click(f, "oKButton1");
            });
            Assert.False(shownTicked);
            Assert.False(form.eraseTheHashTable);
            form.Dispose();
        }

        [Fact]
        public void OkStoresTheTypedValues()
        {
            using (OptionsForm form = Shown())
            {
                Type(form, "2.5", "0.25", "4");
                Dialogs.Click(form, "oKButton1");

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(2.5, form.time);
                Assert.Equal(0.25F, form.animatePMTime);
                Assert.Equal(4, form.depth);
            }
        }

        /// <summary>
        /// Each row breaks one box with a non-number or a value the dialog rejects, and names the
        /// title of the message box expected for it.
        /// </summary>
        [Theory]
        [InlineData("x", "0.2", "4", "Time in seconds")]
        [InlineData("0.005", "0.2", "4", "Time in seconds")]
        [InlineData("2", "y", "4", "Piece move time")]
        [InlineData("2", "0.005", "4", "Piece move time in seconds")]
        [InlineData("2", "0.2", "0", "Depth in ply")]
        [InlineData("2", "0.2", "3.5", "Depth in ply")]
        public void OkWithBadInputKeepsTheDialogOpen(string time, string pieceMoveTime, string depth, string title)
        {
            using (OptionsForm form = Shown())
            {
                Type(form, time, pieceMoveTime, depth);
                // Passing form as own keeps the timer off the dialog itself, so only the message
                // box is closed and its title recorded.
                List<string> titles = Dialogs.Run(() => Dialogs.Click(form, "oKButton1"), null, form);

                Assert.Equal(new[] { title }, titles);
                // The dialog stays open and takes no typed value, not even the ones that were
                // valid.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal(1.5, form.time);
                Assert.Equal(0.5F, form.animatePMTime);
                Assert.Equal(3, form.depth);
            }
        }

        [Fact]
        public void CancelKeepsTheNumbersButNotTheClickedBoxes()
        {
            using (OptionsForm form = Shown())
            {
                // Cancel drops the typed numbers, but the tick box and radio changes are expected
                // to be in useHashTable and opponents already. Program.ShowOptions copies nothing
                // back after Cancel, so they still never reach the game options.
                Type(form, "7", "2", "9");
                Dialogs.Find<CheckBox>(form, "useHashTableCheckBox1").Checked = false;
                Dialogs.Find<RadioButton>(form, "player2RadioButton1").Checked = true;
                Dialogs.Click(form, "button2");

                Assert.Equal(DialogResult.Cancel, form.DialogResult);
                Assert.Equal(1.5, form.time);
                Assert.Equal(3, form.depth);
                Assert.Equal(0.5F, form.animatePMTime);
                Assert.False(form.useHashTable);
                Assert.Equal(0, form.opponents);
            }
        }

        [Fact]
        public void DefaultColorsReplacesTheColours()
        {
            using (OptionsForm form = Shown())
            {
                // Only two colours are set, so every other field of defaults is Color.Empty.
                GameColors defaults = new GameColors();
                defaults.boardColor = Color.BurlyWood;
                defaults.blackRimColor = Color.SteelBlue;
                form.dfColors = defaults;
                // PerformClick raises Click only on a button that can be selected, which a button
                // on a hidden tab page cannot, so the second tab is selected first.
                Dialogs.Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
                Dialogs.Click(form, "defaultCButton1");

                Assert.Equal(Color.BurlyWood, form.gColors.boardColor);
                // The whole set is replaced, so linesColor takes the unset default instead of its
                // old value, and the colour buttons repaint.
                Assert.Equal(Color.Empty, form.gColors.linesColor);
                Assert.Equal(Color.BurlyWood.ToArgb(), Dialogs.Find<Button>(form, "boardbutton1").BackColor.ToArgb());
                Assert.Equal(Color.SteelBlue.ToArgb(), Dialogs.Find<Button>(form, "blackRButton1").BackColor.ToArgb());
            }
        }
    }
}
