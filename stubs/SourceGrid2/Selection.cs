// Stand-in for the SourceGrid2 grid library, written from its callers (Settings.cs, RelayBehaviour.cs).
// The set of selected cells of a grid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SourceGrid2.Selection
{
    /// <summary>
    /// The selected cells of a grid, kept as a set of positions (a spanning cell is kept at its own
    /// position). Unselectable cells are never added. SelectionChange is raised on every change.
    /// </summary>
    public class GridSelection
    {
        private readonly GridVirtual m_Grid;
        private readonly HashSet<Position> m_Cells = new HashSet<Position>();

        internal GridSelection(GridVirtual grid)
        {
            m_Grid = grid;
            EnableMultiSelection = true;
            SelectionMode = GridSelectionMode.Cell;
        }

        public event SelectionChangeEventHandler SelectionChange;

        /// <summary>
        /// False limits mouse and keyboard selection to one cell (or one row or column).
        /// </summary>
        public bool EnableMultiSelection { get; set; }

        public GridSelectionMode SelectionMode { get; set; }

        /// <summary>
        /// The rows holding any selected cell, top to bottom.
        /// </summary>
        public RowInfo[] SelectedRows
        {
            get { return m_Cells.Select(p => p.Row).Distinct().OrderBy(r => r).Select(r => m_Grid.Rows[r]).ToArray(); }
        }

        /// <summary>
        /// The smallest range holding every selected cell; all -1 when nothing is selected.
        /// </summary>
        public Range GetRange()
        {
            if (m_Cells.Count == 0)
            {
                return Range.Empty;
            }
            return new Range(
                new Position(m_Cells.Min(p => p.Row), m_Cells.Min(p => p.Column)),
                new Position(m_Cells.Max(p => p.Row), m_Cells.Max(p => p.Column)));
        }

        public void Clear()
        {
            m_Cells.Clear();
            OnSelectionChange(Range.Empty);
        }

        internal bool Contains(Position position)
        {
            return m_Cells.Contains(position);
        }

        internal bool IsRowSelected(int row)
        {
            return m_Cells.Any(p => p.Row == row);
        }

        /// <summary>
        /// Adds every selectable cell of the row, or removes the row's cells.
        /// </summary>
        internal void SelectRow(int row, bool select)
        {
            if (select)
            {
                AddRange(new Range(new Position(row, 0), new Position(row, m_Grid.ColumnsCount - 1)));
            }
            else
            {
                m_Cells.RemoveWhere(p => p.Row == row);
            }
            OnSelectionChange(new Range(new Position(row, 0), new Position(row, m_Grid.ColumnsCount - 1)));
        }

        /// <summary>
        /// Selects the cells from anchor to current, widened to whole rows or columns by
        /// SelectionMode; keeps the earlier selection only when add is true.
        /// </summary>
        internal void SelectRange(Position anchor, Position current, bool add)
        {
            if (!EnableMultiSelection)
            {
                anchor = current;
                add = false;
            }
            Range range = new Range(anchor, current);
            if (SelectionMode == GridSelectionMode.Row)
            {
                range = new Range(new Position(range.Start.Row, 0), new Position(range.End.Row, m_Grid.ColumnsCount - 1));
            }
            else if (SelectionMode == GridSelectionMode.Column)
            {
                range = new Range(new Position(0, range.Start.Column), new Position(m_Grid.RowsCount - 1, range.End.Column));
            }
            if (!add)
            {
                m_Cells.Clear();
            }
            AddRange(range);
            OnSelectionChange(range);
        }

        /// <summary>
        /// Drops the cells outside a grid resized to rows x columns.
        /// </summary>
        internal void Trim(int rows, int columns)
        {
            if (m_Cells.RemoveWhere(p => p.Row >= rows || p.Column >= columns) > 0)
            {
                OnSelectionChange(Range.Empty);
            }
        }

        private void AddRange(Range range)
        {
            for (int row = Math.Max(0, range.Start.Row); row <= range.End.Row; row++)
            {
                for (int column = Math.Max(0, range.Start.Column); column <= range.End.Column; column++)
                {
                    Position origin = m_Grid.GetOrigin(new Position(row, column));
                    if (m_Grid.IsSelectable(origin))
                    {
                        m_Cells.Add(origin);
                    }
                }
            }
        }

        private void OnSelectionChange(Range range)
        {
            m_Grid.Invalidate();
            SelectionChange?.Invoke(this, new SelectionChangeEventArgs(range));
        }
    }
}
