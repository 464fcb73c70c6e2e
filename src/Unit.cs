/*
 * Reads and writes one unit's record in the memory file at Form1.mem1_filepath, with each value at
 * a fixed byte offset. ReadUnit fills a Unit from a 72-byte record, a separate 8-byte weapon-table
 * entry, and the name text that the record points to. SaveUnit writes the same offsets back. It
 * depends on 机体名称指针 and 机体名称长度, which ReadUnit sets, so an object is normally read before it is
 * saved. The other members encode and decode one packed 4-byte field, read and write a one-byte
 * table, and write a single byte into each unit record.
 */
using System;
using System.IO;

namespace SRW_Z2_SAISEI
{
    /// <summary>
    /// Plain holder of one unit's values; the file I/O is in the static ReadUnit and in SaveUnit,
    /// which both open the file for each call.
    /// </summary>
    public class Unit
    {
        private ushort _机体代码;              //机体代码
        private string _机体名称;              //机体名称PSA
        private string _机体名称指针;          //机体名称PSA偏移

        private byte _移动类型;            //移动类型：0:陆, 1:空, 2:陆空, 3:海, 4:水 
        private uint _HP;                  //机体HP
        private ushort _EN;                //机体EN
        private byte _move;                //机体移动力
        private ushort _运动性;            //机体运动性
        private ushort _装甲;              //机体装甲
        private ushort _照准值;            //机体照准值
        private byte _size;                //机体大小(0:8M,1:10.4M,2:13.2M,3:17.3M,4:20M,5:22M,6:28M,7:32M,8:40M,9:50M)     
        private ushort _修理费;            //机体修理费
        private ushort _击破费;            //机体击破费
        private ushort _EXP;               //机体EXP
        private ushort _PP;                //机体PP
        private string _改造幅度;          //机体改造幅度
        private byte _强化芯片数;          //机体强化芯片数
        private byte _敌我判定;            //机体敌我判定（1：我军，2: 敌军，3: 宇宙怪兽，4: 敌军联合，7: 同士网战）
        private byte _机体图像方向;        //机体图像方向（小于160为左，大于等于160为右）
        private byte _换乘类型;            //机体换乘类型（0：不可换乘，1：自动换乘，2：给机选项换乘）         
        private ushort _改满奖励;           //机体自动换乘/改满奖励
        private string _机体图像;          //机体图像内存ID
        private byte _武器数量;            //机体武器数量      

        /// <summary>
        /// Kept as the raw 4-byte text read from the weapon entry, so SaveUnit writes back exactly
        /// what was read.
        /// </summary>
        private string _武器首地址指针;  //机体武器首地址
        /// <summary>
        /// Number of 44-byte weapon entries ReadUnit found before the terminator. It can end at -1
        /// for high indices; see the adjustment in ReadUnit.
        /// </summary>
        public short Weaponnum_MAX;
        /// <summary>
        /// Byte length of the name found at read time; SaveUnit never writes more name bytes than
        /// this.
        /// </summary>
        public int 机体名称长度;

        //静态方法
        //静态方法(1)：读取内存1固定位置得到UnitIndex给出的数据组成Unit对象
        public static Unit ReadUnit(int UnitIndex)
        {
            Lib MyLib = new Lib();

            Unit MyReadUnit = null; //初始化返回数据为空值
            using (FileStream RIf1 = new FileStream(Form1.mem1_filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                MyReadUnit = new Unit();

                // Out-of-range indices are not rejected; they silently read record 0. Accepted
                // indices are 0 through 778.
                if (UnitIndex < 0 || UnitIndex > 778)
                    UnitIndex = 0;  //机体序号异常处理

                // Records are 72 bytes each. For example, index 2 starts at 2 * 72 + 4612772 =
                // 4612916.
                long BasePtclUnit = UnitIndex * 72 + 4612772; //机体NP序号为SRW z2s里74,785,786的指针基地内存位置
                // Each weapon-table entry is 8 bytes: the weapon count byte at +0 and a 4-byte
                // pointer at +4.
                long BaseWeaponPtclUnit = UnitIndex * 8 + 4901660;   //搜寻机体装备武器首位置指针

                bool little = true;

                MyReadUnit.机体代码 = MyLib.ReadUint16(RIf1, BasePtclUnit, little);
                // The pointer is stored as text, not resolved, so SaveUnit can both rewrite it and
                // compute the name's offset from it.
                MyReadUnit.机体名称指针 = MyLib.ReadString(RIf1, BasePtclUnit + 4, 4);
                // Turns the stored pointer into a file offset using the same 0x08803FAC base that
                // SaveUnit subtracts by hand.
                long Pointer = MyLib.ReturnPointerOffset(RIf1, BasePtclUnit + 4, 0x08803FAC);
                // Scans at most 32 bytes for the "0000" end marker. The result limits this read
                // and the later rewrite of the name.
                MyReadUnit.机体名称长度 = MyLib.GetTextLength(RIf1, Pointer, 32, "0000");
                MyReadUnit.机体名称 = MyLib.SJSString(MyLib.ReadBytes(RIf1, Pointer, MyReadUnit.机体名称长度));

                // Offsets follow the record layout, not the field order: 照准值 at +14 comes before
                // 运动性 at +16. Bytes +34, +49 to +61 and +63 to +67 are never read, and SaveUnit
                // leaves them as they are.
                MyReadUnit.HP = MyLib.ReadUint32(RIf1, BasePtclUnit + 8, little);
                MyReadUnit.EN = MyLib.ReadUint16(RIf1, BasePtclUnit + 12, little);
                MyReadUnit.照准值 = MyLib.ReadUint16(RIf1, BasePtclUnit + 14, little);
                MyReadUnit.运动性 = MyLib.ReadUint16(RIf1, BasePtclUnit + 16, little);
                MyReadUnit.装甲 = MyLib.ReadUint16(RIf1, BasePtclUnit + 18, little);
                MyReadUnit.move = MyLib.ReadByte(RIf1, BasePtclUnit + 20);
                MyReadUnit.size = MyLib.ReadByte(RIf1, BasePtclUnit + 21);
                MyReadUnit.修理费 = MyLib.ReadUint16(RIf1, BasePtclUnit + 22, little);
                MyReadUnit.击破费 = MyLib.ReadUint16(RIf1, BasePtclUnit + 24, little);
                MyReadUnit.EXP = MyLib.ReadUint16(RIf1, BasePtclUnit + 26, little);
                MyReadUnit.PP = MyLib.ReadUint16(RIf1, BasePtclUnit + 28, little);
                // Bytes +30 to +33 are kept as text; +35 holds the chip count.
                MyReadUnit.改造幅度 = MyLib.ReadString(RIf1, BasePtclUnit + 30, 4);
                MyReadUnit.强化芯片数 = MyLib.ReadByte(RIf1, BasePtclUnit + 35);

                MyReadUnit.移动类型 = MyLib.ReadByte(RIf1, BasePtclUnit + 36);
                MyReadUnit.地型适应1 = MyLib.ReadByte(RIf1, BasePtclUnit + 37);
                MyReadUnit.地型适应2 = MyLib.ReadByte(RIf1, BasePtclUnit + 38);
                MyReadUnit.地型适应3 = MyLib.ReadByte(RIf1, BasePtclUnit + 39);
                MyReadUnit.地型适应4 = MyLib.ReadByte(RIf1, BasePtclUnit + 40);
                MyReadUnit.机体技能1 = MyLib.ReadByte(RIf1, BasePtclUnit + 41);
                MyReadUnit.机体技能2 = MyLib.ReadByte(RIf1, BasePtclUnit + 42);
                MyReadUnit.机体技能3 = MyLib.ReadByte(RIf1, BasePtclUnit + 43);
                MyReadUnit.机体技能4 = MyLib.ReadByte(RIf1, BasePtclUnit + 44);
                MyReadUnit.机体技能5 = MyLib.ReadByte(RIf1, BasePtclUnit + 45);
                MyReadUnit.机体技能6 = MyLib.ReadByte(RIf1, BasePtclUnit + 46);
                MyReadUnit.机体技能7 = MyLib.ReadByte(RIf1, BasePtclUnit + 47);
                MyReadUnit.敌我判定 = MyLib.ReadByte(RIf1, BasePtclUnit + 48);

                MyReadUnit.机体图像方向 = MyLib.ReadByte(RIf1, BasePtclUnit + 62);

                MyReadUnit.改满奖励 = MyLib.ReadUint16(RIf1, BasePtclUnit + 68, little);
                // The last two bytes of the 72-byte record, kept as text.
                MyReadUnit.机体图像 = MyLib.ReadString(RIf1, BasePtclUnit + 70, 2);

                MyReadUnit.武器数量 = MyLib.ReadByte(RIf1, BaseWeaponPtclUnit);
                MyReadUnit.武器首地址指针 = MyLib.ReadString(RIf1, BaseWeaponPtclUnit + 4, 4);

                //武器配置首地址偏移
                long PointerWP = MyLib.ReturnPointerOffset(RIf1, BaseWeaponPtclUnit + 4, 0x08803FAC) + 4;
                // Starts at -1 so the first pass reads entry 0 and leaves the count at 0.
                MyReadUnit.Weaponnum_MAX = -1;
                ushort returned_value;
                do
                {
                    // Reads the first ushort of each 44-byte entry. For example, if entries 0 and
                    // 1 hold values below 255 and entry 2 holds 0xFFFF, the loop stops with
                    // Weaponnum_MAX = 2, the number of entries before the terminator.
                    returned_value = MyLib.ReadUint16(RIf1, PointerWP + (MyReadUnit.Weaponnum_MAX + 1) * 44 - 4, little);
                    MyReadUnit.Weaponnum_MAX++;
                } while (returned_value < 255);

                //最后一组武器不参与查询
                if (UnitIndex >= 744)
                    MyReadUnit.Weaponnum_MAX -= 1;

                RIf1.Close();
            }
            return MyReadUnit;
        }

        //SaveUnit方法：保存unit数据到内存文件1
        public void SaveUnit(int UnitIndex)
        {
            Lib MyLib = new Lib();
            string mem1_filepath = Form1.mem1_filepath;

            if (UnitIndex < 0 || UnitIndex > 778)
                UnitIndex = 0;  //机体序号异常处理

            // Opened write-only; the file is never read here, so every value comes from the
            // object's current state.
            using (FileStream SUWf1 = new FileStream(mem1_filepath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                bool little = true;

                long BasePtclUnit = UnitIndex * 72 + 4612772; //机体NP序号为SRW z2s里74,785,786的指针基地内存位置
                long BaseWeaponPtclUnit = UnitIndex * 8 + 4901660;   //搜寻机体装备武器首位置指针

                // Mirrors ReadUnit's offsets and sizes, so read-then-save with no edits rewrites
                // identical bytes.
                MyLib.WriteDec(SUWf1, BasePtclUnit, 机体代码, 2, little);
                MyLib.WriteString(SUWf1, BasePtclUnit + 4, 机体名称指针, 4);
                // Byte-reverses the stored little-endian pointer text, parses it as hex and
                // removes the base. For example, "B03F8008" becomes 0x08803FB0, giving offset 4.
                long Pointer = Convert.ToInt64(MyLib.ReverseHexString(机体名称指针), 16) - 0x08803FAC;
                byte[] SJSCode = MyLib.SJSCode(机体名称);
                // The encoded name is written within 机体名称长度 bytes, with "8140" as padding. A new
                // name longer than the old one cannot grow the slot.
                MyLib.WriteBytesString(SUWf1, Pointer, SJSCode, "8140", 机体名称长度);

                MyLib.WriteDec(SUWf1, BasePtclUnit + 8, HP, 4, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 12, EN, 2, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 14, 照准值, 2, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 16, 运动性, 2, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 18, 装甲, 2, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 20, move, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 21, size, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 22, 修理费, 2, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 24, 击破费, 2, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 26, EXP, 2, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 28, PP, 2, little);
                MyLib.WriteString(SUWf1, BasePtclUnit + 30, 改造幅度, 4);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 35, 强化芯片数, 1, little);

                MyLib.WriteDec(SUWf1, BasePtclUnit + 36, 移动类型, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 37, 地型适应1, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 38, 地型适应2, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 39, 地型适应3, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 40, 地型适应4, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 41, 机体技能1, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 42, 机体技能2, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 43, 机体技能3, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 44, 机体技能4, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 45, 机体技能5, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 46, 机体技能6, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 47, 机体技能7, 1, little);
                MyLib.WriteDec(SUWf1, BasePtclUnit + 48, 敌我判定, 1, little);

                MyLib.WriteDec(SUWf1, BasePtclUnit + 62, 机体图像方向, 1, little);

                MyLib.WriteDec(SUWf1, BasePtclUnit + 68, 改满奖励, 2, little);
                MyLib.WriteString(SUWf1, BasePtclUnit + 70, 机体图像, 2);

                // Only the weapon count and pointer are written; the 44-byte weapon entries
                // themselves are not touched.
                MyLib.WriteDec(SUWf1, BaseWeaponPtclUnit, 武器数量, 1, little);
                MyLib.WriteString(SUWf1, BaseWeaponPtclUnit + 4, 武器首地址指针, 4);

                SUWf1.Close();
            }
        }

        //专门用于转换归属附属信息模块的信息格式的函数，返回的是看到的归属附属数组信息
        public ushort[] decodegzfd(string data)
        {
            Lib MyLib = new Lib();
            // Any input that is not exactly 8 characters returns null instead of throwing.
            if (data.Length == 8)
            {
                ushort[] returned_value = new ushort[5];
                // The first two bytes form a little-endian 16-bit value. Writing it as 5 octal
                // digits splits it on 3-bit boundaries.
                string s1 = MyLib.ReverseHexString(data.Substring(0, 4));
                string s2 = MyLib.ConvertString(s1, 16, 8);
                s2 = MyLib.AddZero(s2, 5);

                // The low three octal digits are the low 9 bits, giving 0 to 511. Halving the top
                // two digits keeps bits 10 and up and drops bit 9. For example, "050C1230" gives
                // 0x0C05, which is octal "06005", so [0] = 5 and [1] = 3.
                returned_value[0] = Convert.ToUInt16(s2.Substring(2, 3), 8);
                returned_value[1] = (ushort)(Convert.ToUInt16(s2.Substring(0, 2), 8) / 2);
                // The remaining characters are read directly: "30" gives [2] = 48, '1' gives [3] =
                // 1 and '2' gives [4] = 2 in the example above.
                returned_value[2] = Convert.ToUInt16(data.Substring(6, 2), 16);
                returned_value[3] = Convert.ToUInt16(data.Substring(4, 1), 16);
                returned_value[4] = Convert.ToUInt16(data.Substring(5, 1), 16);

                return returned_value;
            }
            else 
            {
                return null;
            }
        }

        //专门用于转换归属附属信息格式的函数，返回保存到内存的字符
        public string encodegzfd(ushort[] data)
        {
            // Inverse of decodegzfd. The array needs at least five elements. [0] must fit in 3
            // octal digits (at most 511), [1] doubled must fit in 2 (at most 31), and [3] and [4]
            // must each be one hex digit. Larger values add digits and shift every later field.
            Lib MyLib = new Lib();
            string returned_value;
            if (data != null)
            {
                string s1 = MyLib.ConvertString(data[0].ToString(), 10, 8); 
                s1 = MyLib.AddZero(s1, 3);
                // Doubling restores the bit that decodegzfd's halving removed; that bit always
                // comes back as zero.
                string s2 = MyLib.ConvertString((data[1] * 2).ToString(), 10, 8); 
                s2 = MyLib.AddZero(s2, 2);
                string s3 = data[2].ToString("X2");
                string s4 = data[3].ToString("X");
                string s5 = data[4].ToString("X");
                // The 16-bit value is padded to four hex digits before it is byte-reversed, as
                // decodegzfd pads. The output order is [3], [4], then the two-digit [2], which
                // matches the positions decodegzfd reads.
                returned_value = MyLib.ReverseHexString(MyLib.AddZero(MyLib.ConvertString(s2 + s1, 8, 16), 4)) + s4 + s5 + s3;
            }
            else
            {
                // A null array encodes to an all-zero field.
                returned_value = "00000000";
            }
            return returned_value;
        }

        /// <summary>
        /// Reads one byte from a table of one-byte entries. Indices outside 0 to 394 fall back to
        /// entry 0; for example, index 10 reads offset 1979726.
        /// </summary>
        public byte ReadGmjl(int GmjlIndex)
        {
            Lib MyLib = new Lib();
            byte returned_value;
            string mem1_filepath = Form1.mem1_filepath;

            if (GmjlIndex < 0 || GmjlIndex > 394)
                GmjlIndex = 0;

            using (FileStream RIf1 = new FileStream(mem1_filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                long BasePtcl791 = GmjlIndex + 1979716;

                returned_value = MyLib.ReadByte(RIf1, BasePtcl791);
                RIf1.Close();
            }
            return returned_value;
        }

        /// <summary>
        /// Writes one byte at the same offset ReadGmjl reads, with the same fallback to entry 0 for
        /// out-of-range indices.
        /// </summary>
        public void SaveGmjl(int GmjlIndex, byte gmjlcode)
        {
            Lib MyLib = new Lib();
            string mem1_filepath = Form1.mem1_filepath;

            if (GmjlIndex < 0 || GmjlIndex > 394)
                GmjlIndex = 0;

            using (FileStream SUIf1 = new FileStream(mem1_filepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                bool little = true;

                long BasePtcl791 = GmjlIndex + 1979716;

                MyLib.WriteDec(SUIf1, BasePtcl791, gmjlcode, 1, little);
                SUIf1.Close();
            }
        }

        //让所有机体将默认武器序列中第四种武器用作超合体侧武器（默认失效）
        public void AllUnit4Parts()
        {
            Lib MyLib = new Lib();
            string mem1_filepath = Form1.mem1_filepath;

            // 4612807 is record base 4612772 plus 35. This is the byte ReadUnit loads as 强化芯片数 for
            // records 0 to 777.
            long[] Index4 = new long[778];
            for (int i = 0; i < 778; i++)
                Index4[i] = 4612807 + i * 72;

            using (FileStream SUWf1 = new FileStream(mem1_filepath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                bool little = true;

                // Every one of the 778 records gets the value 4 in that byte, whatever it held
                // before.
                for (int i = 0; i < 778; i++)
                    MyLib.WriteDec(SUWf1, Index4[i], 4u, 1, little);
                SUWf1.Close();
            }
        }

        //成员函数（属性）
        public ushort 机体代码 { get { return _机体代码; } set { _机体代码 = value; } }
        public string 机体名称 { get { return _机体名称; } set { _机体名称 = value; } }
        public string 机体名称指针 { get { return _机体名称指针; } set { _机体名称指针 = value; } }

        public byte 移动类型 { get { return _移动类型; } set { _移动类型 = value; } }
        public uint HP { get { return _HP; } set { _HP = value; } }
        public ushort EN { get { return _EN; } set { _EN = value; } }
        public byte move { get { return _move; } set { _move = value; } }
        public ushort 运动性 { get { return _运动性; } set { _运动性 = value; } }
        public ushort 装甲 { get { return _装甲; } set { _装甲 = value; } }
        public ushort 照准值 { get { return _照准值; } set { _照准值 = value; } }
        public byte size { get { return _size; } set { _size = value; } }
        public ushort 修理费 { get { return _修理费; } set { _修理费 = value; } }
        public ushort 击破费 { get { return _击破费; } set { _击破费 = value; } }
        public ushort EXP { get { return _EXP; } set { _EXP = value; } }
        public ushort PP { get { return _PP; } set { _PP = value; } }
        public string 改造幅度 { get { return _改造幅度; } set { _改造幅度 = value; } }
        public byte 强化芯片数 { get { return _强化芯片数; } set { _强化芯片数 = value; } }

        /// <summary>
        /// Four terrain bytes stored at array indices 0 to 3. They map to record bytes +37 to +40.
        /// </summary>
        private byte[] _地型适应 = new byte[4];
        public byte 地型适应1 { get { return _地型适应[0]; } set { _地型适应[0] = value; } }
        public byte 地型适应2 { get { return _地型适应[1]; } set { _地型适应[1] = value; } }
        public byte 地型适应3 { get { return _地型适应[2]; } set { _地型适应[2] = value; } }
        public byte 地型适应4 { get { return _地型适应[3]; } set { _地型适应[3] = value; } }

        /// <summary>
        /// Seven skill bytes stored at array indices 0 to 6. They map to record bytes +41 to +47.
        /// </summary>
        private byte[] _机体技能 = new byte[7];
        public byte 机体技能1 { get { return _机体技能[0]; } set { _机体技能[0] = value; } }
        public byte 机体技能2 { get { return _机体技能[1]; } set { _机体技能[1] = value; } }
        public byte 机体技能3 { get { return _机体技能[2]; } set { _机体技能[2] = value; } }
        public byte 机体技能4 { get { return _机体技能[3]; } set { _机体技能[3] = value; } }
        public byte 机体技能5 { get { return _机体技能[4]; } set { _机体技能[4] = value; } }
        public byte 机体技能6 { get { return _机体技能[5]; } set { _机体技能[5] = value; } }
        public byte 机体技能7 { get { return _机体技能[6]; } set { _机体技能[6] = value; } }

        public byte 换乘类型 { get { return _换乘类型; } set { _换乘类型 = value; } }
        public byte 敌我判定 { get { return _敌我判定; } set { _敌我判定 = value; } }
        public ushort 改满奖励 { get { return _改满奖励; } set { _改满奖励 = value; } }
        public string 机体图像 { get { return _机体图像; } set { _机体图像 = value; } }
        public byte 武器数量 { get { return _武器数量; } set { _武器数量 = value; } }

        public string 武器首地址指针 { get { return _武器首地址指针; } set { _武器首地址指针 = value; } }
        /// <summary>
        /// Values below 160 mean left and 160 or more mean right, as the field comment says. This
        /// is stored at record byte +62.
        /// </summary>
        public byte 机体图像方向 { get { return _机体图像方向; } set { _机体图像方向 = value; } }

    }
}
