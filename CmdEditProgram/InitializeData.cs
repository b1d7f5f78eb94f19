/*
 * Builds one fixed default setup when constructed: a product model wrapped in unit data, then
 * serial and network settings, each wrapped in its own link object and joined into a single
 * connection. The setting objects stay exposed beside the joined connection, and only this class
 * assigns them.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 初始化建立的資訊設定座標.
    /// </summary>
    class InitializeData
    {
        /// <summary>
        /// 初始化的單元產品資料.
        /// </summary>
        public UnitData UnitData { get; private set; }

        /// <summary>
        /// 初始化的單元連線設定座標.
        /// </summary>
        public Connection UnitConnection { get; private set; }

        /// <summary>
        /// 初始化的單元LAN設定座標.
        /// </summary>
        public LANSetting UnitLANSetting { get; private set; }
        
        /// <summary>
        /// 初始化的單元RS設定座標.
        /// </summary>
        public RSSetting UnitRSSetting { get; private set; }

        public InitializeData()
        {
            // Setup runs in the constructor, so every property is already set once an instance
            // exists.
            Initialize();
        }

        private void Initialize()
        {
            SetUnitData();
            SetConnection();
        }

        //設定產品型號
        private void SetUnitData()
        {
            Product unitProduct = new Product_MSD_5404();
            UnitData=new UnitData(unitProduct);
        }

        //設定連線
        private void SetConnection()
        {
            int port = 1;
            UnitRSSetting = new RSSetting(port, BaudRate.Bps_9600, DataBit.Bit_8,
                ParityCheck.None, StopBit.Bit_1);
            RSConnection tempRSC=new RSConnection(UnitRSSetting);

            // The address is held as four numbers, one per dotted part, in order.
            int[] location=new int[] { 192, 168, 1, 199 };
            int serverPort = 1100;
            UnitLANSetting=new LANSetting(location,serverPort);
            LANConnection tempLANC=new LANConnection(UnitLANSetting);

            // The serial link goes in as the first argument and the network link as the second.
            UnitConnection=new Connection(tempRSC,tempLANC);
        }
    }
}
