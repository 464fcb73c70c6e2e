/*
 * Tests unit editing through Form1 and through the static Unit readers, using buffers built with
 * the TestFile helpers. Each form test opens a file, sets boxes and lists as a user would, clicks
 * save buttons, and then checks both the displayed text and the bytes written back to the file.
 * The remaining tests call Unit directly: one checks the round trip of its five-value encoding,
 * and one checks how far the weapon list is counted for a given unit.
 */
using System.IO;
using System.Windows.Forms;
using SRW_Z2_SAISEI;
using Xunit;
using static MemEdit.Tests.TestFile;

namespace MemEdit.Tests
{
    public class UnitTests
    {
        /// <summary>
        /// This is record 2 of the 72-byte table, at 4612772 + 144 = 4612916.
        /// </summary>
        const int Unit2 = 4612772 + 72 * 2;
        /// <summary>
        /// This spot in NewData's zeros lies clear of EmptyText and WeaponEnd.
        /// </summary>
        const int NameAt = 4941000;

        [Fact]
        public void UnitPageShowsEditsAndSavesUnit()
        {
            byte[] d = NewData();
            // Only this record's text pointer moves, so the other 778 records still point at
            // EmptyText.
            Pointer(d, Unit2 + 4, NameAt);
            Text(d, NameAt, 0x83, 0x65, 0x83, 0x58, 0x83, 0x67); // テスト, then 00 00
            Put(d, Unit2 + 8, 5000, 4);
            // These four bytes are expected to appear as the five values 1, 3, 3, 0, 2 in boxes 12
            // to 16.
            Text(d, Unit2 + 30, 0x01, 0x0C, 0x02, 0x03);
            Put(d, Unit2 + 68, 7, 2);
            using (Form1 form = Open(d))
            {
                ListBox list = Find<ListBox>(form, "listBoxUnit");
                Assert.Equal(779, list.Items.Count);
                Assert.Equal("002:テスト", list.Items[2]);
                list.SelectedIndex = 2;
                TextBox name = Find<TextBox>(form, "textBoxUnitName");
                Assert.Equal("テスト", name.Text);
                Assert.Equal("5000", Box(form, "panelUnit", 1).Text);
                Assert.Equal(7, Find<ImageCombo>(form, "comboBoxGmjl").SelectedIndex);
                for (int i = 0; i < 5; i++)
                    Assert.Equal(new[] { "1", "3", "3", "0", "2" }[i], Box(form, "panelUnit", 12 + i).Text);

                // The inputs test filtering and clamping: one has a letter among digits, and one
                // puts 300 into a field stored as a single byte.
                name.Text = "ガン";
                Box(form, "panelUnit", 1).Text = "12a345";
                Box(form, "panelUnit", 18).Text = "300";
                for (int i = 0; i < 5; i++)
                    Box(form, "panelUnit", 12 + i).Text = new[] { "1", "0", "2", "3", "4" }[i];
                Click(form, "buttonSaveUnit");

                // After saving, the boxes show the stored values: the letter is gone and 300 has
                // become 255, the limit of the byte at +36.
                Assert.Equal("12345", Box(form, "panelUnit", 1).Text);
                Assert.Equal("255", Box(form, "panelUnit", 18).Text);
                Assert.Equal("002:ガン", list.Items[2]);
                byte[] saved = Bytes();
                Assert.Equal(12345, Get(saved, Unit2 + 8, 4));
                Assert.Equal(255, saved[Unit2 + 36]);
                // The new name is expected as exactly these seven bytes, ending in a zero byte.
                Assert.Equal(new byte[] { 0x83, 0x4B, 0x83, 0x93, 0x81, 0x40, 0x00 }, Slice(saved, NameAt, 7));

                // These values go past the limits: 99999999999 should clamp to 4294967295, the
                // largest 4-byte value, and a 25-digit string should still clamp to 255 rather
                // than fail.
                Box(form, "panelUnit", 1).Text = "99999999999";
                Box(form, "panelUnit", 18).Text = "1234567890123456789012345";
                Box(form, "panelUnit", 2).Text = "1２3"; // a full-width digit is dropped like a letter
                Click(form, "buttonSaveUnit");
                Assert.Equal("4294967295", Box(form, "panelUnit", 1).Text);
                Assert.Equal("13", Box(form, "panelUnit", 2).Text);
                Assert.Equal("255", Box(form, "panelUnit", 18).Text);
                saved = Bytes();
                Assert.Equal(4294967295, Get(saved, Unit2 + 8, 4));
                Assert.Equal(13, Get(saved, Unit2 + 12, 2));
                Assert.Equal(255, saved[Unit2 + 36]);

                // Selecting another record and coming back rereads record 2, so the boxes now show
                // what the save stored rather than what was typed.
                list.SelectedIndex = 3;
                list.SelectedIndex = 2;
                for (int i = 0; i < 5; i++)
                    Assert.Equal(new[] { "1", "0", "2", "3", "4" }[i], Box(form, "panelUnit", 12 + i).Text);
            }
        }

        [Fact]
        public void AllUnit4PartsSetsPartSlotsAndRereadsUnit()
        {
            using (Form1 form = Open(NewData()))
            {
                Find<ListBox>(form, "listBoxUnit").SelectedIndex = 4;
                // Record 4 is selected, yet byte +35 is expected to be 4 in records 0 to 777,
                // record 778 to stay 0, and byte +34 to be left alone.
                Click(form, "buttonAllUnit4Parts");

                Assert.Equal("4", Box(form, "panelUnit", 17).Text);
                byte[] saved = Bytes();
                for (int i = 0; i < 779; i++)
                    Assert.Equal(i < 778 ? 4 : 0, saved[4612772 + 72 * i + 35]);
                Assert.Equal(0, saved[4612772 + 34]);
            }
        }

        [Fact]
        public void GaizaoFuduRoundTripsWhenSecondNumberIsSmall()
        {
            Unit unit = new Unit();
            // Besides the round trips below, this fixes one exact encoded string.
            Assert.Equal("01000000", unit.encodegzfd(new ushort[] { 1, 0, 0, 0, 0 }));
            // These cover the largest values tried for each slot: 511, 31, 255, 15 and 15.
            foreach (ushort[] value in new[] { new ushort[] { 1, 0, 2, 3, 4 }, new ushort[] { 511, 3, 255, 15, 15 },
                new ushort[] { 0, 1, 0, 0, 0 }, new ushort[] { 7, 31, 16, 1, 9 } })
                Assert.Equal(value, unit.decodegzfd(unit.encodegzfd(value)));
        }

        [Fact]
        public void WeaponCountStopsAtFirstEntryOf255OrMore()
        {
            byte[] d = NewData();
            const int list = 4945000;
            // Entries 44 bytes apart hold 1, 254, 0 and 255 in two bytes each, and 255 is the
            // first that should stop the count, giving 3 for unit 5.
            Put(d, list, 1, 2);
            Put(d, list + 44, 254, 2);
            Put(d, list + 88, 0, 2);
            Put(d, list + 132, 255, 2);
            Pointer(d, 4901660 + 8 * 5 + 4, list);
            // Unit 744 points at the same list but is expected to count only 2.
            Pointer(d, 4901660 + 8 * 744 + 4, list);
            // At 40 bytes before the end, only one entry fits, and it is a zero; the next 44-byte
            // step lands past the file, so reading unit 6 should hit the end of the stream.
            Pointer(d, 4901660 + 8 * 6 + 4, d.Length - 40);
            // Only Save runs here, which sets the static path; no form is opened before the static
            // ReadUnit calls.
            Save(d);

            Assert.Equal(3, Unit.ReadUnit(5).Weaponnum_MAX);
            Assert.Equal(2, Unit.ReadUnit(744).Weaponnum_MAX);
            Assert.Throws<EndOfStreamException>(() => Unit.ReadUnit(6));
        }
    }
}
