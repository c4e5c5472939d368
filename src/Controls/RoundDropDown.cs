/*
 * A rounded text box with an arrow button area at its right end. Clicking anywhere on the control
 * opens a popup holding an owner-drawn list of strings. Picking an item copies it into Text,
 * closes the popup and moves the caret to the end. The arrow image changes while the enabled
 * control has the pointer over the button rectangle. Text box layout is overridden to leave room
 * for that button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenvitor.AudioRecorder.Controls
{
    public partial class RoundDropDown : RoundTextBox
    {
        private ToolStripControlHost listBoxHost;
        private ToolStripDropDown dropDown;
        /// <summary>
        /// Static, so every instance shares this scaled button width.
        /// </summary>
        private static int ButtonWidth = DpiHelper.GetScaledValue(20, ScaleXY.X);
        private bool mouseInButton;
        /// <summary>
        /// Repaints only when the flag flips, so ordinary mouse movement does not redraw every
        /// time.
        /// </summary>
        private bool MouseInButton
        {
            get { return mouseInButton; }
            set
            {
                if (mouseInButton != value)
                {
                    mouseInButton = value;

                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so the list exists when
        /// InitializeSubControls configures it.
        /// </summary>
        private CustomListBox listBox = new CustomListBox();
        public RoundDropDown() : base()
        {
            InitializeComponent();
            InitializeSubControls();

            // The inner text box height is one font line plus 4 scaled pixels.
            this.TextBox.Height = (int)this.TextBox.Font.GetHeight() + DpiHelper.GetScaledValue(4, ScaleXY.Y);
        }

        /// <summary>
        /// Replaces all items. Null clears the list and adds nothing.
        /// </summary>
        public void SetItems(string[] items)
        {
            if (this.listBox != null)
            {
                this.listBox.Items.Clear();
                if (items != null)
                    this.listBox.Items.AddRange(items);
            }
        }

        private void InitializeSubControls()
        {
            listBox.BorderStyle = BorderStyle.None;
            listBox.DrawMode = DrawMode.OwnerDrawFixed;
            listBox.ItemHeight = DpiHelper.GetScaledValue(22, ScaleXY.Y);
            listBox.SelectedIndexChanged += listBox_SelectedIndexChanged;

            this.listBoxHost = new ToolStripControlHost(listBox);
            // With AutoSize off, the host keeps the list box size set in ShowDropDown.
            this.listBoxHost.AutoSize = false;

            this.dropDown = new ToolStripDropDown();
            this.dropDown.Items.Add(listBoxHost);
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection yields empty text. The popup closes immediately after any selection
            // change.
            this.Text = listBox.SelectedItem != null ? listBox.SelectedItem.ToString() : "";
            dropDown.Close();
            // Puts the caret after the new text.
            TextBox.SelectionStart = TextBox.Text.Length;
        }

        private void ShowDropDown()
        {
            // An empty list opens no popup.
            if (this.dropDown != null && listBox.Items.Count > 0)
            {
                listBox.MaximumSize = DpiHelper.GetScaledSize(this.Width, 688);
                // The list is narrower than the control by twice Radius. Because the popup is
                // shown at x = Radius, it is inset evenly from both rounded ends.
                listBox.Width = this.Width - Radius * 2;
                // More than 20 items get a fixed scaled height of 400. Otherwise the list keeps
                // its current height, capped by MaximumSize.
                if (listBox.Items.Count > 20)
                {
                    listBox.Height = DpiHelper.GetScaledValue(400, ScaleXY.Y);
                }
                this.dropDown.Show(this, Radius, this.Height);
                listBox.Focus();

            }

        }
        #region 事件处理

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            MouseInButton = GetButtonRect().Contains(e.Location);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            MouseInButton = false;
        }

        /// <summary>
        /// The popup opens on a click anywhere in the control, not only on the arrow button.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ShowDropDown();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            DrawArrow(e.Graphics);
        }

        #endregion

        protected override void SetTextBoxLayout()
        {
            this.SuspendLayout();
            {
                // The text box starts half the height in, past the rounded left end, and ends
                // where the button begins.
                TextBox.Left = this.Height / 2 + 1;
                TextBox.Width = GetButtonLeft() - TextBox.Left;
                TextBox.Top = (this.Height - TextBox.Height) / 2 + 1;
            }
            this.ResumeLayout();
        }

        private void DrawArrow(Graphics graphics)
        {
            Image arrowImage = (this.Enabled && MouseInButton) ? ResMgr.Table.CboArrowHover : ResMgr.Table.CboArrowNormal;
            Size arrowSize = DpiHelper.GetScaledSize(8, 8);
            Rectangle buttonRect = GetButtonRect();

            graphics.DrawImage(arrowImage,
                buttonRect.Left + (buttonRect.Width - arrowSize.Width) / 2,
                buttonRect.Top + (buttonRect.Height - arrowSize.Height) / 2,
                arrowSize.Width,
                arrowSize.Height);
        }

        private Rectangle GetButtonRect()
        {
            // The button rectangle is inset 1 pixel at top and bottom.
            return new Rectangle(GetButtonLeft(),
                                 this.ClientRectangle.Top + 1,
                                 ButtonWidth,
                                 this.ClientRectangle.Height - 2);
        }

        private int GetButtonLeft()
        {
            // For example, a width of 200, height of 26 and ButtonWidth of 20 gives 200 - 13 - 2 -
            // 20 = 165, so the button spans x = 165 to 185.
            return this.ClientRectangle.Width - this.Height / 2 - 2 - ButtonWidth;
        }
    }
}
