// Stand-in for the SourceGrid2 grid library, written from its callers (Settings.cs, RelayBehaviour.cs).
// A grid that stores a real cell at each position.
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;

namespace SourceGrid2
{
    public class Grid : GridVirtual
    {
        private Cell[,] m_Cells = new Cell[0, 0];

        /// <summary>
        /// Kept for the designer; the stand-in grid never sorts its rows itself.
        /// </summary>
        public bool CustomSort { get; set; }

        /// <summary>
        /// The cell placed at the position (null for an empty or spanned-over position).
        /// </summary>
        public Cell this[int row, int column]
        {
            get
            {
                return m_Cells[row, column];
            }
            set
            {
                Cell old = m_Cells[row, column];
                if (old == value)
                {
                    return;
                }
                if (old != null)
                {
                    old.EndEdit(true);
                    old.BindToGrid(null);
                    old.GridPosition = Position.Empty;
                }
                m_Cells[row, column] = value;
                if (value != null)
                {
                    value.GridPosition = new Position(row, column);
                    value.BindToGrid(this);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// The cell at the position, or the cell whose ColumnSpan covers it.
        /// </summary>
        public override ICellVirtual GetCell(int row, int column)
        {
            if (row < 0 || column < 0 || row >= RowsCount || column >= ColumnsCount)
            {
                return null;
            }
            for (int left = column; left >= 0; left--)
            {
                Cell cell = m_Cells[row, left];
                if (cell != null)
                {
                    return left + cell.ColumnSpan > column ? cell : null;
                }
            }
            return null;
        }

        public override void Redim(int rows, int columns)
        {
            Cell[,] cells = new Cell[rows, columns];
            for (int row = 0; row < System.Math.Min(rows, m_Cells.GetLength(0)); row++)
            {
                for (int column = 0; column < System.Math.Min(columns, m_Cells.GetLength(1)); column++)
                {
                    cells[row, column] = m_Cells[row, column];
                }
            }
            m_Cells = cells;
            base.Redim(rows, columns);
        }

        internal override Position GetOrigin(Position position)
        {
            Cell cell = GetCell(position.Row, position.Column) as Cell;
            return cell == null ? position : cell.GridPosition;
        }

        internal override int GetSpan(Position origin)
        {
            Cell cell = GetCell(origin.Row, origin.Column) as Cell;
            return cell == null ? 1 : cell.ColumnSpan;
        }
    }
}
