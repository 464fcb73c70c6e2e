/*
 * Checks the pilot skill grid, whose table layout depends on the checked radio button, and the
 * skill learning page. Each test plants known bytes, reads the boxes Form1 shows, types values and
 * saves. It then compares Bytes() with the expected layout, including bytes that must stay
 * untouched.
 */
using System.Windows.Forms;
using SRW_Z2_SAISEI;
using Xunit;
using static MemEdit.Tests.TestFile;

namespace MemEdit.Tests
{
    public class SkillTests
    {
        // Grid cell [x, y] is textBox (y * 9 + x) of panelPSkill.
        static TextBox Cell(Form1 form, int x, int y)
        {
            return Box(form, "panelPSkill", y * 9 + x);
        }

        [Fact]
        public void PilotSkillPageShowsAndSavesEachTableLayout()
        {
            byte[] d = NewData();
            for (int i = 0; i < 36; i++)
                d[4499804 + i] = (byte)(i % 4 == 3 ? 0xEE : i - i / 4 + 1);
            for (int i = 0; i < 18; i++)
                d[4499862 + i] = (byte)(101 + i);
            for (int i = 0; i < 9; i++)
            {
                Text(d, 4499884 + 4 * i, (byte)(30 + i), (byte)(40 + i));
                Put(d, 4499884 + 4 * i + 2, 1000 + i, 2);
                Text(d, 4499924 + 4 * i, (byte)(50 + i), (byte)(60 + i), (byte)(70 + i), 0xEE);
            }
            using (Form1 form = Open(d))
            {
                Page(form, 5);
                Assert.Equal("4", Cell(form, 1, 0).Text);
                // Cell [8, 2] is byte 34, which holds 34 - 8 + 1 = 27; 300 typed there is saved as
                // 255.
                Assert.Equal("27", Cell(form, 8, 2).Text);
                Cell(form, 8, 2).Text = "300";
                Click(form, "buttonSavePSkill");
                byte[] saved = Bytes();
                Assert.Equal(255, saved[4499804 + 26 + 8]);
                for (int g = 0; g < 9; g++)
                    Assert.Equal(0xEE, saved[4499804 + 4 * g + 3]);

                Find<RadioButton>(form, "radioButton1").PerformClick();
                // radioButton1 shows 18 bytes at 4499862 as cell [x, y] = byte 2x + y: [8, 1] is
                // byte 17 (118) and [1, 0] is byte 2 (103), while row 2 stays empty.
                Assert.Equal("118", Cell(form, 8, 1).Text);
                Assert.Equal("103", Cell(form, 1, 0).Text);
                Assert.Equal("", Cell(form, 0, 2).Text);

                Find<RadioButton>(form, "radioButton2").PerformClick();
                Assert.Equal("38", Cell(form, 8, 0).Text);
                // radioButton2 reads four-byte groups at 4499884, with byte 0 in row 0 and a
                // low-byte-first two-byte value in row 2, so 300 is saved as 2C 01 without
                // clamping.
                Assert.Equal("1008", Cell(form, 8, 2).Text);
                Cell(form, 0, 2).Text = "300";
                Click(form, "buttonSavePSkill");
                Assert.Equal(new byte[] { 30, 40, 0x2C, 0x01 }, Slice(Bytes(), 4499884, 4));

                Find<RadioButton>(form, "radioButton3").PerformClick();
                Assert.Equal("78", Cell(form, 8, 2).Text);
                Cell(form, 0, 0).Text = "7x";
                Click(form, "buttonSavePSkill");
                saved = Bytes();
                // In radioButton3 groups of three values and 0xEE, "7x" in cell [0, 0] becomes 7,
                // and every 0xEE up to byte 35 is kept.
                Assert.Equal(new byte[] { 7, 60, 70, 0xEE, 51, 61, 71, 0xEE }, Slice(saved, 4499924, 8));
                Assert.Equal(0xEE, saved[4499924 + 35]);

                // With no button checked, only 螺旋力's own CheckedChanged can show its table.
                Find<RadioButton>(form, "radioButton3").Checked = false;
                Cell(form, 8, 2).Text = "";
                Find<RadioButton>(form, "radioButton3").Checked = true;
                Assert.Equal("78", Cell(form, 8, 2).Text);
            }
        }

        [Fact]
        public void SkillLearnPageShowsAndSavesSkill()
        {
            const int skill2 = 0x341F54;
            byte[] d = NewData();
            Pointer(d, skill2, 4943000);
            Text(d, 4943000, 0x83, 0x58, 0x83, 0x4C, 0x83, 0x8B); // スキル
            // The record at skill2 has a name pointer at +0, a two-byte value at +4, nine two-byte
            // values from +6, and text pointers at +24 and +28; box 0 shows +4, and boxes 1 to 9
            // show +6 to +22.
            Put(d, skill2 + 4, 2, 2);
            for (int i = 0; i < 9; i++)
                Put(d, skill2 + 6 + 2 * i, 10 * (i + 1), 2);
            Pointer(d, skill2 + 24, 4943100);
            Text(d, 4943100, 0x90, 0xE0, 0x96, 0xBE); // 説明
            Pointer(d, skill2 + 28, 4943200);
            Text(d, 4943200, 0x41, 0x42, 0x43, 0x44);
            using (Form1 form = Open(d))
            {
                Page(form, 6);
                ListBox list = Find<ListBox>(form, "listBoxSkill");
                Assert.Equal(50, list.Items.Count);
                Assert.Equal("スキル", list.Items[2]);
                list.SelectedIndex = 2;
                Assert.Equal("説明", Find<TextBox>(form, "textBoxSkillInfo1").Text);
                Assert.Equal("ABCD", Find<TextBox>(form, "textBoxSkillInfo2").Text);
                Assert.Equal("2", Box(form, "panelSkill", 0).Text);
                Assert.Equal("90", Box(form, "panelSkill", 9).Text);

                Find<TextBox>(form, "textBoxSkillName").Text = "A";
                Find<TextBox>(form, "textBoxSkillInfo2").Text = "AB";
                Box(form, "panelSkill", 1).Text = "7x";
                Box(form, "panelSkill", 9).Text = "70000";
                Click(form, "buttonSaveSkill");

                Assert.Equal("A", list.Items[2]);
                byte[] saved = Bytes();
                // The name keeps its measured length of 6: "A" takes one byte, two 81 40 units
                // fill bytes 1 to 4, and byte 5 keeps 8B, since (6 - 1) / 2 leaves one byte over.
                Assert.Equal(new byte[] { 0x41, 0x81, 0x40, 0x81, 0x40, 0x8B, 0 }, Slice(saved, 4943000, 7));
                Assert.Equal(new byte[] { 0x41, 0x42, 0x81, 0x40, 0 }, Slice(saved, 4943200, 5));
                Assert.Equal(new byte[] { 0x90, 0xE0, 0x96, 0xBE, 0 }, Slice(saved, 4943100, 5));
                Assert.Equal(7, Get(saved, skill2 + 6, 2));
                Assert.Equal(65535, Get(saved, skill2 + 22, 2));
                Assert.Equal(2, Get(saved, skill2 + 4, 2));

                // Longer texts stop at the length read, before the terminator.
                Find<TextBox>(form, "textBoxSkillName").Text = "ABCDEFGH";
                Find<TextBox>(form, "textBoxSkillInfo1").Text = "説明文";
                Find<TextBox>(form, "textBoxSkillInfo2").Text = "ABCDEFGH";
                Click(form, "buttonSaveSkill");
                saved = Bytes();
                // Texts are cut to the measured lengths 6, 4 and 4, so "説明文" keeps only 説明, and
                // the following 0 bytes stay.
                Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0, 0 }, Slice(saved, 4943000, 8));
                Assert.Equal(new byte[] { 0x90, 0xE0, 0x96, 0xBE, 0, 0 }, Slice(saved, 4943100, 6));
                Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44, 0, 0 }, Slice(saved, 4943200, 6));
            }
        }
    }
}
