/*
 * Helpers for WinForms controls. They clamp numeric text boxes, collect a container's child
 * controls into arrays ordered by the number at the end of each name, fill list and combo boxes
 * from part of a string list, and move values between a byte and a row of check boxes. The
 * collecting methods look only at direct children. They sort by the digits after a fixed prefix of
 * 7, 8, 11 or 8 characters, as in textBox12, checkBox3, radioButton5 or comboBox2, and each of
 * those numbers must be from 0 to 255. CheckTextbox can run from TextChanged handlers attached
 * with AddTextboxTextChanged, and the byte conversions rely on Lib's bytetobin and bintobyte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SRW_Z2_SAISEI
{
    class LibForm
    {
        Lib uselib = new Lib();
        /// <summary>
        /// 检查输入框的数值大小是否在范围内
        /// </summary>
        /// <param name="tb">输入框的控件名</param>
        /// <param name="maxvalue">数值最大值</param>
        /// <param name="minvalue">数值最小值</param>
        public uint CheckTextbox(TextBox tb, uint maxvalue, uint minvalue)
        {
            // Returns the box's value and rewrites the box to match it. Empty text, or text with
            // no digits, returns 0 and does not write minvalue into the box. A number above
            // maxvalue becomes maxvalue, one below minvalue becomes minvalue, and any other number
            // loses its leading zeros, so "007" with range 1..99 shows "7" and returns 7.
            if (!string.IsNullOrEmpty(tb.Text))
            {
                string str = tb.Text;
                string p_num = "^[0-9]+$";
                if (!System.Text.RegularExpressions.Regex.IsMatch(str, p_num))        //输入的文本非数值
                {
                    // Non-digits, full-width ones too, are stripped, not rejected, so "1a2" becomes
                    // "12". Writing Text here raises TextChanged again on the same box.
                    tb.Text = System.Text.RegularExpressions.Regex.Replace(tb.Text, "[^0-9]", "");      //输入的文本处理成数值      
                }
                // Stripping can leave nothing, as with "abc". The box is then empty and 0 is
                // returned, even when minvalue is larger than 0.
                if (string.IsNullOrEmpty(tb.Text))
                    return 0;

                // BigInteger takes a digit string of any length, so one above uint.MaxValue is clamped too.
                if (System.Numerics.BigInteger.Parse(tb.Text) > maxvalue)
                {
                    tb.Text = maxvalue.ToString();
                    return (maxvalue);
                }
                else if (Convert.ToUInt32(tb.Text) < minvalue)
                {
                    tb.Text = minvalue.ToString();
                    return (minvalue);
                }
                else
                {
                    // Rewriting the text through ToUInt32 is what removes leading zeros.
                    tb.Text = Convert.ToUInt32(tb.Text).ToString();
                    return Convert.ToUInt32(tb.Text);
                }

            }
            else
                return 0;
        }
        /// <summary>
        /// The uint version returns either 0 or a value no larger than maxvalue, so casting it to
        /// ushort, or to byte in the next overload, never cuts the value.
        /// </summary>
        public ushort CheckTextbox(TextBox tb, ushort maxvalue, ushort minvalue)
        {

            return ((ushort)CheckTextbox(tb, (uint)maxvalue, (uint)minvalue));
        }
        public byte CheckTextbox(TextBox tb, byte maxvalue, byte minvalue)
        {
            return ((byte)CheckTextbox(tb, (uint)maxvalue, (uint)minvalue));
        }

        /// <summary>
        /// Each list overload calls the CheckTextbox that matches its argument types and throws
        /// away the result. Only the text in each box changes.
        /// </summary>
        public void CheckTextboxList(List<TextBox> tblist, uint maxvalue, uint minvalue)
        {
            for (int i = 0; i < tblist.Count; i++)
            {
                CheckTextbox(tblist[i], maxvalue, minvalue);
            }
        }
        public void CheckTextboxList(List<TextBox> tblist, ushort maxvalue, ushort minvalue)
        {
            for (int i = 0; i < tblist.Count; i++)
            {
                CheckTextbox(tblist[i], maxvalue, minvalue);
            }
        }
        public void CheckTextboxList(List<TextBox> tblist, byte maxvalue, byte minvalue)
        {
            for (int i = 0; i < tblist.Count; i++)
            {
                CheckTextbox(tblist[i], maxvalue, minvalue);
            }
        }


        /// <summary>
        /// Finds only direct children, so a text box inside a nested panel is skipped. It adds to
        /// the list passed in and returns that same list.
        /// </summary>
        public List<TextBox> AddTextbox(List<TextBox> textboxlist, Control container)
        {
            foreach (Control c in container.Controls)
            {
                if (c is TextBox)
                    textboxlist.Add((TextBox)c);
            }
            return textboxlist;
        }
        /// <summary>
        /// 将某容器里的文本框转为数组
        /// </summary>
        /// <param name="container"> 容器控件名</param>
        /// <param name="textboxarray"> 存放文本框控件名的一维数组</param>
        public TextBox[] Inittextbox(Control container, TextBox[] textboxarray)
        {
            // Ignores what is in the incoming array and returns a new sorted array holding every
            // text box in the container.
            List<TextBox> textboxlist = new List<TextBox>();

            textboxlist = AddTextbox(textboxlist, container);
            // Skips the first 7 characters of each name, so "textBox12" gives "12", which sorts as
            // 12. If the rest of a name is not a number from 0 to 255, Convert.ToByte throws when
            // ToArray runs the query. OrderBy is stable, so boxes with equal numbers keep their
            // container order.
            var textboxlist_linq = from TextBox in textboxlist
                                   orderby Convert.ToByte(TextBox.Name.Substring(7,
                                                             TextBox.Name.Length - 7), 10)
                                   select TextBox;
            textboxarray = (textboxlist_linq.ToArray());
            return (textboxarray);

        }
        /// <summary>
        /// 将某容器里的文本框按行优先的顺序转为数组
        /// </summary>
        /// <param name="container"> 容器控件名</param>
        /// <param name="textboxarray"> 存放文本框控件名的二维数组</param>
        public TextBox[,] Inittextbox(Control container, TextBox[,] textboxarray)
        {
            // The passed array is used only for its size, and the sorted boxes are then filled in
            // with the first index changing fastest. For a [3,2] array holding boxes numbered 1–6,
            // [0,0]=1, [1,0]=2, [2,0]=3 and [0,1]=4. Fewer boxes than cells throws
            // IndexOutOfRangeException, and any extra boxes are left out.
            TextBox[] textboxarray_colum =
                 new TextBox[(textboxarray.GetUpperBound(0) + 1) *
                 (textboxarray.GetUpperBound(1) + 1)];
            textboxarray_colum = Inittextbox(container, textboxarray_colum);

            int sum = 0;
            for (int y = 0; y <= textboxarray.GetUpperBound(1); y++)
            {
                for (int x = 0; x <= textboxarray.GetUpperBound(0); x++)
                {
                    textboxarray[x, y] = textboxarray_colum[sum];
                    sum += 1;
                }
            }
            return (textboxarray);
        }
        /// <summary>
        /// 指定输入框内容改变事件
        /// </summary>
        /// <param name="textboxlist"> 输入文本框的数组</param>
        /// <param name="EventName">指定的事件构造器名</param>
        public void AddTextboxTextChanged(List<TextBox> textboxlist, EventHandler EventName)
        {
            // Nothing removes earlier handlers, so calling this twice on the same boxes runs the
            // handler twice for each change.
            for (int i = 0; i < textboxlist.Count; i++)
            {
                textboxlist[i].TextChanged += new EventHandler(EventName);
            }
        }

        /// <summary>
        /// endindex is inclusive: 2..4 adds list[2], list[3] and list[4]. If endindex is past the
        /// end of the list, List throws ArgumentOutOfRangeException after the box was cleared and
        /// the items before it were added.
        /// </summary>
        public void Initlistbox(ListBox lb, List<string> list, int startindex, int endindex)
        {
            lb.Items.Clear();
            for (int i = startindex; i <= endindex; i++)
            {
                lb.Items.Add(list[i]);
            }
        }
        public void Initcombobox(ComboBox cb, List<string> list, int startindex, int endindex)
        {

            cb.Items.Clear();
            for (int i = startindex; i <= endindex; i++)
            {
                cb.Items.Add(list[i]);
            }
        }



        /// <summary>
        /// Sorts by the text after the first 8 characters, so "checkBox3" sorts as 3. The rules for
        /// the number are the same as in Inittextbox.
        /// </summary>
        public CheckBox[] Initcheckbox(Control container, CheckBox[] checkboxarray)
        {
            List<CheckBox> checklist = new List<CheckBox>();
            foreach (Control c in container.Controls)
            {
                if (c is CheckBox)
                    checklist.Add((CheckBox)c);
            }
            var checkbox_linq = from Checkbox in checklist
                                orderby Convert.ToByte(Checkbox.Name.Substring(8,
                                                         Checkbox.Name.Length - 8), 10)
                                select Checkbox;
            checkboxarray = (checkbox_linq.ToArray());
            return (checkboxarray);
        }

        /// <summary>
        /// Only 1 gives Checked. Every other value, for example 0, 2 or 255, gives Unchecked.
        /// </summary>
        public CheckState bytetocheck(byte data)
        {
            if (data == 1)
            {
                return CheckState.Checked;
            }
            else
            {
                return CheckState.Unchecked;
            }

        }

        /// <summary>
        /// Both Unchecked and Indeterminate give 0.
        /// </summary>
        public byte checktobyte(CheckState cs)
        {
            if (cs == CheckState.Checked)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Sorts by the text after the first 11 characters, so "radioButton5" sorts as 5.
        /// </summary>
        public RadioButton[] InitRadioButton(Control container, RadioButton[] rbarray)
        {
            List<RadioButton> rblist = new List<RadioButton>();
            foreach (Control c in container.Controls)
            {
                if (c is RadioButton)
                    rblist.Add((RadioButton)c);
            }
            var rblist_linq = from RadioButton in rblist
                              orderby Convert.ToByte(RadioButton.Name.Substring(11,
                                                        RadioButton.Name.Length - 11), 10)
                              select RadioButton;
            rbarray = (rblist_linq.ToArray());
            return (rbarray);
        }
        /// <summary> 
        ///  radiobutton指定checkchanged事件 
        /// </summary> 
        /// <param name="rbarray">radiobutton的数组</param> 
        /// <param name="EventName">指定的checkchanged事件</param> 
        public void AddRadioButtonCheckedChanged(RadioButton[] rbarray, EventHandler EventName)
        {
            for (int i = 0; i < rbarray.Length; i++)
            {
                rbarray[i].CheckedChanged += new EventHandler(EventName);
            }
        }

        /// <summary>
        /// Box i takes element i of bytetobin(data, box count). bytetobin is called again for each
        /// box, with the same arguments each time.
        /// </summary>
        public void ByteToCS(byte data, CheckBox[] cbarray)
        {
            for (int i = 0; i < cbarray.Length; i++)
            {
                cbarray[i].CheckState = bytetocheck((uselib.bytetobin(data, (byte)cbarray.Length))[i]);
            }
        }


        /// <summary>
        /// Builds one 0 or 1 for each box in array order and lets bintobyte combine them using the
        /// same count. The boxes must be in the same array order as in ByteToCS for the two to
        /// reverse each other.
        /// </summary>
        public byte CSToByte(CheckBox[] cbarray)
        {
            byte[] tmparray = new byte[cbarray.Length];
            for (Byte i = 0; i < cbarray.Length; i++)
            {
                tmparray[i] = checktobyte(cbarray[i].CheckState);
            }
            return (uselib.bintobyte(tmparray, (byte)cbarray.Length));
        }

        /// <summary>
        /// Sorts by the text after the first 8 characters, so "comboBox2" sorts as 2.
        /// </summary>
        public ComboBox[] AddCombobox(Control container, ComboBox[] comboboxarray)
        {
            List<ComboBox> combolist = new List<ComboBox>();
            foreach (Control c in container.Controls)
            {
                if (c is ComboBox)
                    combolist.Add((ComboBox)c);
            }
            var combox_linq = from Combobox in combolist
                              orderby Convert.ToByte(Combobox.Name.Substring(8,
                                                        Combobox.Name.Length - 8), 10)
                              select Combobox;
            comboboxarray = (combox_linq.ToArray());
            return (comboboxarray);
        }

        public void SetTextBoxValue(TextBox tb, object va)
        {
            // A null va throws NullReferenceException when ToString is called.
            tb.Text = va.ToString();
        }
        public object GetTextBoxValue(TextBox tb, object va)
        {
            // va gives only the target type. With a ushort va and text "12" the result is a boxed
            // ushort 12. Empty or non-numeric text makes Convert.ChangeType throw FormatException,
            // and a number out of range throws OverflowException.
            Type te = va.GetType();
            return (Convert.ChangeType(tb.Text, te));
        }




    }
}
