/*
 * Reads and writes four tables of pilot-skill correction values at fixed byte offsets in the file
 * whose path is held in Form1.mem1_filepath. ReadPSKILL casts the skill index to typeibyte and
 * fills only the arrays belonging to that skill, leaving the others at zero. SavePSKILL writes
 * those arrays back with the same layout for the index it is given, so a read and a save with the
 * same index round-trip one block without touching the other three. Both methods open the file on
 * every call.
 */
using System;
using System.IO;

namespace SRW_Z2_SAISEI
{
    public class PilotSkill
    {
        //ニュータイプ補正値
        public byte[] ニュータイプ补正值 = new byte[27];

        //超能力補正値
        public byte[] 超能力补正值 = new byte[18];

        //オーバーセンス補正値
        public byte[] オーバーセンス补正值1 = new byte[9];
        /// <summary>
        /// Each record of this skill is four bytes: array 1 takes the first byte, array 2 the
        /// second, and array 3 the 16-bit value in the last two.
        /// </summary>
        public byte[] オーバーセンス补正值2 = new byte[9];
        public UInt16[] オーバーセンス补正值3 = new UInt16[9];

        //螺旋力補正値
        public byte[] 螺旋力补正值1 = new byte[9];
        /// <summary>
        /// Records are four bytes apart, but only the first three bytes of each are read or
        /// written.
        /// </summary>
        public byte[] 螺旋力补正值2 = new byte[9];
        public byte[] 螺旋力补正值3 = new byte[9];

        /// <summary>
        /// Returns a new instance holding one skill's values, or null when the index matches none
        /// of the four skills.
        /// </summary>
        public static PilotSkill ReadPSKILL(Byte SkillIndex)
        {
            //ライブラリ準備
            Lib mLib = new Lib();

            //Zファイルのパス
            string gpath = Form1.mem1_filepath;
            PilotSkill result = null;

            //バイナリファイルを開く
            using (var fs = new FileStream(gpath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                result = new PilotSkill();

                switch ((typeibyte)SkillIndex)
                {
                    case typeibyte.ニュータイプ:
                        {
                            Int64 mAdressStock = 4499804;
                            for (byte i = 0; i < result.ニュータイプ补正值.Length; i++)
                            {
                                // After every third value one byte is stepped over, so 27 values
                                // span 36 bytes: indices 0 to 2 land at 4499804 to 4499806, index
                                // 3 at 4499808, and index 26 at 4499804 + 8 + 26 = 4499838.
                                if (i % 3 == 0 && i != 0)
                                {
                                    //マップ保存はスルー
                                    mAdressStock++;
                                }
                                result.ニュータイプ补正值[i] = mLib.ReadByte(fs, mAdressStock + i);
                            }
                            break;
                        }
                    case typeibyte.超能力:
                        {
                            // Eighteen contiguous bytes, from 4499862 through 4499879.
                            Int64 mAdressStock = 4499862;
                            for (byte i = 0; i < result.超能力补正值.Length; i++)
                            {
                                result.超能力补正值[i] = mLib.ReadByte(fs, mAdressStock + i);
                            }
                            break;
                        }
                    case typeibyte.オーバーセンス:
                        {
                            Int64 mAdressStock = 4499884;
                            for (byte i = 0; i < result.オーバーセンス补正值1.Length; i++)
                            {
                                // Record i starts at 4499884 + 4i, so the nine records end at
                                // 4499919; the loop bound comes from the first array, so the other
                                // two must hold at least as many entries.
                                result.オーバーセンス补正值1[i] = mLib.ReadByte(fs, mAdressStock + (i * 4));
                                result.オーバーセンス补正值2[i] = mLib.ReadByte(fs, mAdressStock + 1 + (i * 4));
                                // The two-byte value is read with the same true flag that
                                // SavePSKILL passes as its lower-byte-first switch.
                                result.オーバーセンス补正值3[i] = mLib.ReadUint16(fs, mAdressStock + 2 + (i * 4),true);
                            }
                            break;
                        }
                    case typeibyte.螺旋力:
                        {
                            Int64 mAdressStock = 4499924;
                            for (byte i = 0; i < result.螺旋力补正值1.Length; i++)
                            {
                                result.螺旋力补正值1[i] = mLib.ReadByte(fs, mAdressStock + (i * 4));
                                result.螺旋力补正值2[i] = mLib.ReadByte(fs, mAdressStock + 1 + (i * 4));
                                result.螺旋力补正值3[i] = mLib.ReadByte(fs, mAdressStock + 2 + (i * 4));
                            }
                            break;
                        }
                    default:
                        {
                            // The file has already been opened by this point, so a missing path
                            // still throws even for an unknown index.
                            result = null;
                            break;
                        }
                }

                fs.Close();
            }

            return result;
        }

        /// <summary>
        /// Overwrites the bytes of one skill in place; FileMode.Open does not truncate, so bytes
        /// outside the addressed positions keep their contents, and an unknown index writes
        /// nothing.
        /// </summary>
        public void SavePSKILL(Byte SkillIndex)
        {
            //ライブラリ準備
            Lib mLib = new Lib();

            //Zファイルのパス
            string gpath = Form1.mem1_filepath;

            //バイナリファイルを開く
            using (var fs = new FileStream(gpath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                //下位バイトが先
                bool little = true;

                switch ((typeibyte)SkillIndex)
                {
                    case typeibyte.ニュータイプ:
                        {
                            Int64 mAdressStock = 4499804;
                            for (byte i = 0; i < this.ニュータイプ补正值.Length; i++)
                            {
                                // Same one-byte skip as ReadPSKILL; the skipped bytes are never
                                // written.
                                if (i % 3 == 0 && i != 0)
                                {
                                    //マップ保存はスルー
                                    mAdressStock++;
                                }
                                mLib.WriteDec(fs, mAdressStock + i, this.ニュータイプ补正值[i], 1, little);
                            }
                            break;
                        }
                    case typeibyte.超能力:
                        {
                            Int64 mAdressStock = 4499862;
                            for (byte i = 0; i < this.超能力补正值.Length; i++)
                            {
                                mLib.WriteDec(fs, mAdressStock + i, this.超能力补正值[i], 1, little);
                            }
                            break;
                        }
                    case typeibyte.オーバーセンス:
                        {
                            Int64 mAdressStock = 4499884;
                            for (byte i = 0; i < this.オーバーセンス补正值1.Length; i++)
                            {
                                mLib.WriteDec(fs, mAdressStock + (i * 4), this.オーバーセンス补正值1[i], 1, little);
                                mLib.WriteDec(fs, mAdressStock +1 + (i * 4), this.オーバーセンス补正值2[i], 1, little);
                                // Width 2 covers the last two bytes of the record, matching the
                                // UInt16 read.
                                mLib.WriteDec(fs, mAdressStock +2 + (i * 4), this.オーバーセンス补正值3[i], 2, little);
                            }
                            break;
                        }
                    case typeibyte.螺旋力:
                        {
                            Int64 mAdressStock = 4499924;
                            for (byte i = 0; i < this.螺旋力补正值1.Length; i++)
                            {
                                mLib.WriteDec(fs, mAdressStock + (i * 4), this.螺旋力补正值1[i], 1, little);
                                mLib.WriteDec(fs, mAdressStock +1 + (i * 4), this.螺旋力补正值2[i], 1, little);
                                mLib.WriteDec(fs, mAdressStock +2 + (i * 4), this.螺旋力补正值3[i], 1, little);
                            }
                            break;
                        }
                }

                fs.Close();
            }
        }
    }
}
