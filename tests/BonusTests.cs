/*
 * Drives the two bonus combo boxes of Form1 and the code-picking dialog that each one opens. Each
 * test selects a combo row, picks a list entry in the dialog, and confirms with button1. It then
 * checks that Bytes() holds the chosen code at 1979716 plus the row index and that the row text
 * now shows the new code.
 */
using System.Windows.Forms;
using SRW_Z2_SAISEI;
using Xunit;
using static MemEdit.Tests.TestFile;

namespace MemEdit.Tests
{
    public class BonusTests
    {
        [Fact]
        public void FullUpgradeBonusDialogWritesChosenCode()
        {
            byte[] d = NewData();
            // Row 9 reads the byte at 1979716 + 9 and shows it as a three-digit index and a hex
            // byte; row 9, holding 3F, is marked, while row 5, holding 0, is not.
            d[1979716 + 9] = 0x3F;
            using (Form1 form = Open(d))
            {
                ImageCombo combo = Find<ImageCombo>(form, "comboBoxGmjl");
                Assert.Equal(395, combo.Items.Count);
                Assert.Equal("009:3F", combo.Items[9].ToString());
                Assert.True(((ImageComboItem)combo.Items[9]).Mark);
                Assert.False(((ImageComboItem)combo.Items[5]).Mark);

                combo.SelectedIndex = 5;
                int shown = -1;
                object chosen = null;
                ClickDialog(form, "buttonGmjl", dialog =>
                {
                    ListBox list = Find<ListBox>(dialog, "listBox1");
                    shown = list.SelectedIndex;
                    list.SelectedIndex = 5;
                    chosen = list.SelectedItem;
                    Find<Button>(dialog, "button1").PerformClick();
                });

                // For a zero byte the dialog opens at index 0, and list index 5 carries code 0x99,
                // so list position and code differ in this list.
                Assert.Equal(0, shown);
                Assert.Equal("0099:運動性＋50", chosen);

                Assert.Equal(0x99, Bytes()[1979721]);
                Assert.Equal("005:99", combo.Text);
                Assert.True(((ImageComboItem)combo.Items[5]).Mark);
            }
        }

        [Fact]
        public void AceBonusDialogWritesChosenCode()
        {
            using (Form1 form = Open(NewData()))
            {
                ImageCombo combo = Find<ImageCombo>(form, "comboBoxAce");
                combo.SelectedIndex = 7;
                object chosen = null;
                ClickDialog(form, "buttonAce", dialog =>
                {
                    ListBox list = Find<ListBox>(dialog, "listBox1");
                    list.SelectedIndex = 0x11;
                    chosen = list.SelectedItem;
                    Find<Button>(dialog, "button1").PerformClick();
                });

                // Here list index 0x11 carries code 0x11, and row 7 writes at 1979716 + 7.
                Assert.Equal("0011:獲得資金+50%", chosen);

                Assert.Equal(0x11, Bytes()[1979723]);
                Assert.Equal("007:11", combo.Text);
            }
        }
    }
}
