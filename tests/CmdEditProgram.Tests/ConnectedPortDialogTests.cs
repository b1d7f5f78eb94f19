/*
 * Opens the serial-port choice dialog for a unit. The Ui hook picks a list index and presses a
 * button, and the test checks the port number the dialog returns: index n gives port n, while
 * index 0 or Cancel gives 0.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CmdEditProgram.Tests
{
    public class ConnectedPortDialogTests
    {
        private static int Answer(UnitData unitData, int index, string button)
        {
            using (new Ui(f =>
            {
                var ports = Ui.Find<ComboBox>(f).First(c => c.Name == "cmbPort");
                // The list holds one entry more than the unit has serial ports; entry 0 is the
                // no-port choice, so index n maps to port n.
                Assert.Equal(unitData.UnitRSCommunication.Length + 1, ports.Items.Count);
                ports.SelectedIndex = index;
                return Ui.ClickButton(f, button);
            }))
            {
                // Runs while the Ui hook is installed and returns the chosen port number.
                return SelectConnectingSerialConnecterForm.ShowDialogResult(unitData);
            }
        }

        [Fact]
        public void ChosenPortIsReturnedAsItsNumberAndNoneOrCancelAsZero()
        {
            var unitData = new UnitData(new ProductMSD6208());
            Assert.True(unitData.UnitRSCommunication.Length >= 2);

            Assert.Equal(2, Answer(unitData, 2, "OK"));
            Assert.Equal(0, Answer(unitData, 0, "OK"));
            Assert.Equal(0, Answer(unitData, 2, "Cancel"));
        }
    }
}
