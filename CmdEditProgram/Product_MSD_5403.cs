/*
 * Describes the MSD-5403 unit to the editor: fixed hardware and edit-size limits, the default
 * command link list, and the port name table. Each override returns a freshly built value. The
 * base Product class decides when and how these are read. The link list is assembled in a fixed
 * order from one shared IDPublisher instance: command A–I, power on, display power, then video and
 * audio routing per output.
 */
using System.Collections.Generic;
using System.Linq;
using CmdEditProgram.Properties;
using static CmdEditProgram.CommandTableCollection;

namespace CmdEditProgram
{
	class Product_MSD_5403 : Product
	{
		public override string ProductName
		{
			get; protected set;
		} = "MSD-5403";

		/// <summary>
		///     構成情報をだします。
		/// </summary>
		protected override HardwareSpecifications GetHardwareSpecifications()
		{
			// This unit has 9 inputs, 3 video outputs and 6 audio outputs, passed to
			// HardwareSpecifications in that order.
			short inputMax = 9;
			short outVideoMax = 3;
			short outAudioMax = 6;
			return new HardwareSpecifications(inputMax, outVideoMax, outAudioMax);
		}

		protected override CommandEditSpecifications GetCommandEditSpecifications()
		{
			short linkNameLength = 32;         //リンク名
			short triggerNameLength = 30;      //トリガー名
			short commandNameLength = 32;      //コマンド名
			// The edit limits are passed positionally, so their order must match the
			// CommandEditSpecifications constructor.
			short numberOfCommandRows = 85;    //コマンド行数
			short numberOfLinkCommands = 9; //リンクコマンド数

			return new CommandEditSpecifications(linkNameLength, triggerNameLength, commandNameLength, numberOfCommandRows, numberOfLinkCommands);
		}

		public override List<CommandLink> GetProductInitializeCommandLinkList()
		{
			List<CommandLink> productInitializeCommandLinkList = new List<CommandLink>();

			//追加する都度青プリンターを作る
			IDPublisher publisher = new IDPublisher();

			// The string is split into single-letter strings "A" to "I". Each letter becomes a
			// link name and the key for GetTypeCommand.
			string[] commandList = "ABCDEFGHI".ToCharArray().Select(s => s.ToString()).ToArray();

			for (int i = 0; i <= commandList.Length - 1; i++)
			{
				string name = "COMMAND " + commandList[i];

				// Only this command group passes true as the last argument. All later groups pass
				// false.
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(commandList[i]), publisher, true));
			}

			//パワーオン
			productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), publisher, false));

			//1ch display_ON/display_OFF
			for (int i = 1; i <= 3; i++)
			{ 
				// Display numbers run 1–3, matching outVideoMax. GetTypeDisplay receives 1 for the
				// ON entry and 0 for the OFF entry.
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString()+ " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, i), publisher, false));
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString()+ " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, i), publisher, false));
			}

			// Publish is called on the shared publisher before the routing links are built, and
			// again just below.
			publisher.Publish();

			//1ch VIDEO/(OUT1 - IN1)～
			//ビデオトグル/シングルを OUT1 - IN1 から OUT1 - IN9まで作る
			//OUT毎に青の番号を変えるため、各OUTに対して、まず S video　の　9本生成
			publisher.Publish();
			// For each of outputs 1–3, nine video links (IN1–IN9) are added, then video OFF, then
			// nine audio links, then audio OFF. That is 20 calls per output and 60 in total.
			for (int i = 1; i <= 3; i++)
			{
				for (int j = 1; j <= 9; j++)
				{
					productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(i, j), publisher, false));
				}

				//次に　末尾に　VIDEO:OUTn-OFF　を生成
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(i, 0), publisher, false));

				for (int j = 1; j <= 9; j++)
				{
					productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(i, j), publisher, false));
				}

				//AUDIO:OUTn-OFF
				productInitializeCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(i, 0), publisher, false));
			}

			// The result comes from 9 command, 1 power, 6 display and 60 routing calls to
			// MakeCommandLinkToggleOrSingle.
			return productInitializeCommandLinkList;
		}

		/// <summary>
		///		ポート名称を作ります
		/// </summary>
		protected override Dictionary<PortType, BitData> GetPortName()
		{
			// The second BitData argument runs consecutively from 0 (RS1) to 10 (Loop Back) in
			// list order.
			return new Dictionary<PortType, BitData>
			{
				{ PortType.RS1 , new BitData("RS1",0)},
				{ PortType.RS2 , new BitData("RS2",1)},
				{ PortType.LAN1 , new BitData("LAN1",2)},
				{ PortType.LAN2 , new BitData("LAN2",3)},
				{ PortType.LAN3 , new BitData("LAN3",4)},
				{ PortType.LAN4 , new BitData("LAN4",5)},
				{ PortType.LAN5 , new BitData("LAN5",6)},
				{ PortType.LAN6 , new BitData("LAN6",7)},
				{ PortType.LAN7 , new BitData("LAN7",8)},
				{ PortType.LAN8 , new BitData("LAN8",9)},
				{ PortType.LoopBack , new BitData("Loop Back",10)}
			};
		}
	}
}
