/*
 * Holds an IPv4-style address as four octets. Each octet is a SettingItems bounded to 0–255, with
 * its own initial value taken from InitialValue. Initialize builds the four items from
 * InitialValue, so every constructor must set InitialValue before calling it. The parameterless
 * constructor relies on the default 192.168.1.199. Single octets are read and written through
 * DotAddress1–4, which index the list. CanSetValue and TrySetValue handle all four at once, and
 * Clear, Clone and TakeOver reset, copy or overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// IP Addressクラス。
    /// </summary>
    class AddressSetting : ITakeOverable<AddressSetting>
    {
        /// <summary>
        /// 定義されているIP Addressの実体。
        /// </summary>
        protected List<SettingItems> DotAddressList { get; set; }

        /// <summary>
        /// IPアドレスの第1アドレス部。
        /// </summary>
        public virtual int DotAddress1
        {
            get { return this.DotAddressList[0].Value; }
            // The result of TrySetValue is dropped here and in the other three setters. An
            // out-of-range octet such as 300 leaves the current value unchanged, and nothing tells
            // the caller.
            set { this.DotAddressList[0].TrySetValue(value); }
        }

        /// <summary>
        /// IPアドレスの第2アドレス部。
        /// </summary>
        public virtual int DotAddress2
        {
            get { return this.DotAddressList[1].Value; }
            set { this.DotAddressList[1].TrySetValue(value); }
        }

        /// <summary>
        /// IPアドレスの第3アドレス部。
        /// </summary>
        public virtual int DotAddress3
        {
            get { return this.DotAddressList[2].Value; }
            set { this.DotAddressList[2].TrySetValue(value); }
        }

        /// <summary>
        /// IPアドレスの第4アドレス部。
        /// </summary>
        public virtual int DotAddress4
        {
            get { return this.DotAddressList[3].Value; }
            set { this.DotAddressList[3].TrySetValue(value); }
        }

        /// <summary>
        /// 初期値。
        /// </summary>
        protected List<int> InitialValue { get; set; } = new List<int>() { 192, 168, 1, 199 };

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public AddressSetting()
        {
            this.Initialize();
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="initAddress">初期設定値。</param>
        public AddressSetting(IEnumerable<int> initAddress)
        {
            if (initAddress == null)
            {
                throw new ArgumentException();
            }

            // Count() enumerates the whole sequence. Anything other than exactly four values, for
            // example three, is rejected.
            if (initAddress.Count() != 4)
            {
                throw new ArgumentException();
            }

            // ToList makes a new list, so later changes to the caller's sequence do not reach the
            // stored initial values.
            this.InitialValue = initAddress.ToList();

            // Must come after InitialValue is replaced, because Initialize reads InitialValue[0]
            // to [3] to seed each octet.
            this.Initialize();
        }

        /// <summary>
        /// インスタンスを初期状態に戻す。
        /// </summary>
        public void Clear()
        {
            foreach (var address in this.DotAddressList)
            {
                // Each octet returns to the initial value it was created with, not to 0.
                address.Clear();
            }
        }

        /// <summary>
        /// 複製を行う。
        /// </summary>
        /// <returns>複製されたインスタンス。</returns>
        public AddressSetting Clone()
        {
            // The clone gets its own array copy of the initial values, so its Clear restores the
            // same defaults. The object initializer then copies the current octets through the
            // setters.
            return new AddressSetting((int[])this.InitialValue.ToArray().Clone())
            {
                DotAddress1 = this.DotAddress1,
                DotAddress2 = this.DotAddress2,
                DotAddress3 = this.DotAddress3,
                DotAddress4 = this.DotAddress4,
            };
        }

        /// <summary>
        /// インスタンスを文字列に変換する。
        /// </summary>
        /// <returns>文字列。</returns>
        public override string ToString()
        {
            // Octets are joined with commas rather than dots, for example "192,168,1,199".
            return string.Join(",", this.DotAddressList.Select(s => s.Value));
        }

        /// <summary>
        /// Intanceを指定したSourceにて上書きする。
        /// </summary>
        /// <param name="source">上書きに使用するインスタンス。</param>
        /// <returns>結果。</returns>
        public bool TakeOver(AddressSetting source)
        {
            // Goes through the setters, so an octet the target rejects keeps its old value. The
            // method returns true in every case, and a null source throws.
            this.DotAddress1 = source.DotAddress1;
            this.DotAddress2 = source.DotAddress2;
            this.DotAddress3 = source.DotAddress3;
            this.DotAddress4 = source.DotAddress4;
            return true;
        }

        /// <summary>
        /// IP Addrのセットを検証し、成功する場合はTrueを返す。
        /// </summary>
        /// <param name="address">検証対象のIP Addr。</param>
        /// <returns>検証結果。</returns>
        public virtual bool CanSetValue(IEnumerable<int> address)
        {
            // Guards against a list that is not built or does not hold four items, since the loop
            // below indexes positions 0–3.
            if (this.DotAddressList == null) return false;
            if (this.DotAddressList.Count() != 4) return false;

            // A null address throws here from Count(). An address of any length other than four
            // returns false.
            if (address.Count() != 4) return false;
            var address_int = address.ToList();

            for (int i = 0; i <= 3; i++)
            {
                // Each value is checked against its own octet's range, so [10, 0, 256, 1] fails at
                // index 2.
                if (this.DotAddressList[i].CanSetValue(address_int[i]) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// IP Addrのセットを試行し、成功する場合はTrueを返す。
        /// </summary>
        /// <param name="address">試行対象のIP Addr。</param>
        /// <returns>試行結果。</returns>
        public bool TrySetValue(IEnumerable<int> address)
        {
            // All four values are validated before any is written, so a rejected octet is found
            // before the list changes.
            if (this.CanSetValue(address) == false)
            {
                return false;
            }

            var address_int = address.ToList();

            for (int i = 0; i <= 3; i++)
            {
                if (this.DotAddressList[i].TrySetValue(address_int[i]) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 共通初期化処理。
        /// </summary>
        protected void Initialize()
        {
            // Replaces any existing list and drops the current octet values. Every new octet is
            // bounded to 0–255 and starts at the matching InitialValue entry.
            this.DotAddressList = new List<SettingItems>();
            this.DotAddressList.AddRange(new SettingItems[]
                {
                    new SettingItems(new ValueMap(0, 255, InitialValue[0])),
                    new SettingItems(new ValueMap(0, 255, InitialValue[1])),
                    new SettingItems(new ValueMap(0, 255, InitialValue[2])),
                    new SettingItems(new ValueMap(0, 255, InitialValue[3])),
                }
            );
        }
    }
}
