/*
 * Stand-in for the outside colour picker control (Pickers.ColorPicker), which can't be had here:
 * a drop-down list of the named colours, Transparent among them. Value selects and gives the
 * chosen colour; a colour that is not in the list is added when it is set.
 */
namespace Pickers
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ColorPicker : ComboBox
    {
        public ColorPicker()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DisplayMember = "Name";
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(known);
                if (!color.IsSystemColor)
                {
                    this.Items.Add(color);
                }
            }
        }

        public Color Value
        {
            get
            {
                return (this.SelectedItem == null) ? Color.Empty : (Color)this.SelectedItem;
            }
            set
            {
                if (!this.Items.Contains(value))
                {
                    this.Items.Add(value);
                }
                this.SelectedItem = value;
            }
        }
    }
}
