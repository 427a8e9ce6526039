/*
 * Keeps the real password in a private string while the TextBox itself shows either that string or
 * one PasswordChar per character, depending on IsShowPassword. Every user edit arrives in the
 * TextChanged handler. The handler replays each change's removals and insertions onto the private
 * string by offset, then rewrites Text in masked form and puts the caret back after the edit. Code
 * that writes Text itself (the Password setter, the show/hide callback and the handler) first
 * clears IsResponseChange. The TextChanged raised by that write is then ignored instead of being
 * replayed onto the password a second time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SelmeVex.Src.CustomControls
{
    public class JCPasswordBox : TextBox
    {
        public static readonly DependencyProperty IsShowPasswordProperty;
        public static readonly DependencyProperty IconNormalProperty;
        public static readonly DependencyProperty IconFocusedProperty;
        public static readonly DependencyProperty PlaceholderProperty;
        public static DependencyProperty PasswordCharProperty;
        public static readonly DependencyProperty LineColorNormalProperty;
        public static readonly DependencyProperty LineColorFocusedProperty;

        #region variable
        /// <summary>
        /// 记录最后偏移
        /// </summary>
        int lastOffset;
        #endregion

        #region Property
        /// <summary>
        /// Real password text, kept non-null (the setter maps null to "") because String.Remove and
        /// Insert are called on it.
        /// </summary>
        private string mPassword = "";
        /// <summary>
        /// False while this class writes Text itself, so the TextChanged event raised by that write
        /// is skipped rather than applied to mPassword.
        /// </summary>
        private bool IsResponseChange = true;

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get
            {
                return mPassword;
            }
            set
            {
                // An equal value returns without touching Text, so setting the same password keeps
                // the caret and selection.
                if (mPassword != value)
                {
                    if (value == null)
                    {
                        this.mPassword = "";
                    }
                    else
                    {
                        this.mPassword = value;
                    }
                    // Assigning Text raises TextChanged; without this guard the handler would
                    // insert the whole new text into mPassword a second time.
                    IsResponseChange = false;
                    if (IsShowPassword)
                    {
                        this.Text = this.mPassword;
                    }
                    else
                    {
                        // With PasswordChar '●', setting "abc" while hidden leaves mPassword as
                        // "abc" and Text as "●●●".
                        this.Text = this.ConvertToPasswordChar();
                    }
                    IsResponseChange = true;
                }
            }
        }

        /// <summary>
        /// Swaps Text between the plain and masked forms when IsShowPassword flips; both forms have
        /// the same length, so the saved SelectionStart is still in range when it is restored after
        /// the rewrite.
        /// </summary>
        private static void OnIsShowPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            bool value = (bool)e.NewValue;
            JCPasswordBox txt = d as JCPasswordBox;

            int start = txt.SelectionStart;
            txt.IsResponseChange = false;
            if (value)
            {
                txt.Text = txt.Password;
            }
            else
            {
                txt.Text = txt.ConvertToPasswordChar();
            }
            txt.IsResponseChange = true;
            txt.SelectionStart = start;
        }
        /// <summary>
        /// 是否是现实密码
        /// </summary>
        public bool IsShowPassword
        {
            get
            {
                return (bool)GetValue(IsShowPasswordProperty);
            }
            set
            {
                SetValue(IsShowPasswordProperty, value);
            }
        }


        /// <summary>
        /// 初始图标
        /// </summary>
        public string IconNormal
        {
            get
            {
                return (string)GetValue(IconNormalProperty);
            }
            set
            {
                SetValue(IconNormalProperty, value);
            }
        }


        /// <summary>
        /// 获取焦点时的图标
        /// </summary>
        public string IconFocused
        {
            get
            {
                return (string)GetValue(IconFocusedProperty);
            }
            set
            {
                SetValue(IconFocusedProperty, value);
            }
        }


        /// <summary>
        /// 水印
        /// </summary>
        public string Placeholder
        {
            get
            {
                return (string)GetValue(PlaceholderProperty);
            }
            set
            {
                SetValue(PlaceholderProperty, value);
            }
        }


        /// <summary>
        /// 密码字符
        /// </summary>
        public char PasswordChar
        {
            get
            {
                return (char)GetValue(PasswordCharProperty);
            }
            set
            {
                SetValue(PasswordCharProperty, value);
            }
        }

        /// <summary>
        /// 正常时底线
        /// </summary>
        public Brush LineColorNormal
        {
            get
            {
                return (Brush)GetValue(LineColorNormalProperty);
            }
            set
            {
                SetValue(LineColorNormalProperty, value);
            }
        }


        /// <summary>
        /// 获取焦点时徐线
        /// </summary>
        public Brush LineColorFocused
        {
            get
            {
                return (Brush)GetValue(LineColorFocusedProperty);
            }
            set
            {
                SetValue(LineColorFocusedProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// 输入不合规时为 true，默认样式把底线画成红色
        /// </summary>
        public static readonly DependencyProperty IsInputErrorProperty =
            DependencyProperty.Register("IsInputError", typeof(bool), typeof(JCPasswordBox), new PropertyMetadata(false));

        public bool IsInputError
        {
            get
            {
                return (bool)GetValue(IsInputErrorProperty);
            }
            set
            {
                SetValue(IsInputErrorProperty, value);
            }
        }

        static JCPasswordBox()
        {
            // IsShowPassword starts false, so a new box masks input, and its callback rewrites
            // Text on every change.
            IsShowPasswordProperty = DependencyProperty.Register("IsShowPassword", typeof(bool), typeof(JCPasswordBox), new PropertyMetadata(false, new PropertyChangedCallback(OnIsShowPasswordChanged)));
            IconNormalProperty = DependencyProperty.Register("IconNormal", typeof(string), typeof(JCPasswordBox), new PropertyMetadata(""));
            IconFocusedProperty = DependencyProperty.Register("IconFocused", typeof(string), typeof(JCPasswordBox), new PropertyMetadata(""));
            PlaceholderProperty = DependencyProperty.Register("Placeholder", typeof(string), typeof(JCPasswordBox), new PropertyMetadata(""));
            // No change callback is registered here, so a new PasswordChar only appears the next
            // time Text is rewritten.
            PasswordCharProperty = DependencyProperty.Register("PasswordChar", typeof(char), typeof(JCPasswordBox), new FrameworkPropertyMetadata('●'));
            LineColorNormalProperty = DependencyProperty.Register("LineColorNormal", typeof(Brush), typeof(JCPasswordBox), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(224, 224, 244))));
            LineColorFocusedProperty = DependencyProperty.Register("LineColorFocused", typeof(Brush), typeof(JCPasswordBox), new PropertyMetadata(new SolidColorBrush(Color.FromRgb(64, 186, 247))));

            // Makes WPF look up the default style keyed by JCPasswordBox instead of the TextBox
            // style, so the control's look comes from that style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JCPasswordBox), new FrameworkPropertyMetadata(typeof(JCPasswordBox)));
        }

        public JCPasswordBox()
        {
            // All typing, pasting and deleting by the user flows through this handler into
            // mPassword.
            this.TextChanged += TextBox_TextChanged;
        }

        #region 处理Text内容改变
        /// <summary>
        /// text内容改变时，修改mPassword中的内容并更新偏移，
        /// 如果当前为普通文本显示状态则将显示内容替换成密码格式，
        /// 并设置偏移量为上一个插入的字符后面
        /// </summary>
        void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!IsResponseChange)
            {
                return;
            }
            // Each change is applied at the same offset, removal first and then insertion. This
            // lines up with mPassword because masked Text has exactly one character per password
            // character. Example: with mPassword "abc" and Text "●●●", typing "x" at offset 1
            // gives Text "●x●●" and a change with Offset 1 and AddedLength 1. mPassword then
            // becomes "axbc" and lastOffset becomes 2.
            foreach (TextChange tc in e.Changes)
            {
                if (tc.RemovedLength > 0)
                {
                    this.mPassword = this.mPassword.Remove(tc.Offset, tc.RemovedLength);
                    this.lastOffset = tc.Offset;
                }
                if (tc.AddedLength > 0)
                {
                    // The inserted characters are read from the current Text, which still holds
                    // them in plain form because masking happens only after the loop.
                    this.mPassword = this.mPassword.Insert(tc.Offset, this.Text.Substring(tc.Offset, tc.AddedLength));
                    this.lastOffset = tc.Offset + tc.AddedLength;
                }
            }
            // In show mode Text already equals mPassword, so no rewrite is needed; in the example
            // above Text becomes "●●●●".
            if (!IsShowPassword)
            {
                IsResponseChange = false;
                this.Text = this.ConvertToPasswordChar();
                IsResponseChange = true;
            }

            // Rewriting Text moves the caret, so it is put back after the edited characters
            // (offset 2 in the example).
            SelectionStart = lastOffset;
        }

        /// <summary>
        /// 将密码转成PasswordChar表示的内容
        /// </summary>
        private string ConvertToPasswordChar()
        {
            // An empty password gives null rather than an empty string, and callers assign the
            // result straight to Text.
            if (String.IsNullOrEmpty(Password))
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Password.Length; i++)
            {
                sb.Append(PasswordChar);
            }
            return sb.ToString();
        }

        #endregion
    }
}
