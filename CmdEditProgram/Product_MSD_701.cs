/*
 * Describes the MSD-701 unit to the editor: 7 inputs, 1 video output and no audio outputs, the
 * limits on link, trigger and command names, and the default command links, serial ports, SCI
 * choice and CEC outputs a new unit starts with. Every default link is built through
 * MakeCommandLinkToggleOrSingle with one shared IDPublisher, so the order of those calls shapes
 * the IDs. SetUnitMenuCommandTable lets the base class fill the command table first and then
 * overrides entries for this model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CmdEditProgram.Properties;
using static CmdEditProgram.CommandTableCollection;

namespace CmdEditProgram
{
	class Product_MSD_701 : Product
	{
		public override string ProductName
		{
			get; protected set;
		} = "MSD-701";

		protected override HardwareSpecifications GetHardwareSpecifications()
		{
			short inputMax = 7;
			short outVideoMax = 1;
			short outAudioMax = 0;
			return new HardwareSpecifications(inputMax, outVideoMax, outAudioMax);
		}

		protected override CommandEditSpecifications GetCommandEditSpecifications()
		{
			// Maximum lengths in characters and counts that the command editor enforces for this
			// model.
			short linkNameLength = 32;         //リンク名
			short triggerNameLength = 30;      //トリガー名
			short commandNameLength = 32;      //コマンド名
			short numberOfCommandRows = 19;    //コマンド行数
			short numberOfLinkCommands = 9;    //リンクコマンド数

			return new CommandEditSpecifications(linkNameLength, triggerNameLength, commandNameLength, numberOfCommandRows, numberOfLinkCommands);
		}

		/// <summary>
		/// Links are added in a fixed order: power on, display 1 on and off, then video and audio
		/// routes for output 1; the same publisher is passed to every call, so moving or inserting
		/// a call can change the IDs of all later links.
		/// </summary>
		public override List<CommandLink> GetProductInitializeCommandLinkList()
		{
			List<CommandLink> productInitializeCommandLinkList = new List<CommandLink>();

			//追加する都度青プリンターを作る
			IDPublisher publisher = new IDPublisher();

			//パワーオン
			productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), publisher, false));

			//1ch display_ON/display_OFF
			productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "1 " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 1), publisher, false));
			productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "1 " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 1), publisher, false));

			//1ch VIDEO/(OUT1 - IN1)～
			//ビデオトグル/シングルを OUT1 - IN1 から OUT1 - IN7まで作る
			//OUT毎に青の番号を変えるため、各OUTに対して、まず S video　の　7本生成
			publisher.Publish();
			publisher.Publish();
			// Only output 1 is built, matching outVideoMax = 1 above.
			int output = 1;

			// The bound 7 is written here rather than read from inputMax; for i = 3 the link is
			// named VIDEO:OUT1-IN3 from the resource strings and uses GetTypeVideoChannel(1, 3).
			for (int i = 1; i <= 7; i++)
			{
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_IN + i.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(output, i), publisher, false));
			}

			//次に　末尾に　VIDEO:OUTn-OFF　を生成
			productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(output, 0), publisher, false));

			// Audio links use the same output 1 and inputs 1 to 7 even though outAudioMax is 0.
			for (int i = 1; i <= 7; i++)
			{
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_IN + i.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(output, i), publisher, false));
			}

			//AUDIO:OUTn-OFF
			productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(output, 0), publisher, false));

			return productInitializeCommandLinkList;
		}

		public override List<RSCommunication> GetProductInitializeRSCommunication()
		{
			List<RSCommunication> productInitializeRSCommunication = new List<RSCommunication>();

			SerialCommunicationParameters pc = new SerialCommunicationParameters();

			// One parameter object is shared, and each port receives pc.Clone() instead of pc
			// itself.
			pc.Parameter = 12;

			#region 受信 or 送信


			// count walks this list in order: index 0 gives RS1, index 1 gives OUT1B_RS.
			List<PortType> availablePortSetRSCommunicationMode = new List<PortType> { PortType.RS1, PortType.OUT1B_RS };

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

			PortType port = availablePortSetRSCommunicationMode[count];

			productInitializeRSCommunication.Add(new RSCommunication(port, rsCommunicationModeSetting.Clone(), pc.Clone()));
			count++;

			// OUT1B_RS offers only Transmitter (1) and starts at 1.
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

			PortType port2 = availablePortSetRSCommunicationMode[count];

			productInitializeRSCommunication.Add(new RSCommunication(port2, rsCommunicationModeSetting2.Clone(), pc.Clone()));
			count++;
			#endregion

			return productInitializeRSCommunication;
		}
		public override SettingItems GetProductInitializeSCIConnect()
		{
			// SCI connect choices are OFF (0) and OUT1B (1), starting at OFF.
			return new SettingItems(new ValueMap(new List<Parameter> { new Parameter(0, Resources.STR_OFF), new Parameter(1, Resources.STR_OUT + "1B") }.ToArray(), 0));
		}

		protected override ControlTallyOutput GetControlTallyOutput()
		{
			// Returning null means this model offers no tally output control.
			return null;
		}

		protected override ControlCEC GetControlCEC()
		{
			SettingItems commandSetting = new SettingItems
			(
				new ValueMap
				(
					new List<Parameter>
					{
						new Parameter(0, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
						new Parameter(1, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2)
					}.ToArray(), 0
				)
			);

			// Each output gets one HDMI and one HDBaseT CEC entry, so numberOfCEC is twice
			// OutputMax.
			int numberOfOutput = UnitSpecifications.HardwareSpec.OutputMax;

			int numberOfCEC = numberOfOutput * 2;

			List<int> HDMIChannelList = Enumerable.Range(1, numberOfOutput).ToList();
			List<Parameter> controlCommandParamList = new List<Parameter>();
			controlCommandParamList.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
			controlCommandParamList.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
			controlCommandParamList.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));
			List<SettingItems> controlCommand = new List<SettingItems>();
			// The Select runs once per index while AddRange fills the list, so every CEC entry
			// gets its own SettingItems built from the same three parameters.
			controlCommand.AddRange(Enumerable.Range(0, numberOfCEC).Select(_ => new SettingItems(new ValueMap(controlCommandParamList.ToArray(), 0))));
			List<CECOutput> cecOutputList = new List<CECOutput>();
			cecOutputList.AddRange(Enumerable.Range(0, HDMIChannelList.Count).Select(s => new CECOutput(HDMIChannelList[s], ChannelType.HDMI, controlCommand[s])));

			// With OutputMax = 1, HDMI channels are Range(1, 1) = [1] using controlCommand[0], and
			// HDBaseT channels are Range(1, 1) = [1] using controlCommand[1]; HDBaseT numbering
			// starts at numberOfOutput, not numberOfOutput + 1.
			List<int> HDBaseTChannelList = Enumerable.Range(numberOfOutput, numberOfCEC - numberOfOutput).ToList();
			cecOutputList.AddRange(Enumerable.Range(0, HDBaseTChannelList.Count).Select(s => new CECOutput(HDBaseTChannelList[s], ChannelType.HDBaseT, controlCommand[numberOfOutput + s])));

			return new ControlCEC(4096, commandSetting, cecOutputList);
		}

		protected override void SetUnitMenuCommandTable()
		{
			// The base call must come first, because the assignments below overwrite what it fills
			// in.
			base.SetUnitMenuCommandTable();

			// These entries are set to null rather than removed, so ContainsKey still finds them;
			// the Create*Command helpers in this document check for both cases.
			UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
			UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
			UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
			UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;

			// SerialPortModeCommand.CreateSetCommand reads this entry when it builds the mode
			// command.
			UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE] = TableSetRSCommunicationMode.GetClientAppSideCommandInfo
			(
				PatternSetRSCommunicationMode.SEND_DONT_SPECIFY_NUMBER, PatternSetRSCommunicationMode.PROCESS_DEFAULT, new ValueMap(0, 0)
			);

			UnitMenuCommandTable[ProductCommand.GET_SCI_CONNECT] = TableGetSCIConnect.GetClientAppSideCommandInfoDefault(null);
			UnitMenuCommandTable[ProductCommand.SET_SCI_CONNECT] = TableSetSCIConnect.GetClientAppSideCommandInfoDefault(null);
		}

		/// <summary>
		///		ポート名称を作ります
		/// </summary>
		protected override Dictionary<PortType, BitData> GetPortName()
		{
			// Bit positions run 0, 1, then 3 to 11; position 2 is not assigned here.
			return new Dictionary<PortType, BitData>
			{
				{ PortType.RS1 , new BitData("RS1",0)},
				{ PortType.OUT1B_RS , new BitData("OUT1B RS",1)},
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
