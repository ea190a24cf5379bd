/*
 * Shows a modal dialog with a caption, a message label and a row of buttons, and returns the
 * DialogResult of the button that closed it. Each public Show overload first builds a fresh form,
 * then adds the label, sets the form height from the label's result, adds the buttons and runs
 * ShowDialog. Every helper works on the shared BF field, so BaseForm must run before lblMessage,
 * Btn or CreateButtons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Launcher
{
    /// <summary>
    /// Shares one static dialog and sender between calls, so only one dialog can be built at a
    /// time; each Show call creates a new form and disposes it once it is closed.
    /// </summary>
    public static class MessageBox
    {
        /// <summary>
        /// Stored only by the overloads that take a sender; SetBFPos casts it to Form, so a
        /// non-null sender of another type throws InvalidCastException there.
        /// </summary>
        static object Sender;
        /// <summary>
        /// Replaced by each BaseForm call; the label and buttons are all parented to its
        /// BFMainPanel.
        /// </summary>
        static BaseForm BF;

        /// <summary>
        /// One Font object shared by every label and button.
        /// </summary>
        private static readonly Font Font = new Font("Monotype Corsiva", 11.25f, FontStyle.Italic);

        /// <summary>
        /// Counts occurrences of Environment.NewLine, resuming each search one character past the
        /// last match: "a\r\nb\r\nc" gives 2 and an empty string gives 0.
        /// </summary>
        private static int GetNewLineCount(string Message)
        {
            int NewLineCount = 0;
            int Index = Message.IndexOf(Environment.NewLine);
            while (Index != -1)
            {
                Index = Message.IndexOf(Environment.NewLine, Index + 1);
                NewLineCount++;
            }
            return NewLineCount;
        }

        /// <summary>
        /// Adds a label docked to the top of the panel and returns a form height of label height
        /// plus 120; the fixed label height makes this 350 for any message.
        /// </summary>
        private static int lblMessage(string Message)
        {
            Label lblMessage = new Label();
            lblMessage.BackColor = Color.Transparent;
            lblMessage.Parent = BF.BFMainPanel;
            lblMessage.Font = Font;
            lblMessage.Dock = DockStyle.Top;
            lblMessage.Text = Message;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // The division is on ints before widening, so a 390-pixel panel gives 48, not 48.75.
            double CountInOneLine = BF.BFMainPanel.Width / 8;
            int In = 0;
            int Index = Message.IndexOf(Environment.NewLine);
            // An empty message has no line to measure, so the loop is skipped.
            Index = (Index == -1 && Message.Length > 0) ? 0 : Index;
            int nColumn = 0;
            while (Index != -1)
            {
                string lM = Message.Substring(In, Message.Length - 1 - Index);
                In = Index;
                Index = Message.IndexOf(Environment.NewLine, Index + 1);
                nColumn += (int)Math.Truncate(lM.Length / CountInOneLine) + 1;
            }
            nColumn += 2;
            // The label height does not depend on the message length.
            lblMessage.Height = 230;
            lblMessage.Show();
            // The foreground colour comes from the shared skin and is applied after the label is
            // shown.
            lblMessage.ForeColor = Skin.FontColor;
            return lblMessage.Height + 120;
        }

        private static void BaseForm()
        {
            // A new form is built on every call, because Show disposes the previous one once it
            // closes.
            BF = new BaseForm();
            BF.FormBorderStyle = FormBorderStyle.FixedSingle;
            BF.StartPosition = FormStartPosition.CenterParent;
            BF.MaximizeBox = false;
            BF.MinimizeBox = false;
            BF.Width = 400;
            // Setting the owner lets CenterParent centre the dialog on the main form.
            BF.Owner = Main.MainForm;
        }

        private static void SetBFPos()
        {
            if (Sender != null)
            {
                // Puts the dialog's top-left corner at the sender's centre: Left 100 and Width 601
                // give 100 + Math.Round(300.5) = 400, since Math.Round rounds halves to even.
                BF.Left = ((Form)Sender).Left + (int)Math.Round(((Form)Sender).Width / 2.0);
                BF.Top = ((Form)Sender).Top + (int)Math.Round(((Form)Sender).Height / 2.0);
            }
        }

        public static DialogResult Show(string Message)
        {
            // The label and buttons need BF, so the form is created first.
            BaseForm();
            int H = lblMessage(Message);
            BF.Height = H;
            BF.Text = "Сообщение";
            CreateButtons(MessageBoxButtons.OK);
            // ShowDialog returns when a button with a DialogResult is clicked; using then disposes
            // the form.
            using (BF) return BF.ShowDialog();
        }

        public static DialogResult Show(object sender, string Message)
        {
            Sender = sender;
            BaseForm();
            int H = lblMessage(Message);
            BF.Height = H;
            BF.Text = "Сообщение";
            CreateButtons(MessageBoxButtons.OK);
            using (BF) return BF.ShowDialog();
        }

        public static DialogResult Show(object sender, string Message, string Title)
        {
            Sender = sender;
            BaseForm();
            int H = lblMessage(Message);
            BF.Height = H;
            BF.Text = Title;
            CreateButtons(MessageBoxButtons.OK);
            using (BF) return BF.ShowDialog();
        }

        public static DialogResult Show(object sender, string Message, string Title, MessageBoxButtons MsgBtns)
        {
            Sender = sender;
            BaseForm();
            int H = lblMessage(Message);
            BF.Height = H;
            BF.Text = Title;
            CreateButtons(MsgBtns);
            using (BF) return BF.ShowDialog();
        }

        /// <summary>
        /// Each read creates another button on the panel, so reading it twice adds two buttons.
        /// </summary>
        private static Button Btn
        {
            get
            {
                Button btn = new Button();
                btn.Parent = BF.BFMainPanel;
                btn.BackColor = Color.Transparent;
                btn.Font = Font;
                btn.Width = 75;
                btn.Height = 25;
                // The panel height is read when the button is created, so buttons must be made
                // after BF.Height is set.
                btn.Top = BF.BFMainPanel.Height - 30;
                btn.ForeColor = Skin.FontColor;
                return btn;
            }
        }

        /// <summary>
        /// Lays buttons out from the right at 80-pixel steps, with Cancel or No rightmost; on a
        /// 384-pixel panel YesNoCancel puts Cancel at 304, No at 224 and Yes at 144. Other
        /// MessageBoxButtons values match no case and add no buttons.
        /// </summary>
        private static void CreateButtons(MessageBoxButtons MsgBtns)
        {
            switch (MsgBtns)
            {
                case MessageBoxButtons.OK:
                    {
                        Button n = Btn;
                        n.Text = "OK";
                        // Giving the button a DialogResult makes a click close the modal form and
                        // become ShowDialog's return value.
                        n.DialogResult = DialogResult.OK;
                        n.Left = BF.BFMainPanel.Width - 80;
                        n.Visible = true;
                        n.Show();
                        break;
                    }
                case MessageBoxButtons.OKCancel:
                    {
                        Button n = Btn;
                        n.Text = "Отмена";
                        n.DialogResult = DialogResult.Cancel;
                        n.Left = BF.BFMainPanel.Width - 80;
                        n.Show();
                        Button n2 = Btn;
                        n2.Text = "OK";
                        n2.DialogResult = DialogResult.OK;
                        n2.Left = BF.BFMainPanel.Width - 160;
                        n2.Show();
                        break;
                    }
                case MessageBoxButtons.YesNo:
                    {
                        Button n = Btn;
                        n.Text = "Нет";
                        n.DialogResult = DialogResult.No;
                        n.Left = BF.BFMainPanel.Width - 80;
                        n.Show();
                        Button n2 = Btn;
                        n2.Text = "Да";
                        n2.DialogResult = DialogResult.Yes;
                        n2.Left = BF.BFMainPanel.Width - 160;
                        n2.Show();
                        break;
                    }
                case MessageBoxButtons.YesNoCancel:
                    {
                        Button n = Btn;
                        n.Text = "Отмена";
                        n.DialogResult = DialogResult.Cancel;
                        n.Left = BF.BFMainPanel.Width - 80;
                        n.Show();
                        Button n2 = Btn;
                        n2.Text = "Нет";
                        n2.DialogResult = DialogResult.No;
                        n2.Left = BF.BFMainPanel.Width - 160;
                        n2.Show();
                        Button n3 = Btn;
                        n3.Text = "Да";
                        n3.DialogResult = DialogResult.Yes;
                        n3.Left = BF.BFMainPanel.Width - 240;
                        n3.Show();
                        break;
                    }
            }
        }
    }
}
