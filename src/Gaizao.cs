/*
 * Reads and writes fifteen unsigned 32-bit 费用 and 幅度 values for one index in the file at
 * Form1.mem1_filepath, and can also overwrite every 费用 value at once. ReadGaizao opens the file
 * read-only and fills a new object. The caller changes its properties and then calls SaveGaizao
 * with the same index, which puts the values back at the same positions. The data lies in three
 * back-to-back 300-byte blocks at 0x44C31C, 0x44C448 and 0x44C574. Each block has five rows of
 * fifteen 4-byte entries, and the index picks one column that runs across all fifteen rows. The
 * shared file path is the only state the methods use.
 */
using System;
using System.IO;
namespace SRW_Z2_SAISEI
{
    public class Gaizao
    {

        /// <summary>
        /// Each field holds one 4-byte entry. The first five come from the rows of the block at
        /// 0x44C31C, in order, and the five 类型 费用 fields come from the block at 0x44C448.
        /// </summary>
        private UInt32 _HP改造费用;
        private UInt32 _EN改造费用;
        private UInt32 _照准值改造费用;
        private UInt32 _运动性改造费用;
        private UInt32 _装甲改造费用;
        private UInt32 _类型1改造费用;
        private UInt32 _类型2改造费用;
        private UInt32 _类型3改造费用;
        private UInt32 _类型4改造费用;
        private UInt32 _类型5改造费用;
        /// <summary>
        /// The five 幅度 fields come from the block at 0x44C574. AllGaizaoMoney1 never writes this
        /// block.
        /// </summary>
        private UInt32 _类型1改造幅度;
        private UInt32 _类型2改造幅度;
        private UInt32 _类型3改造幅度;
        private UInt32 _类型4改造幅度;
        private UInt32 _类型5改造幅度;


        /// <summary>
        /// Returns a new object filled from the file. An index outside 0..14 is read as index 0 and
        /// raises no error, so index 20 gives the same values as index 0. FileShare.ReadWrite lets
        /// the file be opened at the same time by a handle that writes, such as the one in
        /// SaveGaizao.
        /// </summary>
        public static Gaizao ReadGaizao(int LVindex)
        {
            Lib uselib = new Lib();
            String str = Form1.mem1_filepath;
            if (LVindex < 0 || LVindex > 14)
            {
                LVindex = 0;
            }
            Gaizao le = null;
            using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                le = new Gaizao();
                // little is passed unchanged to every read here and every write in SaveGaizao, which
                // keeps the same byte order.
                Boolean little = true;
                // A row holds 15 entries of 4 bytes, which makes 60 bytes. The blocks start 0x12C
                // (300) bytes apart, so the rows are contiguous. For index 2, offset is 0x44C31C +
                // 8 = 0x44C324, and the entry in the second row, at offset + 60, is 0x44C360.
                Int64 offset = 0x44C31C + LVindex * 4;
                Int64 offset1 = 0x44C448 + LVindex * 4;
                Int64 offset2 = 0x44C574 + LVindex * 4;
                le.HP改造费用 = uselib.ReadUint32(fs, offset, little);
                le.EN改造费用 = uselib.ReadUint32(fs, offset + 60, little);
                le.照准值改造费用 = uselib.ReadUint32(fs, offset + 60 * 2, little);
                le.运动性改造费用 = uselib.ReadUint32(fs, offset + 60 * 3, little);
                le.装甲改造费用 = uselib.ReadUint32(fs, offset + 60 * 4, little);
                // The first offset1 row starts right after the fifth offset row: 0x44C31C + 60 * 5
                // = 0x44C448.
                le.类型1改造费用 = uselib.ReadUint32(fs, offset1, little);
                le.类型2改造费用 = uselib.ReadUint32(fs, offset1 + 60, little);
                le.类型3改造费用 = uselib.ReadUint32(fs, offset1 + 60 * 2, little);
                le.类型4改造费用 = uselib.ReadUint32(fs, offset1 + 60 * 3, little);
                le.类型5改造费用 = uselib.ReadUint32(fs, offset1 + 60 * 4, little);
                le.类型1改造幅度 = uselib.ReadUint32(fs, offset2, little);
                le.类型2改造幅度 = uselib.ReadUint32(fs, offset2 + 60, little);
                le.类型3改造幅度 = uselib.ReadUint32(fs, offset2 + 60 * 2, little);
                le.类型4改造幅度 = uselib.ReadUint32(fs, offset2 + 60 * 3, little);
                le.类型5改造幅度 = uselib.ReadUint32(fs, offset2 + 60 * 4, little);

                fs.Close();
            }
            return (le);
        }

        /// <summary>
        /// Writes all fifteen properties back as 4-byte values at the positions ReadGaizao uses.
        /// The index must be the one the object was read with, or the values go into another
        /// column. An index out of range falls back to 0, as in reading, so it overwrites column 0.
        /// FileMode.Open leaves every byte of the file except the ones written.
        /// </summary>
        public void SaveGaizao(int LVindex)
        {
            Lib uselib = new Lib();
            String str = Form1.mem1_filepath;
            if (LVindex < 0 || LVindex > 14)
            {
                LVindex = 0;
            }
            using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Boolean little = true;
                Int64 offset = 0x44C31C + LVindex * 4;
                Int64 offset1 = 0x44C448 + LVindex * 4;
                Int64 offset2 = 0x44C574 + LVindex * 4;
                uselib.WriteDec(fs, offset, this.HP改造费用, 4, little);
                uselib.WriteDec(fs, offset + 60, this.EN改造费用, 4, little);
                uselib.WriteDec(fs, offset + 60 * 2, this.照准值改造费用, 4, little);
                uselib.WriteDec(fs, offset + 60 * 3, this.运动性改造费用, 4, little);
                uselib.WriteDec(fs, offset + 60 * 4, this.装甲改造费用, 4, little);
                uselib.WriteDec(fs, offset1, this.类型1改造费用, 4, little);
                uselib.WriteDec(fs, offset1 + 60, this.类型2改造费用, 4, little);
                uselib.WriteDec(fs, offset1 + 60 * 2, this.类型3改造费用, 4, little);
                uselib.WriteDec(fs, offset1 + 60 * 3, this.类型4改造费用, 4, little);
                uselib.WriteDec(fs, offset1 + 60 * 4, this.类型5改造费用, 4, little);
                uselib.WriteDec(fs, offset2, this.类型1改造幅度, 4, little);
                uselib.WriteDec(fs, offset2 + 60, this.类型2改造幅度, 4, little);
                uselib.WriteDec(fs, offset2 + 60 * 2, this.类型3改造幅度, 4, little);
                uselib.WriteDec(fs, offset2 + 60 * 3, this.类型4改造幅度, 4, little);
                uselib.WriteDec(fs, offset2 + 60 * 4, this.类型5改造幅度, 4, little);

                fs.Close();
            }
        }

        /// <summary>
        /// Sets every 费用 entry to 1 in all fifteen columns, which is ten rows and 150 values in
        /// all. It writes to the file directly and ignores this object's fields. A later SaveGaizao
        /// from an object read before this call puts that column's old 费用 values back.
        /// </summary>
        public void AllGaizaoMoney1()         //修改全部改造费用
        {
            Lib uselib = new Lib();
            String str = Form1.mem1_filepath;
            using (FileStream fs = new FileStream(str, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Boolean little = true;
                // The bound 15 matches the 0..14 index range that ReadGaizao and SaveGaizao
                // accept.
                for (int LVindex = 0; LVindex < 15; LVindex++)
                {
                    Int64 offset = 0x44C31C + LVindex * 4;
                    Int64 offset1 = 0x44C448 + LVindex * 4;
                    uselib.WriteDec(fs, offset, 1, 4, little);
                    uselib.WriteDec(fs, offset + 60, 1, 4, little);
                    uselib.WriteDec(fs, offset + 60 * 2, 1, 4, little);
                    uselib.WriteDec(fs, offset + 60 * 3, 1, 4, little);
                    uselib.WriteDec(fs, offset + 60 * 4, 1, 4, little);
                    uselib.WriteDec(fs, offset1, 1, 4, little);
                    uselib.WriteDec(fs, offset1 + 60, 1, 4, little);
                    uselib.WriteDec(fs, offset1 + 60 * 2, 1, 4, little);
                    uselib.WriteDec(fs, offset1 + 60 * 3, 1, 4, little);
                    uselib.WriteDec(fs, offset1 + 60 * 4, 1, 4, little);
                }
                fs.Close();
            }
        }


        /// <summary>
        /// These properties do no range checks. Any uint value is stored and SaveGaizao writes it
        /// unchanged.
        /// </summary>
        public UInt32 HP改造费用
        {
            get
            {
                return (this._HP改造费用);
            }
            set
            {
                this._HP改造费用 = value;
            }
        }

        public UInt32 EN改造费用
        {
            get
            {
                return (this._EN改造费用);
            }
            set
            {
                this._EN改造费用 = value;
            }
        }
        public UInt32 照准值改造费用
        {
            get
            {
                return (this._照准值改造费用);
            }
            set
            {
                this._照准值改造费用 = value;
            }
        }
        public UInt32 运动性改造费用
        {
            get
            {
                return (this._运动性改造费用);
            }
            set
            {
                this._运动性改造费用 = value;
            }
        }
        public UInt32 装甲改造费用
        {
            get
            {
                return (this._装甲改造费用);
            }
            set
            {
                this._装甲改造费用 = value;
            }
        }

        public UInt32 类型1改造费用
        {
            get
            {
                return (this._类型1改造费用);
            }
            set
            {
                this._类型1改造费用 = value;
            }
        }

        public UInt32 类型2改造费用
        {
            get
            {
                return (this._类型2改造费用);
            }
            set
            {
                this._类型2改造费用 = value;
            }
        }
        public UInt32 类型3改造费用
        {
            get
            {
                return (this._类型3改造费用);
            }
            set
            {
                this._类型3改造费用 = value;
            }
        }
        public UInt32 类型4改造费用
        {
            get
            {
                return (this._类型4改造费用);
            }
            set
            {
                this._类型4改造费用 = value;
            }
        }
        public UInt32 类型5改造费用
        {
            get
            {
                return (this._类型5改造费用);
            }
            set
            {
                this._类型5改造费用 = value;
            }
        }
        public UInt32 类型1改造幅度
        {
            get
            {
                return (this._类型1改造幅度);
            }
            set
            {
                this._类型1改造幅度 = value;
            }
        }
        public UInt32 类型2改造幅度
        {
            get
            {
                return (this._类型2改造幅度);
            }
            set
            {
                this._类型2改造幅度 = value;
            }
        }
        public UInt32 类型3改造幅度
        {
            get
            {
                return (this._类型3改造幅度);
            }
            set
            {
                this._类型3改造幅度 = value;
            }
        }
        public UInt32 类型4改造幅度
        {
            get
            {
                return (this._类型4改造幅度);
            }
            set
            {
                this._类型4改造幅度 = value;
            }
        }
        public UInt32 类型5改造幅度
        {
            get
            {
                return (this._类型5改造幅度);
            }
            set
            {
                this._类型5改造幅度 = value;
            }
        }
    }
}
