using System;
using System.Drawing;
using System.Windows.Forms;

namespace GaldeLixControls
{
    /// <summary>
    /// Borderless dialog that draws its own title bar: the title on the left and a close button on
    /// the right, which CloseButtonDisplayStatus shows or hides. Closing through that button leaves
    /// DialogResult at Cancel.
    /// </summary>
    public class ZForm : Form
    {
        private const int TitleBarHeight = 35;
        private static readonly Color TitleBarColor = Color.FromArgb(17, 83, 142);

        private readonly Button _closeButton;
        private string _title = string.Empty;
        private bool _closeButtonDisplayStatus = true;

        public ZForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            DoubleBuffered = true;

            _closeButton = new Button();
            _closeButton.FlatStyle = FlatStyle.Flat;
            _closeButton.FlatAppearance.BorderSize = 0;
            _closeButton.BackColor = TitleBarColor;
            _closeButton.ForeColor = Color.White;
            _closeButton.Size = new Size(25, 25);
            _closeButton.TabStop = false;
            _closeButton.Text = "X";
            _closeButton.Click += (sender, e) => Close();
            Controls.Add(_closeButton);
            PlaceCloseButton();
        }

        /// <summary>
        /// Text drawn in the title bar; the window caption (Text) is left as it is.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value ?? string.Empty;
                Invalidate();
            }
        }

        public bool CloseButtonDisplayStatus
        {
            get { return _closeButtonDisplayStatus; }
            set
            {
                _closeButtonDisplayStatus = value;
                _closeButton.Visible = value;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceCloseButton();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var titleBar = new Rectangle(0, 0, ClientSize.Width, TitleBarHeight);
            using (var brush = new SolidBrush(TitleBarColor))
            {
                e.Graphics.FillRectangle(brush, titleBar);
            }

            var titleText = new Rectangle(10, 0, ClientSize.Width - 80, TitleBarHeight);
            using (var font = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, _title, font, titleText, Color.White,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            using (var pen = new Pen(TitleBarColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }

        private void PlaceCloseButton()
        {
            _closeButton.Location = new Point(ClientSize.Width - _closeButton.Width - 5, 5);
        }
    }
}
