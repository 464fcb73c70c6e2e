/*
 * Opens Form1 on data from NewData with chosen bytes planted, switches to one editor page, and
 * checks both what the page shows and what its save buttons write back, read through Bytes(). On
 * every page tested here, text typed as "7x" is stored as 7. A number too large for its field is
 * stored as that field's largest value, such as 255 for one byte and 65535 for two.
 */
using System.Windows.Forms;
using SRW_Z2_SAISEI;
using Xunit;
using static MemEdit.Tests.TestFile;

namespace MemEdit.Tests
{
    public class PageTests
    {
        [Fact]
        public void FieldPageShowsAndSavesBarrier()
        {
            byte[] d = NewData();
            // Entry 3 of the four-byte pointer table at 4572820 gives the field name, and entry 3
            // of the table at 4577880 gives its description, both as Shift-JIS text.
            Pointer(d, 4572820 + 4 * 3, 4942000);
            Text(d, 4942000, 0x83, 0x6F, 0x83, 0x8A, 0x83, 0x41); // バリア
            Pointer(d, 4577880 + 4 * 3, 4942100);
            Text(d, 4942100, 0x90, 0xE0, 0x96, 0xBE); // 説明
            Pointer(d, 4572820 + 4 * 6, 4942200);
            Text(d, 4942200, 0x41);
            Pointer(d, 4572820 + 4 * 7, 4942210);
            Text(d, 4942210, 0x42);
            Put(d, 4539152, 1000, 2);
            // The record keeps a two-byte value at +0 and further values at +8, +10, +16 and +20,
            // which the five boxes show in that order.
            Text(d, 4539152 + 8, 10, 0, 110, 0, 0, 0, 0, 0, 2, 0, 0, 0, 1);
            using (Form1 form = Open(d))
            {
                Page(form, 1);
                ListBox list = Find<ListBox>(form, "listBoxField");
                Assert.Equal(21, list.Items.Count);
                // List rows 6 and 7 come out swapped against pointer entries 6 and 7, which point
                // at "A" and "B".
                Assert.Equal("B", list.Items[6]);
                Assert.Equal("A", list.Items[7]);
                list.SelectedIndex = 3;
                Assert.Equal("バリア", Find<TextBox>(form, "textBoxFieldName").Text);
                Assert.Equal("説明", Find<TextBox>(form, "textBoxFieldInfo").Text);
                for (int i = 0; i < 5; i++)
                    Assert.Equal(new[] { "1000", "10", "110", "2", "1" }[i], Box(form, "panelField", i).Text);

                Find<TextBox>(form, "textBoxFieldName").Text = "AB";
                Box(form, "panelField", 0).Text = "7x";
                Box(form, "panelField", 1).Text = "300";
                Click(form, "buttonSaveField");

                Assert.Equal("AB", list.Items[3]);
                Assert.Equal("255", Box(form, "panelField", 1).Text);
                byte[] saved = Bytes();
                // The six-byte name becomes "AB" followed by two Shift-JIS full-width spaces, 81
                // 40, and its 0 terminator stays.
                Assert.Equal(new byte[] { 0x41, 0x42, 0x81, 0x40, 0x81, 0x40, 0 }, Slice(saved, 4942000, 7));
                Assert.Equal(7, Get(saved, 4539152, 2));
                Assert.Equal(255, saved[4539160]);
                Assert.Equal(110, saved[4539162]);
            }
        }

        [Fact]
        public void SystemPageSavesValuesAndKillCountMarker()
        {
            int[] offsets = { 1458092, 1458096, 1458112, 1458132, 1421144, 1421196, 1421160 };
            byte[] d = NewData();
            for (int i = 0; i < 7; i++)
                Put(d, offsets[i], 100 + i, 2);
            // A kill count of 0 at 1421160 leaves the bytes AA BB at 1421162 unchanged on save;
            // after it is set to 3, saving replaces them with 05 34.
            Put(d, 1421160, 0, 2);
            Text(d, 1421162, 0xAA, 0xBB);
            using (Form1 form = Open(d))
            {
                Page(form, 2);
                Assert.Equal("102", Box(form, "panelSystem", 2).Text);
                Assert.Equal("0", Box(form, "panelSystem", 6).Text);
                Box(form, "panelSystem", 0).Text = "70000";
                Box(form, "panelSystem", 2).Text = "7x";
                Click(form, "buttonSaveSystem");

                byte[] saved = Bytes();
                Assert.Equal(65535, Get(saved, 1458092, 2));
                Assert.Equal(7, Get(saved, 1458112, 2));
                // Box 2 writes the same value to both 1458112 and 1458120.
                Assert.Equal(7, Get(saved, 1458120, 2));
                Assert.Equal(105, Get(saved, 1421196, 2));
                Assert.Equal(new byte[] { 0xAA, 0xBB }, Slice(saved, 1421162, 2));

                Box(form, "panelSystem", 6).Text = "3";
                Click(form, "buttonSaveSystem");
                saved = Bytes();
                Assert.Equal(3, Get(saved, 1421160, 2));
                Assert.Equal(new byte[] { 0x05, 0x34 }, Slice(saved, 1421162, 2));
            }
        }

        [Fact]
        public void SPUPPageSavesNineBytes()
        {
            byte[] d = NewData();
            Text(d, 0x44A7BD, 1, 2, 3, 4, 5, 6, 7, 8, 9);
            using (Form1 form = Open(d))
            {
                Page(form, 3);
                Assert.Equal("9", Box(form, "panelSPUP", 8).Text);
                Box(form, "panelSPUP", 0).Text = "7x";
                Box(form, "panelSPUP", 8).Text = "999";
                Click(form, "buttonSaveSPUP");

                // The nine boxes map to nine consecutive bytes, and the tenth byte stays 0.
                Assert.Equal(new byte[] { 7, 2, 3, 4, 5, 6, 7, 8, 255, 0 }, Slice(Bytes(), 0x44A7BD, 10));
            }
        }

        [Fact]
        public void GaizaoPageSavesLevelAndSetsAllCostsTo1()
        {
            // Row k of level L at 0x44C31C + 60k + 4L: rows 0 to 9 are costs, 10 to 14 steps.
            byte[] d = NewData();
            for (int level = 0; level < 15; level++)
                for (int k = 0; k < 15; k++)
                    Put(d, 0x44C31C + 60 * k + 4 * level, level * 100 + k, 4);
            using (Form1 form = Open(d))
            {
                Page(form, 4);
                ListBox list = Find<ListBox>(form, "listBoxGaizao");
                Assert.Equal(15, list.Items.Count);
                list.SelectedIndex = 3;
                for (int k = 0; k < 15; k++)
                    Assert.Equal((300 + k).ToString(), Box(form, "panelGaizao", k).Text);
                Box(form, "panelGaizao", 0).Text = "7x";
                Box(form, "panelGaizao", 14).Text = "4294967295";
                Click(form, "buttonSaveGaizao");

                byte[] saved = Bytes();
                // 0x44C328 is level 3, row 0 (0x44C31C + 12); 0x44C364 is level 3, row 1 (+ 60 +
                // 12), which keeps 301.
                Assert.Equal(7, Get(saved, 0x44C328, 4));
                Assert.Equal(4294967295, Get(saved, 0x44C31C + 60 * 14 + 12, 4));
                Assert.Equal(301, Get(saved, 0x44C364, 4));

                // This button writes 1 to rows 0 to 9 of every level and leaves rows 10 to 14 as
                // they were, including the saved 4294967295.
                Click(form, "buttonAllGaizaoMoney1");
                Assert.Equal("1", Box(form, "panelGaizao", 0).Text);
                saved = Bytes();
                for (int level = 0; level < 15; level++)
                    for (int k = 0; k < 15; k++)
                        Assert.Equal(k < 10 ? 1L : level == 3 && k == 14 ? 4294967295L : level * 100 + k,
                            Get(saved, 0x44C31C + 60 * k + 4 * level, 4));
            }
        }
    }
}
