/*
 * Stand-in for the outside hatch style picker control (Com.Windows.Forms.HatchStylePicker), which
 * can't be had here: a drop-down list of the HatchStyle values. Value selects and gives the chosen
 * style; Context and ReadOnly, which the designer sets, are plain properties.
 */
namespace Com.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class HatchStylePicker : ComboBox
    {
        public HatchStylePicker()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (HatchStyle style in Enum.GetValues(typeof(HatchStyle)))
            {
                if (!this.Items.Contains(style))
                {
                    this.Items.Add(style);
                }
            }
        }

        public ITypeDescriptorContext Context { get; set; }

        public bool ReadOnly { get; set; }

        public HatchStyle Value
        {
            get
            {
                return (HatchStyle)this.SelectedItem;
            }
            set
            {
                this.SelectedItem = value;
            }
        }
    }
}
