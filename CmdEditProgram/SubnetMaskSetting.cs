/*
 * Keeps a four-octet subnet mask and accepts only masks whose bits are one unbroken run of ones
 * followed by zeros. Each octet setter tests the new octet together with the other three current
 * octets through IsSubnetMask. If the test fails, the setter drops the write without reporting
 * anything. Whole-mask writes go through CanSetValue, which runs the base check, a count of
 * exactly four, the same contiguity test and a rule against 255.255.255.255. Clone and TakeOver
 * pass all four octets in a single TrySetValue call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// These octet properties hide the AddressSetting ones rather than override them, so the mask
    /// check runs only when the setter is reached through a SubnetMaskSetting reference.
    /// </summary>
    class SubnetMaskSetting : AddressSetting, ITakeOverable<SubnetMaskSetting>
    {
        // サブネットマスクの取得、書き込みは制限あり。
        #region Property

        public new int DotAddress1
        {
            get { return this.DotAddressList[0].Value; }
            set
            {
                if (this.IsSubnetMask(value, this.DotAddress2, this.DotAddress3, this.DotAddress4) == false)
                {
                    return;
                }
                this.DotAddressList[0].TrySetValue(value);
            }
        }

        public new int DotAddress2
        {
            get { return this.DotAddressList[1].Value; }
            set
            {
                if (IsSubnetMask(this.DotAddress1, value, this.DotAddress3, this.DotAddress4) == false)
                {
                    return;
                }
                this.DotAddressList[1].TrySetValue(value);
            }
        }

        public new int DotAddress3
        {
            get { return this.DotAddressList[2].Value; }
            set
            {
                if (IsSubnetMask(this.DotAddress1, this.DotAddress2, value, this.DotAddress4) == false)
                {
                    return;
                }
                this.DotAddressList[2].TrySetValue(value);
            }
        }

        public new int DotAddress4
        {
            get { return this.DotAddressList[3].Value; }
            set
            {
                if (IsSubnetMask(this.DotAddress1, this.DotAddress2, this.DotAddress3, value) == false)
                {
                    return;
                }
                this.DotAddressList[3].TrySetValue(value);
            }
        }

        #endregion


        /// <summary>
        /// No mask test happens in this constructor; the initial octets are handed to
        /// AddressSetting as given.
        /// </summary>
        public SubnetMaskSetting(IEnumerable<int> initAddress) : base(initAddress)
        { 
        }


        #region Method


        public new SubnetMaskSetting Clone()
        {
            // 1桁ずつ代入すると残り3桁との組合せで検証されて弾かれる桁が出るので、4桁まとめて設定する
            var clone = new SubnetMaskSetting((int[])this.InitialValue.ToArray().Clone());
            clone.TrySetValue(new[] { this.DotAddress1, this.DotAddress2, this.DotAddress3, this.DotAddress4 });
            return clone;
        }

        /// <summary>
        /// Intanceを指定したSourceにて上書きする。
        /// </summary>
        /// <param name="source">上書きに使用するインスタンス。</param>
        /// <returns>結果。</returns>
        public new bool TakeOver(SubnetMaskSetting source)
        {
            // The result is that of TrySetValue. A null source fails on the first property read,
            // which is why callers go through IfCanTakeOver.
            return this.TrySetValue(new[] { source.DotAddress1, source.DotAddress2, source.DotAddress3, source.DotAddress4 });
        }

        /// <summary>
        /// サブネットマスクのセットを検証し、成功する場合はTrueを返す。
        /// </summary>
        /// <param name="address">検証対象のサブネットマスク。</param>
        /// <returns>検証結果。</returns>
        public override bool CanSetValue(IEnumerable<int> address)
        {
            // AddressSetting's own rules come first; the mask-specific ones below only narrow what
            // it accepts.
            if (base.CanSetValue(address) == false)
            {
                return false;
            }

            // The sequence is read once into a list. A count other than four returns false before
            // any index is read.
            var address_int = address.ToList();

            if (address_int.Count() != 4)
            {
                return false;
            }

            if (this.IsSubnetMask(address_int[0], address_int[1], address_int[2], address_int[3]) == false)
            {
                return false;
            }

            if (address_int[0] == 255 && address_int[1] == 255 && address_int[2] == 255 && address_int[3] == 255)
            {
                return false;
            }

            return true;
        }

        // サブネットマスク妥当性チェック。引数はアドレス。(‘0’と‘1’が混在している場合、'0'以下に1が含まれている場合、Falseを返す)
        private bool IsSubnetMask(int address1, int address2, int address3, int address4)
        {
            // Each octet becomes a digit string, padded on the left with '0' to eight characters.
            // The four strings are joined with the first octet leftmost.
            string binaryStr1 = string.Join("", IntExtension.ChangeBitArray(address1));
            string binaryStr2 = string.Join("", IntExtension.ChangeBitArray(address2));
            string binaryStr3 = string.Join("", IntExtension.ChangeBitArray(address3));
            string binaryStr4 = string.Join("", IntExtension.ChangeBitArray(address4));

            string subnetInfo = binaryStr1.PadLeft(8, '0') + binaryStr2.PadLeft(8, '0') +
                                                binaryStr3.PadLeft(8, '0') + binaryStr4.PadLeft(8, '0');

            Boolean refBit = false;
            for (int i = 0; i <= subnetInfo.Length - 1; i++)
            {
                string info = subnetInfo.Substring(i, 1);

                if (info == "1")
                {
                    if (refBit ==true)
                    {
                        return false;
                    }
                }
                else if (info == "0") 
                {
                    refBit =true ;
                }
            }            
            return true;
        }
        #endregion

    }
}
