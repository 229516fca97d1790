// Stand-in for the SourceGrid2 grid library, written from its callers (Settings.cs, RelayBehaviour.cs).
// Shared value types, event arguments, enums and the Utility helper.
using System;
using System.Windows.Forms;
using SourceGrid2.Cells;

namespace SourceGrid2
{
    /// <summary>
    /// A cell address. Row and Column are -1 for "no cell".
    /// </summary>
    public struct Position
    {
        internal static readonly Position Empty = new Position(-1, -1);

        public Position(int row, int column)
        {
            Row = row;
            Column = column;
        }

        public int Row { get; }

        public int Column { get; }

        internal bool IsEmpty => Row < 0 || Column < 0;

        public static bool operator ==(Position a, Position b) => a.Row == b.Row && a.Column == b.Column;

        public static bool operator !=(Position a, Position b) => !(a == b);

        public override bool Equals(object obj) => obj is Position && this == (Position)obj;

        public override int GetHashCode() => (Row * 397) ^ Column;

        public override string ToString() => "(" + Row + ", " + Column + ")";
    }

    /// <summary>
    /// A rectangle of cells from Start (top-left) to End (bottom-right). An empty range has -1 in
    /// every coordinate.
    /// </summary>
    public struct Range
    {
        internal static readonly Range Empty = new Range(Position.Empty, Position.Empty);

        public Range(Position a, Position b)
        {
            if (a.IsEmpty || b.IsEmpty)
            {
                Start = Position.Empty;
                End = Position.Empty;
            }
            else
            {
                Start = new Position(Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column));
                End = new Position(Math.Max(a.Row, b.Row), Math.Max(a.Column, b.Column));
            }
        }

        public Position Start { get; }

        public Position End { get; }

        internal bool IsEmpty => Start.IsEmpty;

        public override string ToString() => Start + "-" + End;
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position, ICellVirtual cell)
        {
            Position = position;
            Cell = cell;
        }

        public Position Position { get; }

        /// <summary>
        /// The cell at Position. GettingCell handlers of a GridVirtual set it.
        /// </summary>
        public ICellVirtual Cell { get; set; }
    }

    public delegate void PositionEventHandler(object sender, PositionEventArgs e);

    public class PositionCancelEventArgs : PositionEventArgs
    {
        public PositionCancelEventArgs(Position position, ICellVirtual cell)
            : base(position, cell)
        {
        }

        /// <summary>
        /// Set by OnEditStarting to keep the editor from opening.
        /// </summary>
        public bool Cancel { get; set; }
    }

    public class PositionKeyEventArgs : PositionEventArgs
    {
        public PositionKeyEventArgs(Position position, ICellVirtual cell, KeyEventArgs keyEventArgs)
            : base(position, cell)
        {
            KeyEventArgs = keyEventArgs;
        }

        public KeyEventArgs KeyEventArgs { get; }
    }

    public class SelectionChangeEventArgs : EventArgs
    {
        public SelectionChangeEventArgs(Range range)
        {
            Range = range;
        }

        /// <summary>
        /// The cells added or removed; empty when the selection was cleared.
        /// </summary>
        public Range Range { get; }
    }

    public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);

    public struct SortStatus
    {
        public SortStatus(GridSortMode mode, bool enableSort)
        {
            Mode = mode;
            EnableSort = enableSort;
        }

        public GridSortMode Mode { get; }

        public bool EnableSort { get; }
    }

    public enum GridSortMode
    {
        None,
        Ascending,
        Descending
    }

    [Flags]
    public enum CellResizeMode
    {
        None = 0,
        Width = 1,
        Height = 2,
        Both = Width | Height
    }

    /// <summary>
    /// What a click selects: the cell, its whole row or its whole column.
    /// </summary>
    public enum GridSelectionMode
    {
        Cell,
        Row,
        Column
    }

    /// <summary>
    /// What opens a cell's editor. Focus and SingleClick both open it when the cell is clicked;
    /// AnyKey opens it when a character is typed on the focused cell.
    /// </summary>
    [Flags]
    public enum EditableMode
    {
        None = 0,
        Focus = 1,
        SingleClick = 2,
        DoubleClick = 4,
        AnyKey = 8,
        Default = DoubleClick | AnyKey
    }

    /// <summary>
    /// Whether AutoSizeView may size a column and StretchColumnsToFitWidth may widen it.
    /// </summary>
    [Flags]
    public enum AutoSizeMode
    {
        None = 0,
        EnableAutoSize = 1,
        EnableStretch = 2,
        Default = EnableAutoSize | EnableStretch
    }

    /// <summary>
    /// The grid's own right-click menu, used only when no ContextMenu is set.
    /// </summary>
    [Flags]
    public enum ContextMenuStyle
    {
        None = 0,
        AutoSize = 1
    }

    /// <summary>
    /// What happens to the focused cell or the selection when the grid loses focus.
    /// </summary>
    public enum FocusStyle
    {
        None,
        RemoveFocusCellOnLeave,
        RemoveSelectionOnLeave
    }

    /// <summary>
    /// Keys the grid handles itself: arrows move the focus, Enter and F2 open the editor.
    /// </summary>
    [Flags]
    public enum GridSpecialKeys
    {
        None = 0,
        Arrows = 1,
        Enter = 2,
        Default = Arrows | Enter
    }

    public static class Utility
    {
        /// <summary>
        /// A data model editing values of the given type in a text box.
        /// </summary>
        public static DataModels.DataModelBase CreateDataModel(Type type)
        {
            return new DataModels.EditorTextBox(type);
        }
    }
}
