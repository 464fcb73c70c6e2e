/*
 * Reads and writes one of fifty 32-byte records at 0x341F14 in the file at Form1.mem1_filepath,
 * together with the three texts its pointers lead to. A record holds a 4-byte name pointer, a
 * 16-bit 养成类型, nine 16-bit 消耗PP values and two 4-byte description pointers. ReadSkillLearn decodes
 * each text and stores its byte length. SaveSkillLearn uses those lengths so that no text grows
 * past the space it had, which means an object must come from ReadSkillLearn before it is saved. A
 * pointer becomes a file position when 0x8803FAC is subtracted from it.
 */
using System;
using System.IO;
namespace SRW_Z2_SAISEI
{
    public class SkillLearn
    {
        /// <summary>
        /// The pointer fields keep the four pointer bytes as the string ReadString returns.
        /// SaveSkillLearn reverses that string with ReverseHexString and parses it as base 16, so
        /// it must stay hex digits.
        /// </summary>
        private string _技能名称指针;
        private string _技能名称;
        private UInt16 _养成类型;
        /// <summary>
        /// Holds the values behind the 消耗PP1 to 消耗PP9 properties at indexes 0 to 8, which are
        /// record bytes 6 to 23.
        /// </summary>
        private UInt16[] _消耗PP = new UInt16[9];
        private string _技能说明指针1;
        private string _技能说明1;
        private string _技能说明指针2;
        private string _技能说明2;

        /// <summary>
        /// These are the byte lengths of the texts as found by ReadSkillLearn, and SaveSkillLearn
        /// writes at most them and pads up to them. On a new object they are 0, so no text is
        /// written.
        /// </summary>
        public int 技能名称长度;
        public int 技能说明1长度;
        public int 技能说明2长度;

        /// <summary>
        /// Returns a new object for one record. An index outside 0..49 is read as 0. For index 3
        /// the record starts at 0x341F14 + 3 * 32 = 0x341F74.
        /// </summary>
        public static SkillLearn ReadSkillLearn(int SkillIndex)
        {
            Lib uselib = new Lib();
            String str = Form1.mem1_filepath;
            if (SkillIndex < 0 || SkillIndex > 49)
            {
                SkillIndex = 0;
            }
            SkillLearn sl = null;
            using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                sl = new SkillLearn();
                Boolean little = true;
                // Record layout: bytes 0–3 are the name pointer, 4–5 are 养成类型, 6–23 are nine 消耗PP
                // values, 24–27 are description pointer 1 and 28–31 are description pointer 2.
                Int64 offset = SkillIndex * 32 + 0x341F14;
                sl.技能名称指针 = uselib.ReadString(fs, offset, 4);
                // ReturnPointerOffset turns the pointer at offset into a file position using
                // 0x8803FAC. SaveSkillLearn gets the position back by parsing the stored string
                // and subtracting the same constant, so an unchanged pointer string points both
                // methods at the same byte.
                Int64 offset1 = uselib.ReturnPointerOffset(fs, offset, 0x8803FAC);
                // The length search is capped at 32 bytes for the name and at 200 bytes for each
                // description, with "00" as the marker. The length found decides how many bytes
                // are decoded here and how many may be written later.
                sl.技能名称长度 = uselib.GetTextLength(fs, offset1, 32, "00");
                sl.技能名称 = uselib.SJSString(uselib.ReadBytes(fs, offset1, sl.技能名称长度));

                // little is true for every read and every write, so each value round-trips in the same
                // byte order.
                sl.养成类型 = uselib.ReadUint16(fs, offset + 4, little);
                sl.消耗PP1 = uselib.ReadUint16(fs, offset + 6, little);
                sl.消耗PP2 = uselib.ReadUint16(fs, offset + 8, little);
                sl.消耗PP3 = uselib.ReadUint16(fs, offset + 10, little);
                sl.消耗PP4 = uselib.ReadUint16(fs, offset + 12, little);
                sl.消耗PP5 = uselib.ReadUint16(fs, offset + 14, little);
                sl.消耗PP6 = uselib.ReadUint16(fs, offset + 16, little);
                sl.消耗PP7 = uselib.ReadUint16(fs, offset + 18, little);
                sl.消耗PP8 = uselib.ReadUint16(fs, offset + 20, little);
                sl.消耗PP9 = uselib.ReadUint16(fs, offset + 22, little);

                // The two descriptions use the same steps as the name, starting from the pointers
                // at record bytes 24 and 28.
                sl.技能说明指针1 = uselib.ReadString(fs, offset + 24, 4);
                Int64 offset2 = uselib.ReturnPointerOffset(fs, offset + 24, 0x8803FAC);
                sl.技能说明1长度 = uselib.GetTextLength(fs, offset2, 200, "00");
                sl.技能说明1 = uselib.SJSString(uselib.ReadBytes(fs, offset2, sl.技能说明1长度));

                sl.技能说明指针2 = uselib.ReadString(fs, offset + 28, 4);
                Int64 offset3 = uselib.ReturnPointerOffset(fs, offset + 28, 0x8803FAC);
                sl.技能说明2长度 = uselib.GetTextLength(fs, offset3, 200, "00");
                sl.技能说明2 = uselib.SJSString(uselib.ReadBytes(fs, offset3, sl.技能说明2长度));

                fs.Close();
            }
            return (sl);
        }

        /// <summary>
        /// Writes the pointer string back first and then writes the text at the position that same
        /// string gives. Changing the pointer property therefore changes where the text goes, but
        /// the text still keeps the length found when it was read. An index outside 0..49 is saved
        /// as index 0.
        /// </summary>
        public void SaveSkillLearn(int SkillIndex)
        {
            Lib uselib = new Lib();
            String str = Form1.mem1_filepath;
            if (SkillIndex < 0 || SkillIndex > 49)
            {
                SkillIndex = 0;
            }
            using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Boolean little = true;
                Int64 offset = SkillIndex * 32 + 0x341F14;
                uselib.WriteString(fs, offset, this.技能名称指针, 4);
                // Example: with 技能名称长度 10, a new name that encodes to 6 bytes writes those 6 bytes
                // and then (10 - 6) / 2 = 2 repeats of "8140". A name of 14 bytes is cut to its
                // first 10. With an odd gap, such as 7 bytes into 10, only one repeat is written
                // and the last byte keeps its old value.
                Int64 offset1 = Convert.ToInt64(uselib.ReverseHexString(this.技能名称指针), 16) - 0x8803FAC;
                Byte[] b1 = uselib.SJSCode(this.技能名称);
                uselib.WriteBytes(fs, offset1, b1, Math.Min(b1.Length, this.技能名称长度));
                if (b1.Length < this.技能名称长度)
                {
                    uselib.WriteLongString(fs, offset1 + b1.Length, "8140", (this.技能名称长度 - b1.Length) / 2);
                }
                // Every number is written as 2 bytes at the same record offsets it was read from.
                uselib.WriteDec(fs, offset + 4, this.养成类型, 2, little);
                uselib.WriteDec(fs, offset + 6, this.消耗PP1, 2, little);
                uselib.WriteDec(fs, offset + 8, this.消耗PP2, 2, little);
                uselib.WriteDec(fs, offset + 10, this.消耗PP3, 2, little);
                uselib.WriteDec(fs, offset + 12, this.消耗PP4, 2, little);
                uselib.WriteDec(fs, offset + 14, this.消耗PP5, 2, little);
                uselib.WriteDec(fs, offset + 16, this.消耗PP6, 2, little);
                uselib.WriteDec(fs, offset + 18, this.消耗PP7, 2, little);
                uselib.WriteDec(fs, offset + 20, this.消耗PP8, 2, little);
                uselib.WriteDec(fs, offset + 22, this.消耗PP9, 2, little);

                uselib.WriteString(fs, offset + 24, this.技能说明指针1, 4);
                // Description 1 follows the same steps as the name, with a space of at most 200
                // bytes, the cap used when it was read.
                Int64 offset2 = Convert.ToInt64(uselib.ReverseHexString(this.技能说明指针1), 16) - 0x8803FAC;
                Byte[] b2 = uselib.SJSCode(this.技能说明1);
                uselib.WriteBytes(fs, offset2, b2, Math.Min(b2.Length, this.技能说明1长度));
                if (b2.Length < this.技能说明1长度)
                {
                    uselib.WriteLongString(fs, offset2 + b2.Length, "8140", (this.技能说明1长度 - b2.Length) / 2);
                }

                uselib.WriteString(fs, offset + 28, this.技能说明指针2, 4);
                // Description 2 follows the same steps at the pointer in record bytes 28–31.
                Int64 offset3 = Convert.ToInt64(uselib.ReverseHexString(this.技能说明指针2), 16) - 0x8803FAC;
                Byte[] b3 = uselib.SJSCode(this.技能说明2);
                uselib.WriteBytes(fs, offset3, b3, Math.Min(b3.Length, this.技能说明2长度));
                if (b3.Length < this.技能说明2长度)
                {
                    uselib.WriteLongString(fs, offset3 + b3.Length, "8140", (this.技能说明2长度 - b3.Length) / 2);
                }

                fs.Close();
            }
        }


        public String 技能名称指针
        {
            get
            {
                return (this._技能名称指针);
            }
            set
            {
                this._技能名称指针 = value;
            }
        }

        public String 技能名称
        {
            get
            {
                return (this._技能名称);
            }
            set
            {
                this._技能名称 = value;
            }
        }
        public UInt16 养成类型
        {
            get
            {
                return (this._养成类型);
            }
            set
            {
                this._养成类型 = value;
            }
        }
        /// <summary>
        /// Each 消耗PP property reads and writes one slot of _消耗PP with no range check.
        /// </summary>
        public UInt16 消耗PP1
        {
            get
            {
                return (this._消耗PP[0]);
            }
            set
            {
                this._消耗PP[0] = value;
            }
        }
        public UInt16 消耗PP2
        {
            get
            {
                return (this._消耗PP[1]);
            }
            set
            {
                this._消耗PP[1] = value;
            }
        }
        public UInt16 消耗PP3
        {
            get
            {
                return (this._消耗PP[2]);
            }
            set
            {
                this._消耗PP[2] = value;
            }
        }
        public UInt16 消耗PP4
        {
            get
            {
                return (this._消耗PP[3]);
            }
            set
            {
                this._消耗PP[3] = value;
            }
        }
        public UInt16 消耗PP5
        {
            get
            {
                return (this._消耗PP[4]);
            }
            set
            {
                this._消耗PP[4] = value;
            }
        }
        public UInt16 消耗PP6
        {
            get
            {
                return (this._消耗PP[5]);
            }
            set
            {
                this._消耗PP[5] = value;
            }
        }
        public UInt16 消耗PP7
        {
            get
            {
                return (this._消耗PP[6]);
            }
            set
            {
                this._消耗PP[6] = value;
            }
        }
        public UInt16 消耗PP8
        {
            get
            {
                return (this._消耗PP[7]);
            }
            set
            {
                this._消耗PP[7] = value;
            }
        }
        public UInt16 消耗PP9
        {
            get
            {
                return (this._消耗PP[8]);
            }
            set
            {
                this._消耗PP[8] = value;
            }
        }
        public String 技能说明指针1
        {
            get
            {
                return (this._技能说明指针1);
            }
            set
            {
                this._技能说明指针1 = value;
            }
        }
        public String 技能说明1
        {
            get
            {
                return (this._技能说明1);
            }
            set
            {
                this._技能说明1 = value;
            }
        }
        public String 技能说明指针2
        {
            get
            {
                return (this._技能说明指针2);
            }
            set
            {
                this._技能说明指针2 = value;
            }
        }
        public String 技能说明2
        {
            get
            {
                return (this._技能说明2);
            }
            set
            {
                this._技能说明2 = value;
            }
        }

    }
}
