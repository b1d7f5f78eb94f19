/*
 * Holds a LAN address setup: IP address, subnet mask and gateway. The constructor rejects null for
 * any of the three, which lets Clone, Clear and TakeOver use them without checks.
 */
using System;
namespace CmdEditProgram
{
    internal class LANCommunication : ITakeOverable<LANCommunication>
    {
        public AddressSetting IpAddress { get; private set; }
        public SubnetMaskSetting SubnetMask { get; private set; }
        public AddressSetting GatewayAddress { get; private set; }

        public LANCommunication(AddressSetting ipAddress, SubnetMaskSetting subnetMask ,AddressSetting gatewayAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException();
            }

            if (subnetMask == null)
            {
                throw new ArgumentNullException();
            }

            if (gatewayAddress == null)
            {
                throw new ArgumentNullException();
            }

            this.IpAddress = ipAddress;
            this.SubnetMask = subnetMask;
            this.GatewayAddress = gatewayAddress;
        }

        public LANCommunication Clone()
        {
            // Builds the copy from each part's own Clone.
            return new LANCommunication(this.IpAddress.Clone(), this.SubnetMask.Clone(), this.GatewayAddress.Clone());
        }

        public void Clear()
        {
            this.IpAddress.Clear();
            this.SubnetMask.Clear();
            this.GatewayAddress.Clear();
        }

        public bool TakeOver(LANCommunication source)
        {
            this.IpAddress.IfCanTakeOver(source.IpAddress);
            this.SubnetMask.IfCanTakeOver(source.SubnetMask);
            this.GatewayAddress.IfCanTakeOver(source.GatewayAddress);
            // Reports true whatever the three take-over calls did; their results are not passed
            // on.
            return true;
        }
    }
}
