/*
 * Holds nine bytes from positions 0x44A7BD to 0x44A7C5 in the file at Form1.mem1_filepath and
 * writes them back to the same place. ReadSPUP returns a filled object; after changing SP上升量,
 * SaveSPUP writes it back.
 */
using System;
using System.IO;
namespace SRW_Z2_SAISEI
{
    public class SPUP
    {

        /// <summary>
        /// Both methods loop over this array's Length, so an array of another length would change
        /// how many bytes are read and written from 0x44A7BD.
        /// </summary>
        public Byte[] SP上升量 = new Byte[9];

        public static SPUP ReadSPUP()
        {
            Lib uselib = new Lib();
            String str = Form1.mem1_filepath;
            SPUP sl = null;
            using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                sl = new SPUP();
                for (int i = 0; i < sl.SP上升量.Length; i++)
                {
                    sl.SP上升量[i] = uselib.ReadByte(fs, 0x44A7BD + i);
                }
                fs.Close();
            }
            return (sl);
        }

        public void SaveSPUP()
        {
            Lib uselib = new Lib();
            String str = Form1.mem1_filepath;
            using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Boolean little = true;

                for (int i = 0; i < this.SP上升量.Length; i++)
                {
                    // Each write is a single byte, so the little flag does not change what is
                    // written.
                    uselib.WriteDec(fs, 0x44A7BD + i, this.SP上升量[i], 1, little);
                }

                fs.Close();
            }
        }


    }
}
