/*
 * Reads and writes a fixed set of morale limits and sub-order values in the file named by
 * Form1.mem1_filepath, each as a 2-byte little-endian field at a constant offset. ReadSystem fills
 * a new GameSystem. SaveSystem writes every field back, so any value not filled by a read is
 * written as 0. A change to an offset in one method has to be mirrored in the other.
 */
using System.IO;

namespace SRW_Z2_SAISEI
{
	public class GameSystem
	{
		public static GameSystem ReadSystem()
		{
			Lib lib = new Lib();
			string filename = Form1.mem1_filepath;
			//打开文件
			GameSystem system = null;
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)){
				system = new GameSystem();
				bool little = true;
				
				system.普通状态气力最大值 = lib.ReadUint16(fs, 1458092, little);
				system.气力限界突破最大值 = lib.ReadUint16(fs, 1458096, little);
				system.程序判定气力最大值1 = lib.ReadUint16(fs, 1458112, little);
				system.程序判定气力最大值2 = lib.ReadUint16(fs, 1458132, little);
				//系统
				system.サブオーダートレーニング獲得PP = lib.ReadUint16(fs, 1421144, little);
				system.サブオーダーシミュレーター獲得経験値 = lib.ReadUint16(fs, 1421196, little);
				system.サブオーダー撃破数 = lib.ReadUint16(fs, 1421160, little);
				fs.Close();
			}
			return system;
		}
		
		public void SaveSystem()
		{
			Lib lib = new Lib();
			string filename = Form1.mem1_filepath;
			//打开文件
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Write, FileShare.ReadWrite)){
				bool little = true;
				lib.WriteDec(fs, 1458092, this.普通状态气力最大值, 2, little);
				lib.WriteDec(fs, 1458096, this.气力限界突破最大值, 2, little);
				lib.WriteDec(fs, 1458112, this.程序判定气力最大值1, 2, little);
				// 程序判定气力最大值1 is written to both 1458112 and 1458120, though ReadSystem reads it
				// only from 1458112, so the two copies match after a save.
				lib.WriteDec(fs, 1458120, this.程序判定气力最大值1, 2, little);
				lib.WriteDec(fs, 1458132, this.程序判定气力最大值2, 2, little);
				//系统
				lib.WriteDec(fs, 1421144, this.サブオーダートレーニング獲得PP, 2, little);
				lib.WriteDec(fs, 1421196, this.サブオーダーシミュレーター獲得経験値, 2, little);
				lib.WriteDec(fs, 1421160, this.サブオーダー撃破数, 2, little);
				// When the count is nonzero, lib.WriteString is called with "0534" and length 2 at
				// 1421162, directly after the 2-byte count at 1421160; a zero count leaves those
				// bytes untouched.
				if (this.サブオーダー撃破数 != 0) lib.WriteString(fs, 1421162, "0534", 2);
				
				fs.Close();
			}
		}
		
		ushort _普通状态气力最大值;
		ushort _气力限界突破最大值;
		ushort _程序判定气力最大值1;
		ushort _程序判定气力最大值2;
		ushort _サブオーダートレーニング獲得PP;
		ushort _サブオーダーシミュレーター獲得経験値;
		ushort _サブオーダー撃破数;
		short _气合增加气力;
		short _气迫增加气力;
		short _脱力减少气力;
		short _激励增加气力;
		public  ushort 普通状态气力最大值 { get {return _普通状态气力最大值;} set {_普通状态气力最大值 = value;}}
		public  ushort 气力限界突破最大值 { get {return _气力限界突破最大值;} set {_气力限界突破最大值 = value;}}
		public  ushort 程序判定气力最大值1 { get {return _程序判定气力最大值1;} set {_程序判定气力最大值1 = value;}}
		public  ushort 程序判定气力最大值2 { get {return _程序判定气力最大值2;} set {_程序判定气力最大值2 = value;}}
		public  ushort サブオーダートレーニング獲得PP { get {return _サブオーダートレーニング獲得PP;} set {_サブオーダートレーニング獲得PP = value;}}
		public  ushort サブオーダーシミュレーター獲得経験値 { get {return _サブオーダーシミュレーター獲得経験値;} set {_サブオーダーシミュレーター獲得経験値 = value;}}
		public  ushort サブオーダー撃破数 { get {return _サブオーダー撃破数;} set {_サブオーダー撃破数 = value;}}
		public  short 气合增加气力 { get {return _气合增加气力;} set {_气合增加气力 = value;}}
		public  short 气迫增加气力 { get {return _气迫增加气力;} set {_气迫增加气力 = value;}}
		public  short 脱力减少气力 { get {return _脱力减少气力;} set {_脱力减少气力 = value;}}
		public  short 激励增加气力 { get {return _激励增加气力;} set {_激励增加气力 = value;}}
	}
}
