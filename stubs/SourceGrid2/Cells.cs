// Stand-in for the SourceGrid2 grid library, written from its callers (Settings.cs, RelayBehaviour.cs).
// Cells: the virtual cell templates of a GridVirtual and the real cells stored in a Grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;

namespace SourceGrid2.Cells
{
    /// <summary>
    /// What the grid needs of a cell. A virtual cell serves many positions, so values are read
    /// and written by position.
    /// </summary>
    public interface ICellVirtual
    {
        GridVirtual Grid { get; }

        /// <summary>
        /// Null for a cell that cannot be edited.
        /// </summary>
        DataModelBase DataModel { get; }

        VisualModels.Common VisualModel { get; }

        List<BehaviorModelGroup> Behaviors { get; }

        ContentAlignment TextAlignment { get; }

        Font Font { get; }

        object GetValue(Position position);

        void SetValue(Position position, object value);

        string GetDisplayText(Position position);

        bool IsEditing(Position position);

        /// <summary>
        /// Ends this cell's open editor, storing the value unless cancel is true.
        /// </summary>
        bool EndEdit(bool cancel);

        void OnKeyDown(PositionKeyEventArgs e);
    }
}

namespace SourceGrid2.Cells.Virtual
{
    public abstract class CellVirtual : ICellVirtual
    {
        private DataModelBase m_DataModel;
        private GridVirtual m_Grid;

        protected CellVirtual()
        {
            VisualModel = VisualModels.Common.Default;
            TextAlignment = ContentAlignment.MiddleLeft;
            Behaviors = new List<BehaviorModelGroup>();
        }

        /// <summary>
        /// The grid given to BindToGrid.
        /// </summary>
        public GridVirtual Grid => m_Grid;

        public DataModelBase DataModel
        {
            get
            {
                return m_DataModel;
            }
            set
            {
                if (m_DataModel != null)
                {
                    m_DataModel.Changed -= DataModel_Changed;
                }
                m_DataModel = value;
                if (m_DataModel != null)
                {
                    m_DataModel.Changed += DataModel_Changed;
                }
                m_Grid?.Invalidate();
            }
        }

        /// <summary>
        /// Whether the data model lets the cell be edited; always false without a data model.
        /// </summary>
        public bool EnableEdit
        {
            get
            {
                return m_DataModel != null && m_DataModel.EnableEdit;
            }
            set
            {
                if (m_DataModel != null)
                {
                    m_DataModel.EnableEdit = value;
                }
            }
        }

        public VisualModels.Common VisualModel { get; set; }

        public ContentAlignment TextAlignment { get; set; }

        /// <summary>
        /// The text font; null for the visual model's or the grid's font.
        /// </summary>
        public Font Font { get; set; }

        public List<BehaviorModelGroup> Behaviors { get; }

        public virtual void BindToGrid(GridVirtual grid)
        {
            m_Grid = grid;
        }

        public abstract object GetValue(Position position);

        public abstract void SetValue(Position position, object value);

        public virtual string GetDisplayText(Position position)
        {
            object value = GetValue(position);
            if (m_DataModel != null)
            {
                return m_DataModel.ValueToString(value);
            }
            return value == null ? string.Empty : Convert.ToString(value);
        }

        public bool IsEditing(Position position)
        {
            return m_Grid != null && m_Grid.IsEditingCell(this, position);
        }

        public bool EndEdit(bool cancel)
        {
            return m_Grid != null && m_Grid.IsEditingCell(this, null) && m_Grid.EndEdit(cancel);
        }

        /// <summary>
        /// Called for a key pressed on the focused cell; passes it to the behaviours.
        /// </summary>
        public virtual void OnKeyDown(PositionKeyEventArgs e)
        {
            foreach (BehaviorModelGroup behavior in Behaviors.ToArray())
            {
                behavior.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Repaints the changed cell.
        /// </summary>
        protected virtual void OnValueChanged(PositionEventArgs e)
        {
            m_Grid?.InvalidateCell(e.Position);
        }

        private void DataModel_Changed(object sender, EventArgs e)
        {
            m_Grid?.Invalidate();
        }
    }

    /// <summary>
    /// A header cell of a column. A click asks GetSortStatus and, where sorting is enabled, calls
    /// SetSortMode with the other direction; the mode is drawn as an arrow.
    /// </summary>
    public abstract class ColumnHeader : CellVirtual
    {
        private GridSortMode m_SortMode = GridSortMode.None;

        protected ColumnHeader()
        {
            VisualModel = new VisualModels.Header();
            TextAlignment = ContentAlignment.MiddleCenter;
        }

        public virtual SortStatus GetSortStatus(Position position)
        {
            return new SortStatus(m_SortMode, true);
        }

        public virtual void SetSortMode(Position position, GridSortMode mode)
        {
            m_SortMode = mode;
            Grid?.InvalidateCell(position);
        }
    }
}

namespace SourceGrid2.Cells.Real
{
    /// <summary>
    /// A cell holding its own value, placed at one position of a Grid. Without a data model it
    /// cannot be edited.
    /// </summary>
    public class Cell : Virtual.CellVirtual
    {
        private object m_Value;
        private int m_ColumnSpan = 1;

        public Cell(object value)
        {
            m_Value = value;
        }

        public Cell(object value, Type type)
            : this(value, Utility.CreateDataModel(type))
        {
        }

        public Cell(object value, DataModelBase dataModel)
            : this(value)
        {
            DataModel = dataModel;
        }

        public object Value
        {
            get { return GetValue(GridPosition); }
            set { SetValue(GridPosition, value); }
        }

        public string DisplayText => GetDisplayText(GridPosition);

        /// <summary>
        /// How many columns the cell covers, starting at its own. The covered cells are not drawn
        /// and clicks on them go to this cell.
        /// </summary>
        public int ColumnSpan
        {
            get
            {
                return m_ColumnSpan;
            }
            set
            {
                m_ColumnSpan = Math.Max(1, value);
                Grid?.Invalidate();
            }
        }

        internal Position GridPosition { get; set; } = Position.Empty;

        public override object GetValue(Position position)
        {
            return m_Value;
        }

        public override void SetValue(Position position, object value)
        {
            m_Value = value;
            OnValueChanged(new PositionEventArgs(GridPosition, this));
        }
    }

    /// <summary>
    /// A caption cell with the header look.
    /// </summary>
    public class Header : Cell
    {
        public Header(object value, VisualModels.Header visualModel, RowHeader behavior)
            : base(value)
        {
            VisualModel = visualModel ?? new VisualModels.Header();
            TextAlignment = ContentAlignment.MiddleCenter;
            if (behavior != null)
            {
                Behaviors.Add(behavior);
            }
        }
    }

    /// <summary>
    /// A cell edited with a drop-down list of values.
    /// </summary>
    public class ComboBox : Cell
    {
        public ComboBox(object value, Type type, ICollection values, bool limitToList)
            : base(value, new EditorComboBox(type, values, limitToList))
        {
        }
    }
}
