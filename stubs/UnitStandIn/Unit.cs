/*
 * Stands in for the unit's command interpreter. It keeps a UnitData of its model and hands each command to
 * the program's own unit emulation (Product.UnitEmulateTable, the ServerCommandTable* classes). The commands
 * that table lacks it stores when set and returns when asked, from the same UnitData where it has a place for
 * them: @OPT, option-board addresses (@GBI/@SBI, @GBS/@SBS, @GBG/@SBG), @GLG/@SLG, @GCD/@SCD, @DEC,
 * option connectors (@GOC, @GIC), backup and restore (@MRW, @GDG/@SDG, @sdg,rbt). Anything else gets @ERR,2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CmdEditProgram.GeneralPurposeClass;

namespace CmdEditProgram.Stubs
{
    public class Unit
    {
        private readonly object gate = new object();
        private readonly Product product;
        private readonly int lanPort;
        private UnitData data;

        /// <summary>Every setting line accepted, the last one per command and number: what @MRW backs up.</summary>
        private readonly Dictionary<string, string> settings = new Dictionary<string, string>();

        /// <summary>MS/DV backup blocks by data ID and block number (@SDG,SBM / @GDG).</summary>
        private readonly SortedDictionary<int, SortedDictionary<int, string>> blocks = new SortedDictionary<int, SortedDictionary<int, string>>();

        /// <param name="model">Product name of the model, as the program's product classes name it.</param>
        /// <param name="lanPort">The TCP port the unit listens on (0: none); LAN function 1 receives on it.</param>
        public Unit(string model, int lanPort)
        {
            this.product = InstanceFactory.GetSubClassInstanceList(typeof(Product)).Cast<Product>().FirstOrDefault(p => p.ProductName == model)
                ?? throw new ArgumentException("no product named " + model);
            this.lanPort = lanPort;
            this.Reset();
        }

        public string ProductName => this.product.ProductName;

        /// <summary>Back to the model's defaults, at the loopback address it is reached on.</summary>
        private void Reset()
        {
            this.data = new UnitData(this.product);
            this.data.UnitLANCommunication[0].IpAddress.TrySetValue(new[] { 127, 0, 0, 1 });
            if (this.lanPort != 0) this.data.UnitLANOperation[0].Port.TrySetValue(this.lanPort);
            this.settings.Clear();
            this.blocks.Clear();
        }

        /// <summary>Answers one command line with one line.</summary>
        public string Answer(string line)
        {
            lock (this.gate)
            {
                string token = line.Length < 4 ? line.ToUpperInvariant() : line.Substring(0, 4).ToUpperInvariant();
                try
                {
                    ServerSideCommandInfo info = this.product.UnitEmulateTable.Values.FirstOrDefault(i => i != null && i.CompareCommandFormat == token);
                    string reply = info != null ? this.Emulate(info, line) : this.AnswerStored(token, line);
                    if (reply != null && (token.StartsWith("@S") || token == "@DEC") && !reply.StartsWith("@ERR"))
                        this.Remember(token, line);
                    return reply ?? ErrorCode.UNDEFINED_COMMAND.ErrorCommand();
                }
                catch (Exception)
                {
                    return ErrorCode.PARAMETER_ERROR.ErrorCommand();
                }
            }
        }

        private string Emulate(ServerSideCommandInfo info, string line)
        {
            ErrorCode code = info.UpdateUnitDataFromSendCommand1(line, this.data);
            return code != ErrorCode.NORMAL ? code.ErrorCommand() : info.ToReceiveCommandFromMenuData(line, this.data);
        }

        /// <summary>A setting replaces the one before it with the same command and number; @DEC drops the preset or reply command.</summary>
        private void Remember(string token, string line)
        {
            string[] fields = line.Split(',');
            if (token == "@DEC")
            {
                int number = int.Parse(fields[1]);
                this.settings.Remove(number > 100 ? "@SRC," + (number - 100) : "@SEC," + number);
                return;
            }
            bool numbered = token == "@SEC" || token == "@SRC" || token == "@SCC" || token == "@SLF" || token == "@SLG" || token == "@SCT" || token == "@SCF";
            string key = token == "@SDG" && fields.Length > 3 ? string.Join(",", fields.Take(4)) : numbered ? token + "," + fields[1] : token;
            this.settings[key] = line;
        }

        /// <summary>The commands the emulation table lacks; null for an unknown one.</summary>
        private string AnswerStored(string token, string line)
        {
            string[] p = line.Split(',').Skip(1).ToArray();
            switch (token)
            {
                case "@OPT":
                    return "@OPT," + ((this.product as IOptionBoard)?.OptionBoad ?? 0);
                case "@GBI": return "@GBI," + this.OptionAddress(a => a.IpAddress);
                case "@GBS": return "@GBS," + this.OptionAddress(a => a.SubnetMask);
                case "@GBG": return "@GBG," + this.OptionAddress(a => a.GatewayAddress);
                case "@SBI": return this.SetOptionAddress(a => a.IpAddress, p, line);
                case "@SBS": return this.SetOptionAddress(a => a.SubnetMask, p, line);
                case "@SBG": return this.SetOptionAddress(a => a.GatewayAddress, p, line);
                case "@GLG":
                    return new ServerCommandTableGetLANFunction2().GetReceiveCommandFromUnitData(line, this.data);
                case "@SLG":
                    {
                        LANOperation lan = this.data.UnitLANOperation[int.Parse(p[0]) - 1];
                        lan.AccessPoint.TrySetValue(p.Skip(1).Take(4).Select(int.Parse));
                        lan.PjLink.TrySetValue(int.Parse(p[5]));
                        if (lan.PjLink.Value == 0) lan.Tcp.TrySetValue(int.Parse(p[6]));
                        else lan.Password.TrySetValue(p.Length > 6 ? p[6] : string.Empty);
                        return line;
                    }
                case "@GCD": return "@GCD," + this.data.SCIConnect.Value;
                case "@SCD": return this.data.SCIConnect.TrySetValue(int.Parse(p[0])) ? line : ErrorCode.PARAMETER_ERROR.ErrorCommand();
                case "@DEC":
                    {
                        int number = int.Parse(p[0]);
                        if (number > 100) this.data.UnitReplyCommand[number - 101].Clear();
                        else this.data.UnitExternalCommand[number - 1].Clear();
                        return line;
                    }
                case "@GOC":
                    return "@GOC," + string.Join(",", ((IOptionConnector)this.product).OptionOutputConnectorTypes.Select(t => (int)t));
                case "@GIC":
                    return "@GIC," + (((IOptionConnector)this.product).IsInputOption ? 1 : 0);
                case "@MRW":
                    return p.Length == 2 ? this.Backup(p) : this.Restore(p);
                case "@GDG":
                    return this.GetBlocks(p);
                case "@SDG":
                    if (p[0].ToUpperInvariant() == "RBT") return line;
                    this.Blocks(int.Parse(p[1]))[int.Parse(p[2])] = p[3];
                    return line;
                default:
                    return null;
            }
        }

        private string OptionAddress(Func<LANCommunication, AddressSetting> address)
        {
            AddressSetting a = address(this.data.UnitLANCommunication[this.data.UnitLANCommunication.Length - 1]);
            return string.Join(",", a.DotAddress1, a.DotAddress2, a.DotAddress3, a.DotAddress4);
        }

        private string SetOptionAddress(Func<LANCommunication, AddressSetting> address, string[] p, string line)
        {
            bool set = address(this.data.UnitLANCommunication[this.data.UnitLANCommunication.Length - 1]).TrySetValue(p.Select(int.Parse));
            return set ? line : ErrorCode.PARAMETER_ERROR.ErrorCommand();
        }

        /// <summary>@MRW,low,high: every setting accepted so far, as hex of its lines.</summary>
        private string Backup(string[] p)
        {
            string lines = string.Join("\n", this.settings.Values);
            return "@MRW," + p[0] + "," + p[1] + "," + string.Concat(Encoding.ASCII.GetBytes(lines).Select(b => b.ToString("X2")));
        }

        /// <summary>@MRW,253|254,high,dump: back to the defaults, then the backed-up settings again (254 keeps the address).</summary>
        private string Restore(string[] p)
        {
            string hex = p[2];
            string lines = Encoding.ASCII.GetString(Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray());
            bool keepAddress = p[0] == "254";
            List<string> kept = this.settings.Values.Where(s => keepAddress && IsAddress(s)).ToList();
            this.Reset();
            foreach (string setting in lines.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(s => !(keepAddress && IsAddress(s))).Concat(kept))
            {
                this.Answer(setting);
            }
            return "@MRW," + p[0] + "," + p[1];
        }

        private static bool IsAddress(string setting)
        {
            return setting.StartsWith("@SIP") || setting.StartsWith("@SSB") || setting.StartsWith("@SGW");
        }

        private SortedDictionary<int, string> Blocks(int id)
        {
            if (!this.blocks.TryGetValue(id, out var list))
            {
                this.blocks[id] = list = new SortedDictionary<int, string>();
                list[0] = "00";
            }
            return list;
        }

        /// <summary>@GDG,GMS,i: how many blocks data ID i has; @GDG,GBM,i,j: block j of it.</summary>
        private string GetBlocks(string[] p)
        {
            SortedDictionary<int, string> list = this.Blocks(int.Parse(p[1]));
            if (p[0].ToUpperInvariant() == "GMS") return "@GDG,GMS," + p[1] + ",0," + list.Count;
            string block = list[int.Parse(p[2])];
            return "@GDG,GBM," + p[1] + "," + p[2] + "," + block.Length / 2 + "," + block;
        }
    }
}
