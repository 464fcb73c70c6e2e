/*
 * Builds a synthetic data file in memory, writes it to the temporary folder and drives the Windows
 * Forms editor against it the way a user would. NewData fills a zero buffer so that every pointer
 * the tests rely on resolves, and Put, Pointer and Text place values in it. Save writes the buffer
 * and points the static Form1.mem1_filepath at the file, and both Open and Bytes depend on that
 * path. Because that path is one shared static, parallel test runs are turned off for the whole
 * assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SRW_Z2_SAISEI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MemEdit.Tests
{
    /// <summary>
    /// Builds data files in the temporary folder and drives Form1 as a user does.
    /// </summary>
    static class TestFile
    {
        /// <summary>
        /// Pointer adds this to every target, so a stored pointer holds a file offset plus Base.
        /// </summary>
        public const long Base = 0x08803FAC;
        public const int EmptyText = 4940000;
        public const int WeaponEnd = 4940100;

        // Zeros, with every unit, barrier and skill pointing at one empty text and one 0xFFFF weapon entry.
        public static byte[] NewData()
        {
            // There are 4950000 zero bytes, so every offset a test uses must lie below this size.
            byte[] d = new byte[4950000];
            d[WeaponEnd] = 0xFF;
            d[WeaponEnd + 1] = 0xFF;
            // There are 779 records at a 72-byte stride whose +4 pointer is aimed at EmptyText,
            // and 779 entries at an 8-byte stride whose +4 pointer is aimed at WeaponEnd.
            for (int i = 0; i < 779; i++)
            {
                Pointer(d, 4612772 + 72 * i + 4, EmptyText);
                Pointer(d, 4901660 + 8 * i + 4, WeaponEnd);
            }
            for (int i = 0; i < 21; i++)
            {
                Pointer(d, 4572820 + 4 * i, EmptyText);
                Pointer(d, 4577880 + 4 * i, EmptyText);
            }
            for (int i = 0; i < 50; i++)
            {
                Pointer(d, 0x341F14 + 32 * i, EmptyText);
                Pointer(d, 0x341F14 + 32 * i + 24, EmptyText);
                Pointer(d, 0x341F14 + 32 * i + 28, EmptyText);
            }
            return d;
        }

        public static void Put(byte[] d, long offset, long value, int length)
        {
            // Writes little-endian: Put(d, 0, 0x1234, 2) stores 0x34 then 0x12, and any bits above
            // length bytes are dropped.
            for (int i = 0; i < length; i++)
                d[offset + i] = (byte)(value >> (8 * i));
        }

        public static void Pointer(byte[] d, long at, long target)
        {
            Put(d, at, target + Base, 4);
        }

        public static void Text(byte[] d, long at, params byte[] text)
        {
            Array.Copy(text, 0, d, at, text.Length);
        }

        public static long Get(byte[] d, long offset, int length)
        {
            long value = 0;
            // Works from the last byte down, so it undoes Put: the bytes 0x34, 0x12 read back as
            // 0x1234.
            for (int i = length - 1; i >= 0; i--)
                value = (value << 8) | d[offset + i];
            return value;
        }

        public static byte[] Slice(byte[] d, long offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(d, offset, part, 0, length);
            return part;
        }

        public static string Save(byte[] d)
        {
            // A new GUID name on each call keeps the files of different tests apart, and the
            // static path then names the newest one.
            string path = Path.Combine(Path.GetTempPath(), "memedit-" + Guid.NewGuid() + ".bin");
            File.WriteAllBytes(path, d);
            Form1.mem1_filepath = path;
            return path;
        }

        // Shows Form1 and loads the file as 打开 does after its dialog.
        public static Form1 Open(byte[] d)
        {
            // Save runs first so that mem1_filepath already names the new file when LoadMemFile
            // runs.
            Save(d);
            Form1 form = new Form1();
            form.Show();
            form.LoadMemFile();
            return form;
        }

        public static byte[] Bytes()
        {
            return File.ReadAllBytes(Form1.mem1_filepath);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches every nested control, and Single throws unless exactly one control has that
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static TextBox Box(Control form, string panel, int number)
        {
            // Only the panel's direct children are looked at, and a missing box yields null rather
            // than an exception.
            return (TextBox)Find<Panel>(form, panel).Controls["textBox" + number];
        }

        public static void Page(Form1 form, int index)
        {
            Find<TabControl>(form, "tabControl1").SelectedIndex = index;
        }

        public static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
        }

        // Clicks a button that opens a dialog and, once the dialog shows, lets act work in it.
        public static void ClickDialog(Form1 form, string button, Action<Form> act)
        {
            // A Forms timer ticks through the UI thread's message loop, so it can fire while the
            // click below is still running the dialog's loop.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The dialog is taken to be the first visible open form that is not the main form.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (dialog == null)
                    return;
                // The timer stops before act runs, so later ticks cannot call act again while it
                // works or after it closes the dialog.
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            Click(form, button);
            // If no dialog ever appeared, act never ran, and the timer is simply thrown away here.
            timer.Dispose();
        }
    }
}
