/*
 * Small modal prompt with one text box and OK/Cancel buttons that returns the typed text. An
 * optional password character masks the input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 输入框: 模式窗口, 返回输入的文字, 取消时返回 ""
    /// </summary>
    public class InputBox : MySkins.MyForm
    {
        private Label LblPrompt = new Label();
        private TextBox TxtInput = new TextBox();
        private Button BtnOk = new Button();
        private Button BtnCancel = new Button();

        /// <summary>
        /// A PwdChar of '\0' shows the text as typed.
        /// </summary>
        private InputBox(string Title, string Prompt, string Default, char PwdChar)
        {
            LblPrompt.AutoSize = false;
            LblPrompt.Bounds = new Rectangle(10, 10, 296, 20);
            LblPrompt.Text = Prompt;
            TxtInput.Bounds = new Rectangle(10, 34, 296, 21);
            TxtInput.Text = Default;
            TxtInput.PasswordChar = PwdChar;
            BtnOk.Name = "BtnOk";
            BtnOk.Text = "确定";
            BtnOk.Bounds = new Rectangle(148, 66, 76, 25);
            BtnOk.DialogResult = DialogResult.OK;
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Text = "取消";
            BtnCancel.Bounds = new Rectangle(230, 66, 76, 25);
            BtnCancel.DialogResult = DialogResult.Cancel;
            contentPanel.Controls.AddRange(new Control[] { LblPrompt, TxtInput, BtnOk, BtnCancel });

            Name = "InputBox";
            Text = Title;
            ClientSize = new Size(320, 23 + 101 + 2);
            contentPanel.Bounds = new Rectangle(2, 23, 316, 101);
            // Enter triggers OK and Esc triggers Cancel, through the buttons' DialogResult values.
            AcceptButton = BtnOk;
            CancelButton = BtnCancel;
            Ctrbox = false;
            SizeAble = false;
            ShowBottom = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            clsmain.SetGUILag(this);
        }

        /// <summary>
        /// Returns "" on cancel, which cannot be told apart from an empty entry confirmed with OK.
        /// The text is read before the using block disposes the form.
        /// </summary>
        public static string ShowInputBox(string Title, string Prompt, string Default, IWin32Window owner, char PwdChar = '\0')
        {
            using (InputBox frm = new InputBox(Title, Prompt, Default, PwdChar))
            {
                if (frm.ShowDialog(owner) == DialogResult.OK)
                    return frm.TxtInput.Text;
                return "";
            }
        }
    }
}
