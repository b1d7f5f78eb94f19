/*
 * Drives the command-link dialog through DialogSteps. Each test shows the dialog for one
 * CommandLink, or for a toggle pair of links, moves the current row in the grids, clicks the
 * dialog's buttons, answers any message boxes that follow, and then checks the LinkData, Toggle
 * and port flags written back to the model objects. Run fails a test unless every listed step was
 * used, so the number of message boxes after OK is part of what is checked. In the command grid,
 * row r stands for command r + 1: row 4 adds 5, and row 3 adds 4.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CmdEditProgram.Tests.DialogSteps;

namespace CmdEditProgram.Tests
{
    /// <summary>The command-link dialog frmCmdLinkBRIVIRIOCmdEdit, driven through its grids and buttons.</summary>
    public class CommandLinkDialogTests
    {
        /// <summary>Points at a row as a click does: the row becomes the current one.</summary>
        private static void Point(DataGridView grid, int row)
        {
            // The dialog's buttons act on the current row, so setting CurrentCell is enough to
            // choose which step they affect.
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        private static int[] Selected(DataGridView grid)
        {
            // Returns the indexes of the rows the grid now has selected.
            return grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToArray();
        }

        [Fact]
        public void StepsDeletedAddedAndMovedAreSavedOnOK()
        {
            var data = new UnitData(new Product_MSD_5404());
            CommandLink link = data.UnitCommandLink[0];
            link.LinkData = new List<int> { 1, 2, 3 };
            int[] selectedAfterDelete = null;

            // OK is expected to open two message boxes in a row, each answered with OK.
            Run(() => frmCmdLinkBRIVIRIOCmdEdit.ShowDialogResult(data.UnitProduct, link, data.UnitExternalCommand),
                On<frmCmdLinkBRIVIRIOCmdEdit>(f =>
                {
                    // Trace: {1,2,3}, delete row 2 gives {1,2}, delete again gives {1}, add
                    // command 5 at row 0 gives {5,1}, and moving row 0 down gives {1,5}.
                    Point(f.grdLink, 2);
                    f.btnDel.PerformClick();
                    selectedAfterDelete = Selected(f.grdLink);
                    f.btnDel.PerformClick();
                    Point(f.grdCmd, 4);
                    Point(f.grdLink, 0);
                    f.btnAdd.PerformClick();
                    Point(f.grdLink, 0);
                    f.btnDown.PerformClick();
                }, "OK"), Message("OK"), Message("OK"));

            // After the last row is deleted, the selection moves to the row that is now last,
            // index 1.
            Assert.Equal(new[] { 1 }, selectedAfterDelete);
            Assert.Equal(new List<int> { 1, 5 }, link.LinkData);
        }

        [Fact]
        public void AStepMovedAloneIsSavedOnOKAndGoesUpOnePlaceAClick()
        {
            var data = new UnitData(new Product_MSD_5404());
            CommandLink link = data.UnitCommandLink[0];
            link.LinkData = new List<int> { 1, 2, 3 };

            Run(() => frmCmdLinkBRIVIRIOCmdEdit.ShowDialogResult(data.UnitProduct, link, data.UnitExternalCommand),
                On<frmCmdLinkBRIVIRIOCmdEdit>(f =>
                {
                    // The selection follows the moved step, so two Up clicks take 3 from the end
                    // to the front: {1,3,2}, then {3,1,2}.
                    Point(f.grdLink, 2);
                    f.btnUp.PerformClick();
                    f.btnUp.PerformClick();
                }, "OK"), Message("OK"), Message("OK"));

            Assert.Equal(new List<int> { 3, 1, 2 }, link.LinkData);
        }

        [Fact]
        public void AfterAModelChangeASendCommandKeepsOnlyThatModelsPortsAndTheDialogOpens()
        {
            var old = new UnitData(new Product_MSD_5404());
            BitPort oldPorts = old.UnitExternalCommand[0].ControlCommunicationCommand.BitPort;
            oldPorts.SetUsed(PortType.RS1, true);
            oldPorts.SetUsed(PortType.RS2, true);
            // The new model has RS1 only, so RS2 from the old data has no port on it.
            var data = new UnitData(new ProductMSDV41U());   // RS1 only
            data.TakeOver(old);
            string portColumn = null;
            // The flag starts true, so the false check proves the dialog's return value was really
            // assigned.
            bool updated = true;

            Run(() => updated = frmCmdLinkBRIVIRIOCmdEdit.ShowDialogResult(data.UnitProduct, data.UnitCommandLink[0], data.UnitExternalCommand),
                On<frmCmdLinkBRIVIRIOCmdEdit>(f => portColumn = (string)f.grdCmd.Rows[0].Cells[2].Value, "Cancel"));

            Assert.False(updated);

            // RS2 is cleared even though the dialog is cancelled, so the pruning does not wait for
            // OK.
            Assert.True(data.UnitExternalCommand[0].ControlCommunicationCommand.BitPort.GetUsed(PortType.RS1));
            Assert.False(data.UnitExternalCommand[0].ControlCommunicationCommand.BitPort.GetUsed(PortType.RS2));
            Assert.Equal("RS1", portColumn);
        }

        [Fact]
        public void TogglePairKeepsBothPlanesAndTheToggleOnApply()
        {
            var data = new UnitData(new Product_MSD_5404());
            CommandLink planeA = data.UnitCommandLink[0], planeB = data.UnitCommandLink[1];
            // Toggle starts at 0, so the 1 asserted later can only come from the checkbox.
            planeA.Toggle = 0;
            planeA.LinkData = new List<int> { 2 };
            planeB.LinkData = new List<int>();

            // Apply leaves the dialog open, so the same form is offered again and the second step
            // cancels it; the values are saved by Apply alone.
            Run(() => frmCmdLinkBRIVIRIOCmdEdit.ShowDialogResult(data.UnitProduct, planeA, planeB, data.UnitExternalCommand),
                On<frmCmdLinkBRIVIRIOCmdEdit>(f =>
                {
                    f.chkToggle.Checked = true;
                    // Tab 1 is plane B, so the add goes into grdLinkB and leaves plane A's {2}
                    // untouched.
                    f.TabLinkedCommand.SelectedIndex = 1;
                    Point(f.grdCmd, 3);
                    Point(f.grdLinkB, 0);
                    f.btnAdd.PerformClick();
                }, "Apply"),
                On<frmCmdLinkBRIVIRIOCmdEdit>(f => { }, "Cancel"));

            Assert.Equal(1, planeA.Toggle);
            Assert.Equal(new List<int> { 2 }, planeA.LinkData);
            Assert.Equal(new List<int> { 4 }, planeB.LinkData);
        }
    }
}
