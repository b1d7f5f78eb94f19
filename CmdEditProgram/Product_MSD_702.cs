/*
 * Describes the MSD-702 unit: 7 inputs and 2 video outputs, edit limits, LAN port counts, the
 * default link list, RS port modes, SCI connect choices, CEC control and a trimmed command table.
 * The link list uses one shared IDPublisher and builds power, display and per-output routing
 * links. The RS setup gives RS1 a choice of receive or transmit, and gives the two OUTnB RS ports
 * transmit only. SetUnitMenuCommandTable starts from the base table and then replaces or clears
 * entries for this unit. The port name table lists the two OUTnB RS ports between RS1 and the LAN
 * ports.
 */
using System.Collections.Generic;
using System.Linq;
using CmdEditProgram.Properties;
using static CmdEditProgram.CommandTableCollection;

namespace CmdEditProgram
{
	class Product_MSD_702 : Product
	{
		public override string ProductName
		{
			get; protected set;
		} = "MSD-702";

		protected override HardwareSpecifications GetHardwareSpecifications()
		{
			short inputMax = 7;
			short outVideoMax = 2;
			// Audio output count is 0 here, yet the link list still builds audio routing links for
			// outputs 1 and 2.
			short outAudioMax = 0;
			return new HardwareSpecifications(inputMax, outVideoMax, outAudioMax);
		}

		protected override CommandEditSpecifications GetCommandEditSpecifications()
		{
			short linkNameLength = 32;         //リンク名
			short triggerNameLength = 30;      //トリガー名
			short commandNameLength = 32;      //コマンド名
			// 37 matches the number of MakeCommandLinkToggleOrSingle calls made by
			// GetProductInitializeCommandLinkList: 1 power, 4 display and 32 routing.
			short numberOfCommandRows = 37;    //コマンド行数
			short numberOfLinkCommands = 9;    //リンクコマンド数

			return new CommandEditSpecifications(linkNameLength, triggerNameLength, commandNameLength, numberOfCommandRows, numberOfLinkCommands);
		}

		protected override PortSpecifications GetPortSpecifications()
		{
			int lanCount = 3;
			// The name lamControlSelectorMax is kept as declared. Both values are passed
			// positionally to PortSpecifications.
			int lamControlSelectorMax = 8;

			return new PortSpecifications(lanCount, lamControlSelectorMax);
		}

		public override List<CommandLink> GetProductInitializeCommandLinkList()
		{
			List<CommandLink> productInitializeCommandLinkList = new List<CommandLink>();

			//追加する都度青プリンターを作る
			IDPublisher publisher = new IDPublisher();

			//パワーオン
			productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), publisher, false));

			//1ch,2ch display_ON/display_OFF
			for (int j = 1; j <= 2; j++)
			{
				// GetTypeDisplay gets 1 for ON and 0 for OFF, for displays 1 and 2.
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + j.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, j), publisher, false));
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + j.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, j), publisher, false));
			}

			//1ch,2ch VIDEO/(OUT1 - IN1)～
			//ビデオトグル/シングルを OUT1 - IN1 から OUT1 - IN7まで作る
			//OUT2 - IN2 はまとめて

			for (int j = 1; j <= 2; j++)
			{
				// Each output gets video IN1–IN7, then video OFF, then audio IN1–IN7, then audio
				// OFF. That is 16 calls per output.
				for (int i = 1; i <= 7; i++)
				{
					productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + j.ToString() + "-" + Resources.STR_IN + i.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(j, i), publisher, false));
				}

				//次に　末尾に　VIDEO:OUTn-OFF　を生成
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + j.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(j, 0), publisher, false));

				for (int i = 1; i <= 7; i++)
				{
					productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + j.ToString() + "-" + Resources.STR_IN + i.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(j, i), publisher, false));
				}
				//AUDIO:OUTn-OFF
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + j.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(j, 0), publisher, false));
			}
			return productInitializeCommandLinkList;
		}

		public override List<RSCommunication> GetProductInitializeRSCommunication()
		{
			List<RSCommunication> productInitializeRSCommunication = new List<RSCommunication>();

			SerialCommunicationParameters pc = new SerialCommunicationParameters();

			// One parameter object is set once and cloned for every port below.
			pc.Parameter = 12;

			#region 受信 or 送信


			// The list order fixes which port gets which setting. Index 0 (RS1) gets the
			// two-choice mode, and indexes 1–2 get transmit only.
			List<PortType> availablePortSetRSCommunicationMode = new List<PortType> { PortType.RS1, PortType.OUT1B_RS, PortType.OUT2B_RS };


			// count walks through availablePortSetRSCommunicationMode: 0 for the first entry, then
			// 1 and 2 in the loop. It ends at 3, the list length.
			int count = 0;

			//受信 Menu0,送信 Menu1
			SettingItems rsCommunicationModeSetting = new SettingItems
			(
			   new ValueMap
			   (
				   new List<Parameter>
				 {
				 new Parameter(0,"Receive"),
				 new Parameter(1,"Transmitter")
				 }, 0
			   )
			);

			// RS1 can be Receive (0) or Transmitter (1), starting at 0.
			PortType port = availablePortSetRSCommunicationMode[count];

			// Each entry gets its own Clone() result rather than the shared template objects.
			productInitializeRSCommunication.Add(new RSCommunication(port, rsCommunicationModeSetting.Clone(), pc.Clone()));
			count++;

			// Only Transmitter is offered, with 1 as the starting value, for OUT1B_RS and
			// OUT2B_RS.
			SettingItems rsCommunicationModeSetting2 = new SettingItems
			(
			  new ValueMap
			  (
				  new List<Parameter>
				{
				new Parameter(1,"Transmitter")
				}, 1
			  )
			);

			// The loop runs twice (i = 0, 1), covering the two remaining list entries.
			for (int i = 0; i <= 1; i++)
			{
				PortType port2 = availablePortSetRSCommunicationMode[count];

				productInitializeRSCommunication.Add(new RSCommunication(port2, rsCommunicationModeSetting2.Clone(), pc.Clone()));
				count++;
			}
			#endregion

			return productInitializeRSCommunication;
		}

		public override SettingItems GetProductInitializeSCIConnect()
		{
			// The SCI connect choices are OFF (0), OUT1B (1) and OUT2B (2), starting at OFF.
			return new SettingItems(
										new ValueMap
										(
											new List<Parameter> { new Parameter(0, Resources.STR_OFF), new Parameter(1, Resources.STR_OUT + "1B"), new Parameter(2, Resources.STR_OUT + "2B") }.ToArray(), 0
										)
									);
		}

		protected override ControlTallyOutput GetControlTallyOutput()
		{
			// Returns null for this unit's tally output control.
			return null;
		}

		protected override ControlCEC GetControlCEC()
		{
			// The output count is read from the unit's hardware spec and passed with 4096 to the
			// OutB-aware CEC factory.
			int numberOfOutput = UnitSpecifications.HardwareSpec.OutputMax;

			return ControlCECFactory.CreateInstanceInHasOutB(4096, numberOfOutput);
		}

		protected override void SetUnitMenuCommandTable()
		{
			// The base table is filled first. The assignments below then override its entries for
			// this unit.
			base.SetUnitMenuCommandTable();

			// Setting these four command link toggle and start-up entries to null clears them from
			// this unit's table.
			UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
			UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
			UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
			UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;

			// RS communication mode uses the "send without specifying a number" pattern with
			// default processing and ValueMap(0, 0).
			UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE] = TableSetRSCommunicationMode.GetClientAppSideCommandInfo
			(
				PatternSetRSCommunicationMode.SEND_DONT_SPECIFY_NUMBER, PatternSetRSCommunicationMode.PROCESS_DEFAULT, new ValueMap(0, 0)
			);

			// SCI connect get and set use the default command info, with null as the argument.
			UnitMenuCommandTable[ProductCommand.GET_SCI_CONNECT] = TableGetSCIConnect.GetClientAppSideCommandInfoDefault(null);
			UnitMenuCommandTable[ProductCommand.SET_SCI_CONNECT] = TableSetSCIConnect.GetClientAppSideCommandInfoDefault(null);
		}




		/// <summary>
		///		ポート名称を作ります
		/// </summary>
		protected override Dictionary<PortType, BitData> GetPortName()
		{
			// Indexes run from 0 to 11 in list order: RS1, the two OUTnB RS ports, LAN1–LAN8, then
			// Loop Back.
			return new Dictionary<PortType, BitData>
			{
				{ PortType.RS1 , new BitData("RS1",0)},
				{ PortType.OUT1B_RS , new BitData("OUT1B RS",1)},
				{ PortType.OUT2B_RS , new BitData("OUT2B RS",2)},
				{ PortType.LAN1 , new BitData("LAN1",3)},
				{ PortType.LAN2 , new BitData("LAN2",4)},
				{ PortType.LAN3 , new BitData("LAN3",5)},
				{ PortType.LAN4 , new BitData("LAN4",6)},
				{ PortType.LAN5 , new BitData("LAN5",7)},
				{ PortType.LAN6 , new BitData("LAN6",8)},
				{ PortType.LAN7 , new BitData("LAN7",9)},
				{ PortType.LAN8 , new BitData("LAN8",10)},
				{ PortType.LoopBack , new BitData("Loop Back",11)}
			};
		}
	}
}
