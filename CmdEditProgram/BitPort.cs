/*
 * Keeps one BitData (name, bit position, used flag) per PortType and converts between those used
 * flags and one integer in which bit n stands for the port at position n. The constructor fills a
 * slot for every PortType value. Reading PortNumber sums the used ports' powers of two. Writing it
 * decodes the integer back into flags, but only after checking that every set bit lands on a
 * defined position. The position-keyed views are rebuilt on each call, so both directions see the
 * current table. Clone and TakeOver move used flags between instances, Clone doing it through
 * PortNumber.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    #region クラス
    /// <summary>
    /// PortNumberクラスcs
    /// 
    /// <para>機能　：　ユニットが保持するポート番号管理クラス</para>
    ///     - 管理メンバ ： ポート(PortType)ごとに
    ///         - [名称 : string / ビット位置 : int]
    ///     - 公開メンバ ：
    ///         - ポート番号(bit数値) : PortNumber
    ///             - ポートのビットが使用されているか取得、セットする
    ///         
    /// </summary>
    internal class BitPort
    {
        /// <summary>
        /// ポート状態一覧
        /// </summary>
        private Dictionary<PortType, BitData> PortTable { get; set; }

        /// <summary>
        /// ポート番号(bit数値)
        /// </summary>
        private int _PortNumber;

        #region 初期化
        /// <summary>
        /// ポート定義を引数としたコンストラクタ
        /// </summary>
        /// <param name="portTable">ポート定義</param>
        public BitPort(Dictionary<PortType, BitData> portTable)
        {
            if (portTable == null)
            {
                throw new ArgumentNullException();
            }
            // The table ends up with one entry per PortType value. Each starts as a placeholder
            // with an empty name and position -1, and is replaced by the caller's BitData when the
            // definition has that type. The caller's BitData objects are stored by reference, so
            // flags set here are visible through the caller's dictionary too.
            PortTable = new Dictionary<PortType, BitData>();
            // 全ポートに不定値を入力する
            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                // Position -1 is the marker that GetPosition, Contains and GetPortTableKeyPosition
                // treat as having no bit.
                PortTable.Add(type, new BitData("", -1));
                if (portTable.ContainsKey(type))
                {
                    PortTable[type] = portTable[type];
                }
            }
        }

        #endregion
        #region 外部公開メソッド
        #region ポート情報の取得とセット
        /// <summary>
        /// ポートタイプで名前を取得する
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetName(PortType type)
        {
            if (!PortTable.ContainsKey(type))
            {
                return string.Empty;
            }
            return PortTable[type].Name;
        }

        /// <summary>
        /// ポートタイプでビット位置を取得する
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetPosition(PortType type)
        {
            // -1 serves both as the not-found result and as the placeholder position, so callers
            // cannot tell an absent key from an undefined port.
            int position = -1;
            if (!PortTable.ContainsKey(type))
            {
                return position;
            }
            position = PortTable[type].BitPosition;
            return position;
        }

        /// <summary>
        /// ビット情報が存在するか？
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool Contains(PortType type)
        {
            // True only when the port has a real bit position; placeholders from the constructor
            // report -1 and so count as absent.
            return !(this.GetPosition(type) == -1);
        }

        /// <summary>
        /// ポートタイプで使用されているかのフラグをセットする
        /// </summary>
        /// <param name="type"></param>
        /// <param name="flag"></param>
        public void SetUsed(PortType type, bool flag)
        {
            // An unknown type is ignored without throwing.
            if (!PortTable.ContainsKey(type))
            {
                return;
            }
            PortTable[type].IsUsed = flag;
        }

        /// <summary>
        /// ポート状態を取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public bool GetUsed(PortType type)
        {
            // An unknown type reads as unused.
            if (!PortTable.ContainsKey(type))
            {
                return false;
            }
            return PortTable[type].IsUsed;
        }

        /// <summary>
        /// ポート番号
        /// </summary>
        public int PortNumber
        {
            get
            {
                // The backing field is recomputed from the current used flags on every read.
                // Example: ports at positions 0 and 2 marked used give 1 + 4 = 5.
                this._PortNumber = this.GetPortNumberFromBitIsUsed();
                return this._PortNumber;
            }
            set
            {
                // A value that does not fit the defined positions is dropped without error and the
                // flags stay as they were; CanSetPortNumber runs the same checks beforehand
                // without side effects.
                bool flag = this.TrySetPortNumber(value);
                if (!flag)
                {
                    return;
                }
                this._PortNumber = value;
            }
        }

        /// <summary>
        /// クローンの作成
        /// </summary>
        /// <returns></returns>
        public BitPort Clone()
        {
            // Each entry goes through BitData.Clone rather than being shared by reference with the
            // new instance.
            var portTable = new Dictionary<PortType, BitData>();
            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                // PortTypeが列挙に含まれていない（global）で使う予定
                // BitPortを使いまわしていて、このメソッドを逆に使用していない限り大丈夫…
                if (this.PortTable.ContainsKey(type))
                {
                    portTable[type] = this.PortTable[type].Clone();
                }
            }
            // The object initializer runs after the constructor, so PortNumber's setter re-applies
            // this instance's used flags onto the cloned entries through the packed integer. The
            // setter calls Max on the position list, so this needs at least one defined position.
            var port = new BitPort(portTable)
            {
                PortNumber = this.PortNumber,
            };
            return port;
        }

        /// <summary>
        /// 他グループ（global）から取り込む
        /// </summary>
        /// <param name="source"></param>
        public void TakeOver(BitPort source)
        {
            // Only turns flags on: a port becomes used when this instance has a position for it
            // and the source marks it used. Ports the source leaves unused keep their current flag
            // here.
            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                // PortTypeが列挙に含まれていない（global）で使う予定
                // BitPortを使いまわしていて、このメソッドを逆に使用していない限り大丈夫…
                if (this.Contains(type)
                    && source.GetUsed(type))
                {
                    this.SetUsed(type, source.GetUsed(type));
                }
            }
        }

        /// <summary>
        /// 使用していないことにする
        /// </summary>
        public void Clear()
        {
            // Resets every used flag; names and positions stay as they are.
            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                // UsedをFlaseにする
                this.SetUsed(type, false);
            }
        }
        #endregion

        #region ポート番号(ビット数値を管理)に絡むメソッド
        /// <summary>
        /// ポート番号(ビット数値)をセットできるか
        /// </summary>
        /// <param name="protNumber"></param>
        /// <returns></returns>
        public bool CanSetPortNumber(int portNumber)
        {
            // Same checks as TrySetPortNumber, but no flag changes. After Reverse, index i of the
            // array is read as bit i. The value is refused when the array reaches past the highest
            // defined position, or when an index that is not a defined position holds anything but
            // 0.
            var portPositionList = this.GetPortPositionListInDescendingOrder();
            // 降順の配列（一番上の位置）
            int maxPosition = portPositionList.Max();
            var portNumberBitArray = portNumber.ChangeBitArray().Reverse().ToArray();
            // Example: with a top position of 2, an array of length 4 has index 3 beyond it; 2 <
            // 3, so the value is refused.
            if (maxPosition < portNumberBitArray.Length - 1)
            {
                return false;
            }
            // 一番上の位置
            System.Convert.ToInt32(portPositionList[0]);
            // portPositionList[0] is the highest position because the list is descending. The loop
            // walks down to 0 from there, or from the array's last index if that is lower.
            for (int i = Math.Min(portPositionList[0], portNumberBitArray.Length - 1); i >= 0; i -= 1)
            {
                if (portPositionList.Contains(i))
                {
                    // A defined position may hold 0 or 1; any other entry fails.
                    if (portNumberBitArray[i] != 1
                        && portNumberBitArray[i] != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    if (portNumberBitArray[i] != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #endregion
        #region 内部処理メソッド

        #region 初期化

        /// <summary>
        /// 各ポート状態を初期化する
        /// </summary>
        private void Initialize()
        {
            this.PortTable = new Dictionary<PortType, BitData>();
        }
        #endregion

        #region ポート番号(ビット数値を管理)に絡むメソッド
        /// <summary>
        /// ポート番号を設定する
        /// </summary>
        /// <param name="portNumber">ビット数値（十進数）を指定</param>
        /// <returns>番号セットができたか</returns>
        private bool TrySetPortNumber(int portNumber)
        {
            // The whole array is validated before any flag changes, collecting the indexes that
            // hold 1. Only then are all flags cleared and the collected ones set, so a refused
            // value leaves the previous state intact.
            var portList = this.GetPortTableKeyPosition();
            var portPositionList = this.GetPortPositionListInDescendingOrder();
            // 降順の配列（一番上の位置）
            int topPosition = portPositionList.Max();
            var portNumberBitArray = portNumber.ChangeBitArray().Reverse().ToArray();
            if (topPosition < portNumberBitArray.Length - 1)
            {
                return false;
            }
            var portUsedPosition = new List<int>();
            for (int i = 0; i <= portNumberBitArray.Length - 1; i += 1)
            {
                int position = i;
                if (portPositionList.Contains(position))
                {
                    if (portNumberBitArray[position] != 1
                        && portNumberBitArray[position] != 0)
                    {
                        return false;
                    }
                    if (portNumberBitArray[position] == 1)
                    {
                        portUsedPosition.Add(position);
                    }
                }
                else
                {
                    if (portNumberBitArray[position] != 0)
                    {
                        return false;
                    }
                }
            }

            // 初期化
            this.Clear();
            // 使用状態を変更する
            foreach (var position in portUsedPosition)
            {
                // Every collected index is a defined position and so a key of portList; the
                // BitData objects there are the same ones held in PortTable.
                portList[position].IsUsed = true;
            }
            return true;

        }

        /// <summary>
        /// ポート番号を取得する
        /// </summary>
        /// <returns></returns>
        private int GetPortNumberFromBitIsUsed()
        {
            // Adds 2^position for each used port with a defined position; for example, used ports
            // at 0 and 3 give 1 + 8 = 9. Convert.ToInt32 throws OverflowException for a position
            // of 31 or more, so positions are expected to stay within 0..30.
            var portList = this.GetPortTableKeyPosition();
            var portPositionList = this.GetPortPositionListInDescendingOrder();
            int portNumber = 0;
            foreach (var position in portPositionList)
            {
                if (portList.ContainsKey(position)
                    && portList[position].IsUsed)
                {
                    portNumber += System.Convert.ToInt32(Math.Pow(2, position));
                }
            }
            return portNumber;
        }

        /// <summary>
        /// ポートテーブルをビットの降順に並べる
        /// </summary>
        /// <returns></returns>
        private List<int> GetPortPositionListInDescendingOrder()
        {
            List<int> portPositionList = new List<int>(this.GetPortTableKeyPosition().Keys);
            // Sorts ascending, then reverses, so the highest position comes first; for example,
            // {2,0,5} becomes {5,2,0}.
            portPositionList.Sort((int a, int b) => { return a - b; });
            portPositionList.Reverse();
            return portPositionList;
        }

        /// <summary>
        /// ポートテーブルをビット位置のキーテーブルに変更して返す
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, BitData> GetPortTableKeyPosition()
        {
            // Builds a position-keyed view over the same BitData objects, so setting IsUsed
            // through it changes PortTable. Entries at position -1 or lower are skipped. Two types
            // sharing a position make Add throw ArgumentException.
            var portList = new Dictionary<int, BitData>();
            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                if (!this.PortTable.ContainsKey(type)
                    || this.PortTable[type].BitPosition <= -1)
                {
                    continue;
                }
                portList.Add(this.PortTable[type].BitPosition, this.PortTable[type]);
            }
            return  portList;
        }
        #endregion
        #endregion

    }
    #endregion
}
