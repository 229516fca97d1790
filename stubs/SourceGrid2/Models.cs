// Stand-in for the SourceGrid2 grid library, written from its callers (Settings.cs, RelayBehaviour.cs).
// Visual models (how a cell is drawn), behaviour models (how a cell reacts) and data models (how a
// cell's value is shown and edited).
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SourceGrid2.VisualModels
{
    /// <summary>
    /// A plain cell: window-coloured background, grid lines on the right and bottom.
    /// </summary>
    public class Common
    {
        public static readonly Common Default = new Common();

        public Common()
        {
            BackColor = SystemColors.Window;
            ForeColor = SystemColors.WindowText;
        }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        /// <summary>
        /// The font of the cells using this model; null for the grid's font.
        /// </summary>
        public Font Font { get; set; }

        internal virtual void Draw(Graphics g, Rectangle r, string text, ContentAlignment alignment, Font font, bool selected, bool disabled, bool pressed)
        {
            Color back = selected ? SystemColors.Highlight : disabled ? SystemColors.Control : BackColor;
            Color fore = selected ? SystemColors.HighlightText : disabled ? SystemColors.GrayText : ForeColor;
            using (Brush brush = new SolidBrush(back))
            {
                g.FillRectangle(brush, r);
            }
            DrawText(g, r, text, alignment, font, fore);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            }
        }

        internal static void DrawText(Graphics g, Rectangle r, string text, ContentAlignment alignment, Font font, Color color)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
            int a = (int)alignment;
            flags |= (a & 0x222) != 0 ? TextFormatFlags.HorizontalCenter : (a & 0x444) != 0 ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= (a & 0x007) != 0 ? TextFormatFlags.Top : (a & 0x700) != 0 ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(g, text, font, Rectangle.Inflate(r, -3, -1), color, flags);
        }
    }

    /// <summary>
    /// A header cell: control-coloured with a raised 3D border, sunken while a Button cell is pressed.
    /// </summary>
    public class Header : Common
    {
        /// <summary>
        /// The look of the row-number cells at the left of a grid.
        /// </summary>
        public static readonly Header RowHeader = new Header();

        public Header()
        {
            BackColor = SystemColors.Control;
            ForeColor = SystemColors.ControlText;
        }

        internal override void Draw(Graphics g, Rectangle r, string text, ContentAlignment alignment, Font font, bool selected, bool disabled, bool pressed)
        {
            using (Brush brush = new SolidBrush(selected ? SystemColors.ControlDark : BackColor))
            {
                g.FillRectangle(brush, r);
            }
            ControlPaint.DrawBorder3D(g, r, pressed ? Border3DStyle.SunkenOuter : Border3DStyle.RaisedInner);
            DrawText(g, r, text, alignment, font, selected ? SystemColors.HighlightText : ForeColor);
        }
    }
}

namespace SourceGrid2.BehaviorModels
{
    /// <summary>
    /// Base of every behaviour. The grid calls these for each behaviour of the cell concerned;
    /// overrides should call the base.
    /// </summary>
    public class BehaviorModelGroup
    {
        /// <summary>
        /// False keeps the cell out of the selection and the focus.
        /// </summary>
        public virtual bool CanReceiveFocus => true;

        internal virtual bool ShowsPressed => false;

        public virtual void OnClick(PositionEventArgs e)
        {
        }

        public virtual void OnDoubleClick(PositionEventArgs e)
        {
        }

        public virtual void OnKeyDown(PositionKeyEventArgs e)
        {
        }

        public virtual void OnEditStarting(PositionCancelEventArgs e)
        {
        }

        public virtual void OnEditEnded(PositionCancelEventArgs e)
        {
        }
    }

    /// <summary>
    /// The cell never takes the selection or the focus (used for headers).
    /// </summary>
    public class Unselectable : BehaviorModelGroup
    {
        public static readonly Unselectable Default = new Unselectable();

        public override bool CanReceiveFocus => false;
    }

    /// <summary>
    /// The cell draws pressed while the left mouse button is held on it.
    /// </summary>
    public class Button : BehaviorModelGroup
    {
        internal override bool ShowsPressed => true;
    }

    /// <summary>
    /// Lets the user drag the cell's right edge (Width) or bottom edge (Height) to size its column
    /// or row.
    /// </summary>
    public class Resize : BehaviorModelGroup
    {
        public Resize(CellResizeMode resizeMode)
        {
            ResizeMode = resizeMode;
        }

        public CellResizeMode ResizeMode { get; }
    }

    /// <summary>
    /// A click on the cell selects its row and focuses the row's first selectable cell.
    /// </summary>
    public class RowHeader : BehaviorModelGroup
    {
        public override void OnClick(PositionEventArgs e)
        {
            base.OnClick(e);
            if (e.Cell != null && e.Cell.Grid != null)
            {
                e.Cell.Grid.SelectRowFromHeader(e.Position.Row);
            }
        }
    }
}

namespace SourceGrid2.DataModels
{
    /// <summary>
    /// Converts a cell's value to and from text and makes the in-place editor control.
    /// </summary>
    public abstract class DataModelBase
    {
        private bool m_EnableEdit = true;

        protected DataModelBase(Type valueType)
        {
            ValueType = valueType ?? typeof(string);
            EditableMode = EditableMode.Default;
        }

        /// <summary>
        /// Raised when EnableEdit changes, so that the cells using the model repaint.
        /// </summary>
        internal event EventHandler Changed;

        public Type ValueType { get; }

        public EditableMode EditableMode { get; set; }

        public bool EnableEdit
        {
            get
            {
                return m_EnableEdit;
            }
            set
            {
                if (m_EnableEdit != value)
                {
                    m_EnableEdit = value;
                    Changed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public virtual string ValueToString(object value)
        {
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public virtual object StringToValue(string text)
        {
            return ValueType == typeof(string) ? text : Convert.ChangeType(text, ValueType, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A new editor showing value. The editor may call commit to end the edit by itself.
        /// </summary>
        internal abstract Control CreateEditor(object value, Action commit);

        /// <summary>
        /// The edited value, of ValueType. Throws FormatException (or similar) for bad input.
        /// </summary>
        internal abstract object GetEditorValue(Control editor);

        internal virtual void ActivateEditor(Control editor)
        {
        }
    }

    public class EditorTextBox : DataModelBase
    {
        public EditorTextBox(Type valueType)
            : base(valueType)
        {
        }

        internal override Control CreateEditor(object value, Action commit)
        {
            return new TextBox { Text = ValueToString(value) };
        }

        internal override object GetEditorValue(Control editor)
        {
            return StringToValue(editor.Text);
        }

        internal override void ActivateEditor(Control editor)
        {
            ((TextBox)editor).SelectAll();
        }
    }

    /// <summary>
    /// A drop-down list of the given values; with limitToList false the text can also be typed.
    /// Closing the list ends the edit.
    /// </summary>
    public class EditorComboBox : DataModelBase
    {
        private readonly ArrayList m_Values;
        private readonly bool m_LimitToList;

        public EditorComboBox(Type valueType, ICollection values, bool limitToList)
            : base(valueType)
        {
            m_Values = values == null ? new ArrayList() : new ArrayList(values);
            m_LimitToList = limitToList;
        }

        internal override Control CreateEditor(object value, Action commit)
        {
            System.Windows.Forms.ComboBox combo = new System.Windows.Forms.ComboBox();
            combo.DropDownStyle = m_LimitToList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            combo.Tag = value;
            string text = ValueToString(value);
            foreach (object item in m_Values)
            {
                int index = combo.Items.Add(item);
                if (ValueToString(item) == text)
                {
                    combo.SelectedIndex = index;
                }
            }
            if (!m_LimitToList)
            {
                combo.Text = text;
            }
            combo.DropDownClosed += delegate { commit(); };
            return combo;
        }

        internal override object GetEditorValue(Control editor)
        {
            System.Windows.Forms.ComboBox combo = (System.Windows.Forms.ComboBox)editor;
            if (!m_LimitToList)
            {
                return StringToValue(combo.Text);
            }
            return combo.SelectedItem == null ? combo.Tag : StringToValue(ValueToString(combo.SelectedItem));
        }

        internal override void ActivateEditor(Control editor)
        {
            ((System.Windows.Forms.ComboBox)editor).DroppedDown = true;
        }
    }

    /// <summary>
    /// An up-down box limited to minimum..maximum; the value is stored as valueType (e.g. int).
    /// </summary>
    public class EditorNumericUpDown : DataModelBase
    {
        public EditorNumericUpDown(Type valueType, decimal maximum, decimal minimum, decimal increment)
            : base(valueType)
        {
            Maximum = maximum;
            Minimum = minimum;
            Increment = increment;
        }

        public decimal Maximum { get; }

        public decimal Minimum { get; }

        public decimal Increment { get; }

        internal override Control CreateEditor(object value, Action commit)
        {
            NumericUpDown upDown = new NumericUpDown { Minimum = Minimum, Maximum = Maximum, Increment = Increment };
            decimal current;
            if (value != null && decimal.TryParse(ValueToString(value), NumberStyles.Number, CultureInfo.CurrentCulture, out current))
            {
                upDown.Value = Clamp(current);
            }
            return upDown;
        }

        internal override object GetEditorValue(Control editor)
        {
            NumericUpDown upDown = (NumericUpDown)editor;
            decimal typed;
            decimal value = decimal.TryParse(upDown.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out typed) ? typed : upDown.Value;
            return Convert.ChangeType(Clamp(value), ValueType, CultureInfo.InvariantCulture);
        }

        internal override void ActivateEditor(Control editor)
        {
            NumericUpDown upDown = (NumericUpDown)editor;
            upDown.Select(0, upDown.Text.Length);
        }

        private decimal Clamp(decimal value)
        {
            return Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }
}
