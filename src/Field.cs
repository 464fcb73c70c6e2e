/*
 * Reads and writes one barrier entry in the file named by Form1.mem1_filepath. Each entry has a
 * fixed 24-byte record of numeric stats, plus a name and a description that are reached through
 * pointer slots resolved by lib.ReturnPointerOffset. ReadField fills a new Field and also records
 * the byte lengths of both texts. SaveField writes the stats back and rewrites both texts within
 * those recorded lengths, so it should be called on a Field that came from ReadField.
 */
using System.IO;

namespace SRW_Z2_SAISEI
{
	public class Field
	{
		public static Field ReadField(byte fieldindex)
		{
			Lib lib = new Lib();
			string filename = Form1.mem1_filepath;
			// Any index above 20 is replaced by 0, so an out-of-range request reads or writes
			// entry 0.
			if (fieldindex < 0 || fieldindex > 20) fieldindex = 0;
			//打开文件
			Field field = null;
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)){
				field = new Field();  
				bool little = true;
				// Records are 24 bytes apart; index 3, for example, starts at 4539080 + 72 =
				// 4539152.
				long addr = 4539080 + 24*fieldindex;
				long pointeraddr_name = lib.ReturnPointerOffset(fs, 4572820 + 4*fieldindex, 142622636);
				long pointeraddr_info = lib.ReturnPointerOffset(fs, 4577880 + 4*fieldindex, 142622636);
				// Entries 6 and 7 swap their pointer slots: 4572848 is slot 7 of the name table
				// (4572820 + 28) and 4572844 is slot 6, and the description table at 4577880 is
				// swapped the same way.
				if (fieldindex == 6)
				{
					pointeraddr_name = lib.ReturnPointerOffset(fs, 4572848, 142622636);
					pointeraddr_info = lib.ReturnPointerOffset(fs, 4577908, 142622636);
				}
				if (fieldindex == 7)
				{
					pointeraddr_name = lib.ReturnPointerOffset(fs, 4572844, 142622636);
					pointeraddr_info = lib.ReturnPointerOffset(fs, 4577904, 142622636);
				}
				// Record layout: damage is a 2-byte little-endian value at offset 0, followed by
				// single bytes at offsets 8, 10, 16 and 20; SaveField writes the same offsets and
				// widths.
				field.防御伤害值 = lib.ReadUint16(fs, addr, little);
				field.消费EN = lib.ReadByte(fs, addr+8);
				field.需要气力 = lib.ReadByte(fs, addr+10);
				field.防御类型 = lib.ReadByte(fs, addr+16);
				field.适用范围 = lib.ReadByte(fs, addr+20);
				//护罩名称
				field.护罩名称长度 = lib.GetTextLength(fs, pointeraddr_name, 30, "00");
				field.护罩名称 = lib.SJSString(lib.ReadBytes(fs, pointeraddr_name, field.护罩名称长度));
				//护罩说明
				field.护罩说明长度 = lib.GetTextLength(fs, pointeraddr_info, 200, "00");
				field.护罩说明 = lib.SJSString(lib.ReadBytes(fs, pointeraddr_info, field.护罩说明长度));
				
				fs.Close();
			}
			return field;
		}
		
		public void SaveField(byte fieldindex)
		{
			Lib lib = new Lib();
			string filename = Form1.mem1_filepath;
			if (fieldindex < 0 || fieldindex > 20) fieldindex = 0;
			//打开文件
			using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite)){
				bool little = true;
				long addr = 4539080 + 24*fieldindex;
				long pointeraddr_name = lib.ReturnPointerOffset(fs, 4572820 + 4*fieldindex, 142622636);
				long pointeraddr_info = lib.ReturnPointerOffset(fs, 4577880 + 4*fieldindex, 142622636);
				if (fieldindex == 6)
				{
					pointeraddr_name = lib.ReturnPointerOffset(fs, 4572848, 142622636);
					pointeraddr_info = lib.ReturnPointerOffset(fs, 4577908, 142622636);
				}
				if (fieldindex == 7)
				{
					pointeraddr_name = lib.ReturnPointerOffset(fs, 4572844, 142622636);
					pointeraddr_info = lib.ReturnPointerOffset(fs, 4577904, 142622636);
				}
				lib.WriteDec(fs, addr, this.防御伤害值, 2, little);
				lib.WriteDec(fs, addr+8, this.消费EN, 1, little);
				lib.WriteDec(fs, addr+10, this.需要气力, 1, little);
				lib.WriteDec(fs, addr+16, this.防御类型, 1, little);
				lib.WriteDec(fs, addr+20, this.适用范围, 1, little);
				//护罩名称
				byte[] namebytes = lib.SJSCode(this.护罩名称);
				lib.WriteBytesString(fs, pointeraddr_name, namebytes, "8140", this.护罩名称长度);
				//护罩说明
				byte[] infobytes = lib.SJSCode(this.护罩说明);
				lib.WriteBytesString(fs, pointeraddr_info, infobytes, "8140", this.护罩说明长度);
				
				
				fs.Close();
			}
		}
		

		ushort _防御伤害值;
		byte _消费EN;
		byte _需要气力;
		byte _防御类型;
		byte _适用范围;
		string _护罩名称;
		string _护罩说明;
		public int 护罩名称长度 = 0;
		public int 护罩说明长度 = 0;
		public  ushort 防御伤害值 { get {return _防御伤害值;} set {_防御伤害值 = value;}}
		public  byte 消费EN { get {return _消费EN;} set {_消费EN = value;}}
		public  byte 需要气力 { get {return _需要气力;} set {_需要气力 = value;}}
		public  byte 防御类型 { get {return _防御类型;} set {_防御类型 = value;}}
		public  byte 适用范围 { get {return _适用范围;} set {_适用范围 = value;}}
		public  string 护罩名称 { get {return _护罩名称;} set {_护罩名称 = value;}}
		public  string 护罩说明 { get {return _护罩说明;} set {_护罩说明 = value;}}
	}
}
