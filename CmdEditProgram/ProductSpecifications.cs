/*
 * Bundles the hardware, command-edit and port specifications into one object that is passed around
 * as a unit. The three parts are fixed when it is constructed and can then only be read.
 */
namespace CmdEditProgram
{
    class ProductSpecifications
    {
        private HardwareSpecifications _HardwareSpec;
        private CommandEditSpecifications _CommandEditSpac;
        private PortSpecifications _PortSpec;

        /// <summary>
        /// Only this constructor assigns the parts, because the setters are private; the arguments
        /// are stored as given, without null checks.
        /// </summary>
        public ProductSpecifications(HardwareSpecifications hardwareSpec, CommandEditSpecifications commandEditSpec, PortSpecifications portSpec)
        {
            this.HardwareSpec = hardwareSpec;
            this.CommandEditSpec = commandEditSpec;
            this.PortSpec = portSpec;
        }

        public HardwareSpecifications HardwareSpec
        {
            get
            {
                return this._HardwareSpec;
            }
            private set
            {
                this._HardwareSpec = value;
            }
        }

        public CommandEditSpecifications CommandEditSpec
        {
            get
            {
                return this._CommandEditSpac;
            }
            private set
            {
                this._CommandEditSpac = value;
            }
        }

        public PortSpecifications PortSpec
        {
            get
            {
                return this._PortSpec;
            }
            private set
            {
                this._PortSpec = value;
            }
        }
    }
}
