using System;
using System.Drawing;
using System.Windows.Forms;

namespace SyreMex
{
    /// <summary>
    /// Message dialog used in place of MessageBox: the text, caption, buttons, icon and default
    /// button are those given, and ShowDialog returns the DialogResult of the button clicked.
    /// </summary>
    public partial class frmDialog : Form
    {
        /// <summary>
        /// Construct with the first button as the default one.
        /// </summary>
        public frmDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            : this(text, caption, buttons, icon, MessageBoxDefaultButton.Button1)
        {
        }

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="text">Message shown.</param>
        /// <param name="caption">Window title.</param>
        /// <param name="buttons">Buttons shown, left to right as MessageBox orders them.</param>
        /// <param name="icon">Icon shown left of the text; None shows no icon.</param>
        /// <param name="defaultButton">Button that Enter clicks.</param>
        public frmDialog(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            InitializeComponent();
            this.Text = caption;
            lblText.Text = text;

            switch (icon)
            {
                case MessageBoxIcon.Error: // also Hand and Stop
                    pictureIcon.Image = SystemIcons.Error.ToBitmap();
                    break;
                case MessageBoxIcon.Question:
                    pictureIcon.Image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Warning: // also Exclamation
                    pictureIcon.Image = SystemIcons.Warning.ToBitmap();
                    break;
                case MessageBoxIcon.Information: // also Asterisk
                    pictureIcon.Image = SystemIcons.Information.ToBitmap();
                    break;
                default:
                    pictureIcon.Visible = false;
                    lblText.Left = pictureIcon.Left;
                    break;
            }

            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    results = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    results = new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.YesNo:
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                    break;
                case MessageBoxButtons.RetryCancel:
                    results = new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                    break;
                default:
                    results = new DialogResult[] { DialogResult.OK };
                    break;
            }

            int defaultIndex = 0;
            if (defaultButton == MessageBoxDefaultButton.Button2)
                defaultIndex = 1;
            else if (defaultButton == MessageBoxDefaultButton.Button3)
                defaultIndex = 2;
            if (defaultIndex >= results.Length)
                defaultIndex = 0;

            for (int i = 0; i < results.Length; i++)
            {
                Button button = new Button();
                button.Text = results[i].ToString();
                button.DialogResult = results[i];
                // DialogResult closes only a modal window; shown modeless (Show), the button closes it
                button.Click += (sender, e) => { if (!Modal) Close(); };
                button.Size = new Size(75, 23);
                button.UseVisualStyleBackColor = true;
                buttonPanel.Controls.Add(button);
                if (i == defaultIndex)
                    AcceptButton = button;
                // Escape (and the close box) answer like MessageBox: Cancel, No, or the only OK.
                if (results[i] == DialogResult.Cancel || (results[i] == DialogResult.No && buttons == MessageBoxButtons.YesNo) || results.Length == 1)
                    CancelButton = button;
            }
            ActiveControl = (Control)AcceptButton;

            // The window grows with the text; the buttons stay centred under it.
            int width = Math.Max(lblText.Right + 12, buttonPanel.PreferredSize.Width + 24);
            int height = Math.Max(lblText.Bottom, pictureIcon.Bottom) + 12 + buttonPanel.PreferredSize.Height + 12;
            ClientSize = new Size(width, height);
            buttonPanel.Size = buttonPanel.PreferredSize;
            buttonPanel.Location = new Point((ClientSize.Width - buttonPanel.Width) / 2, ClientSize.Height - buttonPanel.Height - 12);
        }
    }
}
