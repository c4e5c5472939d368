using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zenvitor.AudioRecorder.BaseForms;
using Zenvitor.AudioRecorder.Controls;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Drop-down menu built from MainMenuItems and separators docked to the top. Subclasses
    /// register their items and separators, then UpdateSize fits the menu to the visible ones.
    /// The menu closes when the user presses a mouse button outside of it.
    /// </summary>
    public class MenuBaseForm : NoActiveShadowedForm
    {
        /// <summary>
        /// Size of the pointer drawn under a menu with DownArrow (the image main_menu_tri2).
        /// </summary>
        private static readonly Size ArrowSize = new Size(11, 10);
        /// <summary>
        /// Top given to every part before a layout pass; a part the layout leaves there is hidden.
        /// </summary>
        private const int ParkedTop = -32000;

        private List<MainMenuItem> menuItems = new List<MainMenuItem>();
        private List<UserControl> seperators = new List<UserControl>();

        public MenuBaseForm()
        {
            Padding = DpiHelper.GetScaledPadding(8, 8, 8, 8);
            RoundStyle = RoundStyle.All;
            SetAutoClose();
        }

        /// <summary>
        /// The registered items, in the order they were registered.
        /// </summary>
        public List<MainMenuItem> MenuItems
        {
            get { return menuItems; }
        }

        /// <summary>
        /// true for a menu that opens above a button: a pointer under the menu points at it.
        /// </summary>
        protected virtual bool DownArrow
        {
            get { return false; }
        }

        public void RegisterMenuItem(MainMenuItem item)
        {
            if (item != null && !menuItems.Contains(item))
            {
                menuItems.Add(item);
            }
        }

        public void RegisterMenuItems(MainMenuItem[] items)
        {
            foreach (MainMenuItem item in items)
            {
                RegisterMenuItem(item);
            }
        }

        public void RegisterSeperator(UserControl seperator)
        {
            if (seperator != null && !seperators.Contains(seperator))
            {
                seperators.Add(seperator);
            }
        }

        public void RegisterSeperators(MainMenuSeperator[] parts)
        {
            foreach (MainMenuSeperator seperator in parts)
            {
                RegisterSeperator(seperator);
            }
        }

        public void SetMenuItemImageSize(Size size)
        {
            foreach (MainMenuItem item in menuItems)
            {
                item.ImageSize = size;
            }
        }

        public void UpdateSize()
        {
            UpdateSize(false);
        }

        /// <summary>
        /// Sizes the menu to its visible registered parts: as wide as the widest item text plus
        /// the padding, as high as the visible items and separators stacked plus the padding.
        /// With relayout the parts are laid out again and repainted at once (for menus whose items
        /// were added in code).
        /// </summary>
        public void UpdateSize(bool relayout)
        {
            List<Control> parts = new List<Control>(menuItems);
            parts.AddRange(seperators);

            // Control.Visible reads false for every child while the menu itself is not shown yet,
            // so the parts the docking layout leaves out are found by parking them all first.
            foreach (Control part in parts)
            {
                part.Top = ParkedTop;
            }
            PerformLayout();

            int width = 0;
            int height = Padding.Vertical;
            foreach (Control part in parts)
            {
                if (part.Parent != this || part.Top == ParkedTop)
                {
                    continue;
                }

                height += part.Height;
                MainMenuItem item = part as MainMenuItem;
                if (item != null)
                {
                    width = Math.Max(width, item.MeasureWidth());
                }
            }

            ClientSize = new Size(width + Padding.Horizontal, height);
            if (relayout)
            {
                PerformLayout();
                Invalidate(true);
            }
        }

        protected override void OnCreatingShadow()
        {
            base.OnCreatingShadow();
            if (DownArrow)
            {
                RequireShadowMargin(0, 0, 0, ArrowSize.Height);
            }
        }

        public override void OnPaintShadow(Graphics graphics, Rectangle bounds)
        {
            base.OnPaintShadow(graphics, bounds);
            if (DownArrow)
            {
                graphics.DrawImage(Properties.Resources.main_menu_tri2, new Rectangle(bounds.Left + (bounds.Width - ArrowSize.Width) / 2, bounds.Bottom - ArrowSize.Height, ArrowSize.Width, ArrowSize.Height));
            }
        }
    }
}
