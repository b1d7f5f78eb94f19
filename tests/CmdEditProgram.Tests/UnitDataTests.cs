/*
 * Tests that changing a unit's product keeps the old settings that still fit. Each change builds
 * fresh UnitData for the target product and calls TakeOver with the old data. The tests check
 * commands, memos, links, display power links, tally ports and LAN and serial settings. They also
 * check that link lists are never shared between objects.
 */
using System.Linq;
using CmdEditProgram.Properties;
using Xunit;

namespace CmdEditProgram.Tests
{
    /// <summary>Product change with the data carried over, as MainBRIVIRIOCmdEdit.ChangeProductUnitData does it: new UnitData(product).TakeOver(old).</summary>
    public class UnitDataTests
    {
        /// <summary>
        /// The order matters: the new product's defaults are built first, and then TakeOver
        /// overwrites them with whatever carries over. The old object is left as it was, as the
        /// last test asserts.
        /// </summary>
        private static UnitData ChangeProduct(UnitData old, Product product)
        {
            var changed = new UnitData(product);
            changed.TakeOver(old);
            return changed;
        }

        private static CommandLink Link(UnitData data, ExecutionConditionInfo condition)
        {
            // Single throws unless exactly one link has this condition, so each lookup also
            // asserts that the condition exists once in the product's link table.
            return data.UnitCommandLink.Single(s => s.ExecutionConditionInfo.Equals(condition));
        }

        [Fact]
        public void ProductChangeKeepsCommandsLinksAndSettingsThatFitTheNewProduct()
        {
            var old = new UnitData(new Product_MSD_5404());
            old.UnitExternalCommand[0].PortNumber = 1;      // RS1
            Assert.True(old.UnitExternalCommand[0].Memo.TrySetValue("PWR ON"));
            Assert.True(old.UnitReplyCommand[0].Memo.TrySetValue("ACK"));
            Link(old, ExecutionConditionInfoFactory.GetTypeCommand("APlaneA")).LinkData.Add(1);
            Link(old, ExecutionConditionInfoFactory.GetTypeVideoChannel(1, 1)).LinkData.Add(3);
            Link(old, ExecutionConditionInfoFactory.GetTypeVideoChannel(1, 9)).LinkData.Add(2);   // MSD-6208 has 8 inputs
            Assert.True(old.UnitLANCommunication[0].IpAddress.TrySetValue(new[] { 10, 1, 2, 3 }));
            Assert.True(old.UnitRSCommunication[0].Mode.TrySetValue(1));

            var changed = ChangeProduct(old, new ProductMSD6208());

            Assert.Equal("MSD-6208", changed.Name);
            Assert.Equal("PWR ON", changed.UnitExternalCommand[0].Memo.Value);
            Assert.Equal(1, changed.UnitExternalCommand[0].PortNumber);
            Assert.Equal("ACK", changed.UnitReplyCommand[0].Memo.Value);
            Assert.Equal(new[] { 1 }, Link(changed, ExecutionConditionInfoFactory.GetTypeCommand("APlaneA")).LinkData);
            Assert.Equal(new[] { 3 }, Link(changed, ExecutionConditionInfoFactory.GetTypeVideoChannel(1, 1)).LinkData);
            Assert.DoesNotContain(changed.UnitCommandLink, s => s.LinkData.Contains(2));
            // IpAddress.ToString joins the four octets with commas and no spaces.
            Assert.Equal("10,1,2,3", changed.UnitLANCommunication[0].IpAddress.ToString());
            Assert.Equal(1, changed.UnitRSCommunication[0].Mode.Value);
        }

        private static CommandLink Named(UnitData data, string name)
        {
            // Links are matched by their display name, which is built from resource strings. Any
            // change to those strings changes which link is found.
            return data.UnitCommandLink.Single(s => s.Name == name);
        }

        [Fact]
        public void DisplayPowerLinksAreCarriedToTheSameDisplayAndState()
        {
            // Both suffixes begin with a space. MSD-5401 numbers its display ("1"), while ICP-9401
            // names a single unnumbered display. The test expects both to land on display 1 of
            // MSD-5404 with the same on or off state.
            string on = " " + Resources.STR_POWER + " " + Resources.STR_ON, off = " " + Resources.STR_POWER + " " + Resources.STR_OFF;
            var msd5401 = new UnitData(new Product_MSD_5401());
            Named(msd5401, Resources.STR_DISPLAY + "1" + off).LinkData.Add(4);
            var icp9401 = new UnitData(new Product_ICP_9401());
            Named(icp9401, Resources.STR_DISPLAY + on).LinkData.Add(5);
            Named(icp9401, Resources.STR_DISPLAY + off).LinkData.Add(6);

            UnitData from5401 = ChangeProduct(msd5401, new Product_MSD_5404()), from9401 = ChangeProduct(icp9401, new Product_MSD_5404());

            Assert.Equal(new[] { 4 }, Named(from5401, Resources.STR_DISPLAY + "1" + off).LinkData);
            Assert.Equal(new[] { 5 }, Named(from9401, Resources.STR_DISPLAY + "1" + on).LinkData);
            Assert.Equal(new[] { 6 }, Named(from9401, Resources.STR_DISPLAY + "1" + off).LinkData);
        }

        [Fact]
        public void TallyOrCecCommandBecomesAPortCommandOnAProductWithoutThatOutput()
        {
            var old = new UnitData(new Product_MSD_5404());
            var tally = old.UnitExternalCommand[0];
            // Setting the port to the tally output's specified port number turns this into a tally
            // command.
            tally.PortNumber = tally.ControlTallyOutput.SpecifiedPortNumber;
            Assert.True(tally.Memo.TrySetValue("TALLY"));

            var changed = ChangeProduct(old, new Product_MSD_501());   // no tally output

            Assert.Equal("TALLY", changed.UnitExternalCommand[0].Memo.Value);
            // The target has no tally output, so the command keeps its memo and falls back to a
            // normal port command.
            Assert.Equal(PortMode.Normal, changed.UnitExternalCommand[0].PortMode);
        }

        [Fact]
        public void SerialSettingIsCarriedToTheSamePortAndItsUnsupportedBaudRateReplacedThere()
        {
            var old = new UnitData(new ProductMSDV61U());          // RS1, OUT1B_RS, IN6_RS
            Assert.Equal(PortType.OUT1B_RS, old.UnitRSCommunication[1].PortType);
            // In the old product, OUT1B_RS is at index 1. In MSD701AMP it is at index 2, so
            // settings are expected to follow the port type, not the list position.
            old.UnitRSCommunication[1].Format.BaudRate = BaudRate.Bps_14400;

            var changed = ChangeProduct(old, new ProductMSD701AMP()); // RS1, RS2, OUT1B_RS, OUT2B_RS

            var fresh = new UnitData(new ProductMSD701AMP());
            Assert.Equal(PortType.OUT1B_RS, changed.UnitRSCommunication[2].PortType);
            // The target does not support 14400, so the setting on OUT1B_RS is expected to carry
            // over with its baud rate replaced by 38400.
            Assert.Equal(BaudRate.Bps_38400, changed.UnitRSCommunication[2].Format.BaudRate);
            // RS2 had no source port in the old product, so it keeps the target's default.
            Assert.Equal(fresh.UnitRSCommunication[1].Format.BaudRate, changed.UnitRSCommunication[1].Format.BaudRate);
        }

        [Fact]
        public void LinkListsAreNotSharedBetweenTheOldAndTheChangedData()
        {
            var old = new UnitData(new Product_MSD_5404());
            old.UnitCommandLink[0].LinkData.Add(1);

            var changed = ChangeProduct(old, new Product_MSD_5404());
            changed.UnitCommandLink[0].LinkData.Add(2);
            // Adding 3 to the clone must not reach the changed data, and adding 2 to the changed
            // data must not reach the old data, as the asserts below show.
            var copy = changed.Clone();
            copy.UnitCommandLink[0].LinkData.Add(3);

            Assert.Equal(new[] { 1 }, old.UnitCommandLink[0].LinkData);
            Assert.Equal(new[] { 1, 2 }, changed.UnitCommandLink[0].LinkData);
        }
    }
}
