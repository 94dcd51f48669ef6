/*
 * Checks that Program.ShowOptions copies the dialog's values into gameOptions on Ok only, and
 * empties the opening book only when the erase box is ticked. Each handler edits the modal Options
 * dialog and presses Ok or Cancel.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace MøllBitBoard.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void ShowOptionsCopiesTheDialogBackOnOkOnly()
        {
            List<string> titles;
            NotG notG = Dialogs.NewNotG(out titles);
            // This marked record shows whether the book was emptied.
            notG.openingBook[5].checksum = 42;

            Dialogs.Run(() => Assert.Equal(DialogResult.OK, Program.ShowOptions(notG)), f =>
            {
                Dialogs.Find<TextBox>(f, "depthTextBox2").Text = "5";
                Dialogs.Find<RadioButton>(f, "computerComputerradioButton3").Checked = true;
                Dialogs.Click(f, "oKButton1");
            });
            Assert.Equal(5, notG.gameOptions.depth);
            Assert.Equal(2, notG.gameOptions.opponents);
            Assert.Equal(42UL, notG.openingBook[5].checksum);

            // After a number, a tick box and a radio button are changed, Cancel must leave
            // gameOptions equal to this copy.
            options before = notG.gameOptions;
            Dialogs.Run(() => Assert.Equal(DialogResult.Cancel, Program.ShowOptions(notG)), f =>
            {
                Dialogs.Find<TextBox>(f, "depthTextBox2").Text = "8";
                Dialogs.Find<CheckBox>(f, "useHashTableCheckBox1").Checked = false;
                Dialogs.Find<RadioButton>(f, "player2RadioButton1").Checked = true;
                Dialogs.Click(f, "button2");
            });
            Assert.Equal(before, notG.gameOptions);

            Dialogs.Run(() => Program.ShowOptions(notG), f =>
            {
                // With erase ticked, Ok clears the whole book, the marked record included.
                Dialogs.Find<CheckBox>(f, "EraseHashcheckBox1").Checked = true;
                Dialogs.Click(f, "oKButton1");
            });
            Assert.Equal(0UL, notG.openingBook[5].checksum);
        }
    }
}
