/*
 * Behaviour models for SourceGrid2 grids on the Settings form, each holding that form to reach its
 * grids, messages, dirty flag and exception handler. RelayBehaviour and DeviceBehaviour save a
 * cell's display text when an edit starts and compare it with the new text when the edit ends,
 * marking the form dirty on a change. RelayBehaviour rejects bad relay names by putting the saved
 * text back, while DeviceBehaviour enables or locks the time cells in rows 4 and 6 from the
 * choices in rows 3 and 5. ControlInputBehaviour and FunctionKeyBehaviour pass double clicks to
 * the form as zero-based data rows.
 */
using System;
using System.Windows.Forms;
using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Selection;
using SourceGrid2.Cells.Real;

namespace TORNEVAN
{
    /// <summary>
    /// Checks edits in the relay grid, so it must be attached to the grid that Settings.RelayGrid
    /// returns.
    /// </summary>
    public class RelayBehaviour : SourceGrid2.BehaviorModels.BehaviorModelGroup
    {
        /// <summary>
        /// Text of the cell when its edit started; OnEditEnded needs it set by the OnEditStarting
        /// call for the same cell, both to restore rejected input and to detect a change.
        /// </summary>
        string _prevValue;
        Settings _settingsRef = null;

        public RelayBehaviour(Settings formRef)
        {
            _settingsRef = formRef;
        }

        /// <summary>
        /// The base handler runs first, then the current text is saved; column 0 is neither saved
        /// here nor checked in OnEditEnded.
        /// </summary>
        public override void OnEditStarting(PositionCancelEventArgs e)
        {
            try
            {
                base.OnEditStarting(e);
                int irow = e.Position.Row;
                int iCol = e.Position.Column;
                SourceGrid2.Grid gridTemp = _settingsRef.RelayGrid;
                if (iCol == 0)
                {
                    return;
                }
                // DisplayText is saved rather than Value so that the check at edit end compares
                // text with text.
                _prevValue = gridTemp[irow, iCol].DisplayText;
            }
            catch (Exception exp)
            {
                _settingsRef.HandleException(exp);
            }
        }

        public override void OnEditEnded(PositionCancelEventArgs e)
        {
            try
            {
                base.OnEditEnded(e);
                int iRow = e.Position.Row;
                int iCol = e.Position.Column;
                SourceGrid2.Grid gridTemp = _settingsRef.RelayGrid;
                if (iCol == 0)
                {
                    return;
                }
                // The checks below run in order and the first failure wins: empty, then
                // characters, then length.
                string sCurrValue = gridTemp[iRow, iCol].DisplayText;
                // An empty name shows a warning and restores the saved text; the return skips the
                // dirty check.
                if (sCurrValue == null || sCurrValue.Equals(string.Empty))
                {
                    MessageBox.Show(AppUtil.GetMessage("ID_ENTER_RELAYNAME"), AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    sCurrValue = _prevValue;
                    gridTemp[iRow, iCol].Value = sCurrValue;
                    return;
                }
                // Text that fails AppUtil.ASCIIHWKatakana shows an error and is restored in the
                // same way.
                if (!AppUtil.ASCIIHWKatakana(sCurrValue))
                {
                    MessageBox.Show(AppUtil.GetMessage("ID_RELAYNAME_ONLY_ENG_HWK"), AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    sCurrValue = _prevValue;
                    gridTemp[iRow, iCol].Value = sCurrValue;
                    return;
                }
                // A name longer than 8 characters is restored without returning, e.g. "ABCDEFGHI"
                // becomes the saved text again, so the dirty check below finds no change.
                if (sCurrValue.Length > 8)
                {
                    MessageBox.Show(AppUtil.GetMessage("ID_RELAY_8CHAR"), AppUtil.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    sCurrValue = _prevValue;
                    gridTemp[iRow, iCol].Value = sCurrValue;
                }
                // Only a real change sets the dirty flag; typing "R1" over "R1" leaves the form
                // clean.
                if (!_prevValue.Equals(sCurrValue))
                {
                    _settingsRef.SetDirty(true);
                }
            }
            catch (Exception exp)
            {
                _settingsRef.HandleException(exp);
            }
        }
    }

    /// <summary>
    /// Handles edits in Settings.DeviceGrid, where rows 3 and 5 hold a choice and rows 4 and 6 hold
    /// the time values that depend on it.
    /// </summary>
    public class DeviceBehaviour : SourceGrid2.BehaviorModels.BehaviorModelGroup
    {
        string _prevValue;
        Settings _settingsRef = null;

        public DeviceBehaviour(Settings formRef)
        {
            _settingsRef = formRef;
        }

        public override void OnEditStarting(PositionCancelEventArgs e)
        {
            try
            {
                base.OnEditStarting(e);
                int iRow = e.Position.Row;
                int iCol = e.Position.Column;
                SourceGrid2.Grid gridTemp = _settingsRef.DeviceGrid;
                if (iCol == 0)
                {
                    return;
                }
                _prevValue = gridTemp[iRow, iCol].DisplayText;
            }
            catch (Exception exp)
            {
                _settingsRef.HandleException(exp);
            }
        }

        public override void OnEditEnded(PositionCancelEventArgs e)
        {
            try
            {
                base.OnEditEnded(e);
                int iRow = e.Position.Row;
                int iCol = e.Position.Column;
                SourceGrid2.Grid gridTemp = _settingsRef.DeviceGrid;
                if (iCol == 0)
                {
                    return;
                }

                // This text is compared below with the localized ID_STG_SYNC message, so the check
                // follows whatever text that message holds.
                string sCurrValue = gridTemp[iRow, iCol].DisplayText;

                // if HW sync is selected then enable the time synce min and sec fields, else disable the fields and init
                // the values till minimum value.
                if (iRow == 3 && sCurrValue.Equals(AppUtil.GetMessage("ID_STG_SYNC")))
                {
                    _settingsRef.DeviceGrid[4, 1].DataModel.EnableEdit = true;
                    string sTemp = gridTemp[4, 1].DisplayText;
                    // The compare is on text, so the column-1 text must match SyncOPTimeMinMax
                    // exactly; at that value the column-3 cell is set to SyncOPTimeSecMin and
                    // locked.
                    if (!sTemp.Equals(_settingsRef.SyncOPTimeMinMax))
                    {
                        _settingsRef.DeviceGrid[4, 3].DataModel.EnableEdit = true;
                    }
                    else
                    {
                        gridTemp[4, 3].Value = _settingsRef.SyncOPTimeSecMin;
                        _settingsRef.DeviceGrid[4, 3].DataModel.EnableEdit = false;
                    }
                }
                else if (iRow == 3 && !sCurrValue.Equals(AppUtil.GetMessage("ID_STG_SYNC")))
                {
                    // Any other choice in row 3 resets both row-4 cells to their minimum values
                    // and locks them, so hidden values do not stay in place.
                    _settingsRef.DeviceGrid[4, 1].Value = _settingsRef.SyncOPTimeMinMin;
                    _settingsRef.DeviceGrid[4,3].Value = _settingsRef.SyncOPTimeSecMin;
                    _settingsRef.DeviceGrid[4, 1].DataModel.EnableEdit = false;
                    _settingsRef.DeviceGrid[4, 3].DataModel.EnableEdit = false;
                }


                // if FW sync is selected then enable the time synce min and sec fields, else disable the fields and init
                // the values till minimum value.
                if (iRow == 5 && sCurrValue.Equals(AppUtil.GetMessage("ID_STG_SYNC")))
                {
                    // Same rule as rows 3 and 4, applied to row 5 and the cells in row 6.
                    _settingsRef.DeviceGrid[6, 1].DataModel.EnableEdit = true;
                    string sTemp = gridTemp[6, 1].DisplayText;
                    if (!sTemp.Equals(_settingsRef.SyncOPTimeMinMax))
                    {
                        _settingsRef.DeviceGrid[6, 3].DataModel.EnableEdit = true;
                    }
                    else
                    {
                        gridTemp[6, 3].Value = _settingsRef.SyncOPTimeSecMin;
                        _settingsRef.DeviceGrid[6, 3].DataModel.EnableEdit = false;
                    }
                }
                else if (iRow == 5 && !sCurrValue.Equals(AppUtil.GetMessage("ID_STG_SYNC")))
                {
                    // Any other choice in row 5 resets and locks both row-6 cells.
                    _settingsRef.DeviceGrid[6, 1].Value = _settingsRef.SyncOPTimeMinMin;
                    _settingsRef.DeviceGrid[6, 3].Value = _settingsRef.SyncOPTimeSecMin;
                    _settingsRef.DeviceGrid[6, 1].DataModel.EnableEdit = false;
                    _settingsRef.DeviceGrid[6, 3].DataModel.EnableEdit = false;
                }


                // Editing the row-4 column-1 cell directly applies the same lock rule to column 3,
                // so reaching SyncOPTimeMinMax always forces and locks the column-3 value.
                if (iRow == 4 && iCol == 1)
                {
                    if (sCurrValue.Equals(_settingsRef.SyncOPTimeMinMax))
                    {
                        gridTemp[iRow, 3].Value = _settingsRef.SyncOPTimeSecMin;
                        gridTemp[iRow, 3].DataModel.EnableEdit = false;
                    }
                    else
                    {
                        gridTemp[iRow, 3].DataModel.EnableEdit = true;
                    }
                }

                // The same rule applies to the row-6 column-1 cell.
                if (iRow == 6 && iCol == 1)
                {
                    if (sCurrValue.Equals(_settingsRef.SyncOPTimeMinMax))
                    {
                        gridTemp[iRow, 3].Value = _settingsRef.SyncOPTimeSecMin;
                        gridTemp[iRow, 3].DataModel.EnableEdit = false;
                    }
                    else
                    {
                        gridTemp[iRow, 3].DataModel.EnableEdit = true;
                    }
                }
                // Only the edited cell is compared, so the values reset in rows 4 and 6 above do
                // not set the dirty flag on their own.
                if (!_prevValue.Equals(sCurrValue))
                {
                    _settingsRef.SetDirty(true);
                }
            }
            catch (Exception exp)
            {
                _settingsRef.HandleException(exp);
            }
        }

    }
    /// <summary>
    /// Opens the form's control-input editor for the row that was double-clicked.
    /// </summary>
    public class ControlInputBehaviour : SourceGrid2.BehaviorModels.BehaviorModelGroup
    {
        Settings _settingsRef = null;

        public ControlInputBehaviour(Settings formRef)
        {
            _settingsRef = formRef;
        }

        public override void OnDoubleClick(PositionEventArgs e)
        {
            try
            {
                // Spawn the Modele Form for Critereon
                base.OnDoubleClick(e);
                // Grid rows include the fixed header rows, so FixedRows is subtracted to get a
                // data index; with FixedRows 1, grid row 3 becomes index 2.
                _settingsRef.SpawnCtrlIPStartNoEdit(e.Position.Row - _settingsRef.FixedRows);
            }
            catch (Exception exp)
            {
                _settingsRef.HandleException(exp);
            }
        }
    }
    /// <summary>
    /// Opens the form's function-key editor for the row that was double-clicked.
    /// </summary>
    public class FunctionKeyBehaviour : SourceGrid2.BehaviorModels.BehaviorModelGroup
    {
        Settings _settingsRef = null;

        public FunctionKeyBehaviour(Settings formRef)
        {
            _settingsRef = formRef;
        }

        public override void OnDoubleClick(PositionEventArgs e)
        {
            try
            {
                // Spawn the Modele Form 
                base.OnDoubleClick(e);
                // The row is converted to a data index in the same way as in
                // ControlInputBehaviour.
                _settingsRef.SpawnFunKeyStartNoEdit(e.Position.Row - _settingsRef.FixedRows);
            }
            catch (Exception exp)
            {
                _settingsRef.HandleException(exp);
            }
        }
    }
}
