/*
 * Defines the MSD-804FD model, whose port set grows with an option board count. Setting OptionBoad
 * stores the count, reruns Initialize and then raises OptionBoardChanged. The port counts, RS and
 * LAN defaults, CEC setup, command table limits and port name table all read OptionBoad, so each
 * result depends on the count in force when it is built. Ports past the base ones get
 * transmit-only defaults, and CEC channels past the HDMI outputs become HDBaseT channels. Backup,
 * command-link and fixed specifications use literal values like the other product classes.
 */
using CmdEditProgram.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

/// ********************************
// MSD-804FD
/// ********************************
namespace CmdEditProgram
{
  class Product_MSD_804FD : Product, IOptionBoard
  {
    public override string ProductName { get; protected set; } = "MSD-804FD";

    /// <summary>
    /// Backing value for OptionBoad. It has no initializer, so it is 0 until OptionBoad is set, and
    /// every option-dependent count below then adds nothing.
    /// </summary>
    public override int NumberOfOptionBoard { get; protected set; }

    /// <summary>
    /// The new count is stored before Initialize runs, and the callback fires only after Initialize
    /// returns; the ?. skips it when no handler is set. Assigning the current value again still
    /// reruns both.
    /// </summary>
    public int OptionBoad
    {
      get { return NumberOfOptionBoard; }
      set
      {
        NumberOfOptionBoard = value;
        Initialize();
        OptionBoardChanged?.Invoke();
      }
    }

    public Action OptionBoardChanged { get; set; }

    protected override HardwareSpecifications GetHardwareSpecifications()
    {
      int input = 8;
      int output = 4;
      int dpOutput = 0;
      return new HardwareSpecifications(input, output, dpOutput);
    }

    protected override CommandEditSpecifications GetCommandEditSpecifications()
    {
      int bytePerID = 32;
      int byteRule = 30;
      int byteName = 32;
      int preset = 99;
      int macro = 9;
      return new CommandEditSpecifications(bytePerID, byteRule, byteName, preset, macro);
    }

    protected override PortSpecifications GetPortSpecifications()
    {
      // Each option board adds one RS and one LAN port. For example, OptionBoad = 2 gives 4 RS and
      // 10 LAN ports.
      int numberOfRS = 2 + OptionBoad;
      int numberOfLAN = 8 + OptionBoad;
      return new PortSpecifications(numberOfRS, numberOfLAN);
    }

    public override List<RSCommunication> GetProductInitializeRSCommunication()
    {
      List<RSCommunication> newInitValues = new List<RSCommunication>();
      int numberOfOperationRS = UnitSpecifications.PortSpec.NumberOfPortRS;
      SerialCommunicationParameters serialCommunicationParametersInit = new SerialCommunicationParameters() { Parameter = 12 };
      // Ports are taken from this six-entry list in order. A NumberOfPortRS above 6 would index
      // past its end and throw.
      List<PortType> portTypesForOperationRS = new List<PortType>()
      {
        PortType.RS1, PortType.RS2, PortType.OUT1B_RS, PortType.OUT2B_RS, PortType.OUT3B_RS, PortType.OUT4B_RS
      };
      int portCount = 0;

      for (int i = 0; i <= numberOfOperationRS - 1; i++)
      {
        // The first NumberOfPortRS - OptionBoad ports may receive. Example with OptionBoad = 2 and
        // 4 RS ports: the limit is 2, so RS1 and RS2 offer Receive or Transmitter with default 0.
        // OUT1B_RS and OUT2B_RS offer Transmitter only, with default 1.
        int numberOfInitSendReceiveRS = UnitSpecifications.PortSpec.NumberOfPortRS - OptionBoad;
        int inputPortMode = i + 1;
        List<Parameter> parameters = new List<Parameter>();
        SettingItems settingItemEnum;

        if (inputPortMode <= numberOfInitSendReceiveRS)
        {
          parameters.Add(new Parameter(0, "Receive"));
          parameters.Add(new Parameter(1, "Transmitter"));
          settingItemEnum = new SettingItems(new ValueMap(parameters, 0));
        }
        else
        {
          parameters.Add(new Parameter(1, "Transmitter"));
          settingItemEnum = new SettingItems(new ValueMap(parameters, 1));
        }
        PortType portType = portTypesForOperationRS[portCount];
        newInitValues.Add(new RSCommunication(portType, settingItemEnum.Clone(), serialCommunicationParametersInit.Clone()));
        portCount++;
      }

      return newInitValues;
    }

    public override List<LANOperation> GetProductInitializeLANOperation()
    {
      List<LANOperation> initLANOpera = new List<LANOperation>();
      int numberOfOperationLAN = UnitSpecifications.PortSpec.NumberOfPortLAN;

      // Eight base LAN ports followed by four option ports, taken in order by portNumberCount.
      List<PortType> portTypesForOperationLAN = new List<PortType>()
      {
        PortType.LAN1, PortType.LAN2, PortType.LAN3, PortType.LAN4, PortType.LAN5, PortType.LAN6, PortType.LAN7, PortType.LAN8,
        PortType.OUT1B_LAN, PortType.OUT2B_LAN, PortType.OUT3B_LAN, PortType.OUT4B_LAN
      };

      // Validator attached to every port-number SettingItems built in the loop below.
      Func<int, bool> isPortNumber = (int x) =>
      {
        switch (x)
        {
          // ポート番号が23, 80, 1100の時はTrueを返却
          case 23:
          case 80:
          case 1100:
            return true;
          default:
            // 5000~6999の時はTrueを返却
            if ((5000 <= x) && (x <= 6999)) return true;
            break;
        }
        // それ以外はFalseを返却
        return false;
      };
      // An empty string passes without calling IsHalfWidthAlphanumeric, and any other string must
      // satisfy it. It is used with StringMap(0, 32) for the SNTP server value.
      Func<string, bool> isHalfWidthString = (s) => s.Length == 0 ? true : GeneralPurpose.StringFormat.IsHalfWidthAlphanumeric(s);

      SettingItems macAddressDefaultValue = new SettingItems(new ValueMap(1, 65535, 1100));
      SettingItems settingItemEnumDHCPClient = new SettingItems(new ValueMap(0, 1, 0));
      AddressSetting ipAdressSettingDefaultValue = new AddressSetting(new int[] { 192, 168, 1, 198 });
      SettingItemsString sNTPServerDefaultValue = new SettingItemsString(new StringMap(0, 32), isHalfWidthString);
      // portNumberCount advances together with i, so it equals i and picks the matching entry of
      // portTypesForOperationLAN.
      int portNumberCount = 0;

      for (int i = 0; i <= numberOfOperationLAN - 1; i++)
      {
        SettingItems sendReceive = new SettingItems(new ValueMap(new List<Parameter>() { new Parameter(0, "Receive"), new Parameter(1, "Transmitter") }, 0));
        PortType selectPortType = portTypesForOperationLAN[portNumberCount];
        SettingItems portNumberDefaultValue = new SettingItems(new ValueMap(23, 6999, 1100), isPortNumber);
        // Defaults depend on the one-based position. Ports 1–3 default to 1100, ports 4–6 to 23,
        // and ports 7–8 to 80. Every later port is transmit-only, with its port number range fixed
        // at 1100..1100. Example: with OptionBoad = 2 and 10 LAN ports, OUT1B_LAN and OUT2B_LAN
        // take the last branch.
        int inputNumberPorts = i + 1;

        if ((1 <= inputNumberPorts) && (inputNumberPorts <= 3))
        {
          portNumberDefaultValue = new SettingItems(new ValueMap(23, 6999, 1100), isPortNumber);
        }
        else if ((4 <= inputNumberPorts) && (inputNumberPorts <= 6))
        {
          portNumberDefaultValue = new SettingItems(new ValueMap(23, 6999, 23), isPortNumber);
        }
        else if ((inputNumberPorts == 7) || (inputNumberPorts == 8))
        {
          portNumberDefaultValue = new SettingItems(new ValueMap(23, 6999, 80), isPortNumber);
        }
        else
        {
          sendReceive = new SettingItems(new ValueMap(new List<Parameter>() { new Parameter(1, "Transmitter") }, 1));
          portNumberDefaultValue = new SettingItems(new ValueMap(1100, 1100, 1100), isPortNumber);
        }
        // sendReceive and portNumberDefaultValue vary by position. The DHCP client, address,
        // macAddressDefaultValue and SNTP entries start from the same defaults on every port.
        initLANOpera.Add(new LANOperation(selectPortType, sendReceive.Clone(), portNumberDefaultValue, settingItemEnumDHCPClient.Clone(), ipAdressSettingDefaultValue.Clone(), macAddressDefaultValue.Clone(), sNTPServerDefaultValue.Clone()));
        portNumberCount++;
      }

      return initLANOpera;
    }

    public override List<CommandLink> GetProductInitializeCommandLinkList()
    {
      List<CommandLink> initPresetGroupConditions = new List<CommandLink>();
      // A fresh publisher starting at 0 is shared by every call that fills this list.
      IDPublisher idPublish = new IDPublisher(0);
      string[] commandNames = "ABCDEFGHI".ToCharArray().Select(n => n.ToString()).ToArray();

      for (int i = 0; i <= commandNames.Length - 1; i++)
      {
        string title = "COMMAND " + commandNames[i];
        initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(title, ExecutionConditionInfoFactory.GetTypeCommand(commandNames[i]), idPublish, true));
      }

      initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), idPublish, false));

      // Displays 1–4 each get an ON entry (first argument 1) and then an OFF entry (first argument
      // 0).
      for (int i = 1; i <= 4; i++)
      {
        initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, i), idPublish, false));
        initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + i.ToString() + " " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, i), idPublish, false));
      }

      for (int i = 1; i <= 4; i++)
      {
        // Inputs run 1 to 8 here, matching input = 8 above only by value. Each output 1–4 gets
        // video IN1..IN8, video OFF, audio IN1..IN8 and audio OFF, which is 18 calls per output.
        for (int j = 1; j <= 8; j++)
        {
          initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(i, j), idPublish, false));
        }
        initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(i, 0), idPublish, false));

        for (int j = 1; j <= 8; j++)
        {
          initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_IN + j.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(i, j), idPublish, false));
        }
        initPresetGroupConditions.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + i.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(i, 0), idPublish, false));
      }

      return initPresetGroupConditions;
    }

    public override BackupInfo GetBackupInfo()
    {
      // BitData names come from the enum member names. The numbers are 0 and 2 to 9, so 1 is
      // absent from the dictionary.
      Dictionary<BackupDataType, BitData> backupInfos = new Dictionary<BackupDataType, BitData>()
      {
        [BackupDataType.IP] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.IP), 0),
        [BackupDataType.PresetMemory] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.PresetMemory), 2),
        [BackupDataType.InputVideo] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.InputVideo), 3),
        [BackupDataType.CrossPoint] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.CrossPoint), 4),
        [BackupDataType.EDID] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.EDID), 5),
        [BackupDataType.PresetCommand] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.PresetCommand), 6),
        [BackupDataType.ReplyCommand] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.ReplyCommand), 7),
        [BackupDataType.CommandLink] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.CommandLink), 8),
        [BackupDataType.WebBrowserName] = new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.WebBrowserName), 9),
      };
      BackupInfo backupInfo = new BackupInfo(backupInfos);
      // 1 is the number left out of the dictionary above; it is passed to SetUsed with false once
      // the BackupInfo exists.
      backupInfo.SetUsed(1, false);
      return backupInfo;
    }

    protected override ControlTallyOutput GetControlTallyOutput()
    {
      return null;
    }

    /// <summary>
    /// Builds one control-command setting per channel: first the HDMI outputs, then one HDBaseT
    /// channel per option board. Example with OutputMax = 4 and OptionBoad = 2: six settings are
    /// made. HDMI channels 1–4 use settings 0–3, and HDBaseT channels 4 and 5 use settings 4 and 5.
    /// </summary>
    protected override ControlCEC GetControlCEC()
    {
      // リトライ回数オーバーの設定値
      SettingItems defaultSelectNoAction = new SettingItems(new ValueMap(new List<Parameter>() {
        new Parameter(0, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
        new Parameter(1, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2),
      }.ToArray()));

      // HDMI出力数を取得（Option を除く）
      int numberOfOutput = UnitSpecifications.HardwareSpec.OutputMax;

      // Optionボードのチャンネル数を加算
      int numberOfCHforCEC = numberOfOutput + OptionBoad;

      // 各出力ポートを TX チャンネルと定義
      List<int> HDMIChannelList = Enumerable.Range(1, numberOfOutput).ToList();

      // 制御コマンドの設定値
      List<Parameter> parameterControlCommandList = new List<Parameter>();
      parameterControlCommandList.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
      parameterControlCommandList.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
      parameterControlCommandList.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));

      // CEC出力設定リストを作成
      List<SettingItems> controlCommand = new List<SettingItems>();
      // Each channel gets its own SettingItems built from the same three control-command choices.
      // The list length numberOfCHforCEC is what the HDBaseT indexes below rely on.
      controlCommand.AddRange(
      Enumerable.Range(0, numberOfCHforCEC).Select(n => new SettingItems(new ValueMap(parameterControlCommandList.ToArray())))
      );

      // HDMI出力チャンネル数分の CEC出力設定情報を作成
      List<CECOutput> CECOutputList = new List<CECOutput>();
      // HDMI entry n takes channel number n + 1 and control setting n.
      CECOutputList.AddRange(
        Enumerable.Range(0, HDMIChannelList.Count).Select(
          n => new CECOutput(HDMIChannelList[n], ChannelType.HDMI, controlCommand[n])));

      // With no option board, only the HDMI entries go into the ControlCEC.
      if (0 < OptionBoad)
      {
        // 各ポートを TX チャンネルと定義
        List<int> HDBaseTChannelList = Enumerable.Range(numberOfOutput, numberOfCHforCEC - numberOfOutput).ToList();

        // HDBaseT channel numbers start at numberOfOutput and run for OptionBoad values. Their
        // control settings follow the HDMI ones, at index numberOfOutput + n.
        CECOutputList.AddRange(
          Enumerable.Range(0, HDBaseTChannelList.Count).Select(
            n => new CECOutput(HDBaseTChannelList[n], ChannelType.HDBaseT, controlCommand[numberOfOutput + n])));
      }

      // CEC制御画面の設定情報を作成
      return new ControlCEC(GetPortNumberInCEC(), defaultSelectNoAction, CECOutputList);
    }

    protected override int GetPortNumberInCEC()
    {
      // GetControlCEC passes this value to ControlCEC as its first argument.
      return 0x_00080000;
    }

    protected override void SetUnitMenuCommandTable()
    {
      // Product.cs に定義されているコマンドを設定
      base.SetUnitMenuCommandTable();
      // 各コマンドの呼出データ情報を設定
      UnitMenuCommandTable[ProductCommand.GET_OPTION_BOARD] = CommandTableCollection.TableGetOptionBoard.GetClientAppSideCommandInfoDefault();
      UnitMenuCommandTable[ProductCommand.GET_OPTION_IP_ADDRESS] = CommandTableCollection.TableGetOptionIPAddress.GetClientAppSideCommandInfoDefault();
      UnitMenuCommandTable[ProductCommand.GET_OPTION_SUBNET_MASK] = CommandTableCollection.TableGetOptionSubnetMask.GetClientAppSideCommandInfoDefault();
      UnitMenuCommandTable[ProductCommand.GET_OPTION_GATEWAY_ADDRESS] = CommandTableCollection.TableGetOptionGatewayAddress.GetClientAppSideCommandInfoDefault();
      UnitMenuCommandTable[ProductCommand.SET_OPTION_IP_ADDRESS] = CommandTableCollection.TableSetOptionIPAddress.GetClientAppSideCommandInfoDefault();
      UnitMenuCommandTable[ProductCommand.SET_OPTION_SUBNET_MASK] = CommandTableCollection.TableSetOptionSubnetMask.GetClientAppSideCommandInfoDefault();
      UnitMenuCommandTable[ProductCommand.SET_OPTION_GATEWAY_ADDRESS] = CommandTableCollection.TableSetOptionGatewayAddress.GetClientAppSideCommandInfoDefault();

      // RS通信条件
      UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_MODE] = CommandTableCollection.TableGetRSCommunicationMode.GetClientAppSideCommandInfo(PatternGetRSCommunicationMode.SEND_DEFAULT, PatternGetRSCommunicationMode.PROCESS_DONT_SPECIFY_NUMBER);
      // This is the same limit as the receive-capable RS ports in
      // GetProductInitializeRSCommunication. With OptionBoad = 2 and 4 RS ports it is 2, giving a
      // ValueMap from 1 to 2.
      int setMax2021 = UnitSpecifications.PortSpec.NumberOfPortRS - OptionBoad;
      UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE] = CommandTableCollection.TableSetRSCommunicationMode.GetClientAppSideCommandInfo(PatternSetRSCommunicationMode.SEND_DEFAULT, PatternSetRSCommunicationMode.PROCESS_DEFAULT, new ValueMap(1, setMax2021));

      // LAN操作条件
      UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] = CommandTableCollection.TableSetLANPort.GetClientAppSideCommandInfo(PatternSetLANPort.SEND_OPTION_BOARD, PatternSetLANPort.PROCESS_DEFAULT, new ValueMap(0, 0));
      // Like the SET entry above, this uses an option-board pattern, here on the process side
      // rather than the send side, with ValueMap(0, 0).
      UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] = CommandTableCollection.TableGetLANPort.GetClientAppSideCommandInfo(PatternGetLANPort.SEND_DEFAULT, PatternGetLANPort.PROCESS_OPTION_BOARD, new ValueMap(0, 0));
    }

    protected override Dictionary<PortType, BitData> GetPortName()
    {
      // The base ports take RS 0–1, LAN 6–13 and Loop Back 18. Numbers 2–5 and 14–17 are left for
      // the option ports added below.
      Dictionary<PortType, BitData> value = new Dictionary<PortType, BitData>()
      {
        [PortType.RS1] = new BitData("RS1", 0),
        [PortType.RS2] = new BitData("RS2", 1),
        [PortType.LAN1] = new BitData("LAN1", 6),
        [PortType.LAN2] = new BitData("LAN2", 7),
        [PortType.LAN3] = new BitData("LAN3", 8),
        [PortType.LAN4] = new BitData("LAN4", 9),
        [PortType.LAN5] = new BitData("LAN5", 10),
        [PortType.LAN6] = new BitData("LAN6", 11),
        [PortType.LAN7] = new BitData("LAN7", 12),
        [PortType.LAN8] = new BitData("LAN8", 13),
        [PortType.LoopBack] = new BitData("Loop Back", 18),
      };
      // A count of 2 adds the OUT1B and OUT2B pairs. A count of 4 also passes this test and adds
      // OUT3B and OUT4B below. Counts 0 and 1 add nothing, and 3 adds only the first pairs.
      if (2 <= OptionBoad)
      {
        value[PortType.OUT1B_RS] = new BitData("OUT1B RS", 2);
        value[PortType.OUT2B_RS] = new BitData("OUT2B RS", 3);
        value[PortType.OUT1B_LAN] = new BitData("OUT1B LAN", 14);
        value[PortType.OUT2B_LAN] = new BitData("OUT2B LAN", 15);
      }
      if (4 == OptionBoad)
      {
        value[PortType.OUT3B_RS] = new BitData("OUT3B RS", 4);
        value[PortType.OUT4B_RS] = new BitData("OUT4B RS", 5);
        value[PortType.OUT3B_LAN] = new BitData("OUT3B LAN", 16);
        value[PortType.OUT4B_LAN] = new BitData("OUT4B LAN", 17);
      }
      return value;
    }
  }
}
