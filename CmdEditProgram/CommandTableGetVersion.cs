/*
 * Builds the @GIV query and uses the model name and version in the reply to replace the unit's
 * product. The reply must have exactly two fields. The model name has two fixed substrings removed
 * and is then matched against the Product instances returned by InstanceFactory for every Product
 * subclass. The matched instance is given the version text and becomes unitData.UnitProduct.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// モデル名とバージョンを取得するコマンドクラスです。
    /// </summary>
    class CommandTableGetVersion : ClientCommandTable<PatternGetVersion>
    {
        #region テーブル取得

        /// <summary>
        /// パターンに沿ったクエリ作成のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetVersion, Func<Object, UnitData, string>>();
            Func<Object, UnitData, string> f = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetVersion.SEND_DEFAULT, f);
        }

        /// <summary>
        /// パターンに沿ったクエリ解釈のテーブルをセットするメソッドです。
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // クエリ解釈テーブルを初期化する。
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetVersion, Func<string, Object, ErrorCode>>();
            Func<string, Object, ErrorCode> f1 = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternGetVersion.PROCESS_DEFAULT, f1);
        }

        #endregion

        #region 処理メソッド
        /// <summary>
        /// モデル名とバージョンを取得するコマンドクエリです。
        /// </summary>
        /// <returns>"@GIV,変更した本体内容LF"</returns>
        public string GetSendCommandFromUnitData(Object parameter, UnitData unitData)
        {
            // Returns the fixed query text without reading either argument.
            return "@GIV";
        }


        /// <summary>
        /// モデル名とバージョン取得コマンドを処理するメソッドです。
        /// </summary>
        /// <param name="message">コマンドメッセージです。</param>
        /// <param name="data">このコマンドクラスでは、使用しない。</param>
        /// <returns>エラーコード</returns>
        public ErrorCode GetUnitDataFromCommand(string message, Object data)
        {
            // nullチェック
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            // 期待する引数クラスではなかったら、エラー。
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] overMessage = new string[128];
            int param = GeneralPurpose.StringFormat.mGetParamString(message, ref overMessage, true);

            // The reply must have exactly two fields: field 0 is the model name and field 1 is the
            // version.
            if(param != 2)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // 製品名("SL"、"TB"の部分は省く)
            string productName = overMessage[0].Replace("SL", string.Empty).Replace("TB", string.Empty);

            // 型名で差し替えてくる場合、古い型名が無害でなく、引っかかってくるので前後で判定する。
            Product exchangeProduct = null;

            // 全製品リストを作る。GetSubClassInstanceListでは、実体を生成するコンストラクタが必要。
            List<Product> allProductList = new List<Product>();
            // The list is built again on every call. The Where filter keeps only the entries that
            // are Product, so the cast in Select cannot fail.
            allProductList = GeneralPurposeClass.InstanceFactory.GetSubClassInstanceList(typeof(Product))
                                                                .Where((x) => x is Product)
                                                                .Select((x) => (Product)x)
                                                                .ToList();
            switch (productName)
            {
                // 完全一致すると誤認識してしまうもの
                case "MSD-701UHD":
                    // Each of these four names must equal a ProductName exactly. If there is no
                    // exact match, exchangeProduct stays null and the reply is rejected.
                    exchangeProduct = allProductList.Find((x) => x.ProductName == productName);
                    break;
                case "MSD-702UHD":
                    exchangeProduct = allProductList.Find((x) => x.ProductName == productName);
                    break;
                case "MSD-701":
                    exchangeProduct = allProductList.Find((x) => x.ProductName == productName);
                    break;
                case "MSD-702":
                    exchangeProduct = allProductList.Find((x) => x.ProductName == productName);
                    break;

                // These three received names all select the single product whose name is the fixed
                // text in the Find below.
                case "ICP-V41UC":
                case "ICP-V41UT":
                case "ICP-V41UV":
                    exchangeProduct = allProductList.Find((x) => x.ProductName == "ICP-V41U");
                    break;

                // Any other name selects the first product, in list order, whose ProductName
                // contains it, so list order decides between several candidates.
                default:

                    // そのほかは、含まれてさえいればいいでしょ.
                    exchangeProduct = allProductList.Find((x) => x.ProductName.IndexOf(productName) >= 0);
                    break;
            }

            if (exchangeProduct == null)
            {
                // When no product matches, UnitProduct and the version are left unchanged.
                return ErrorCode.PARAMETER_ERROR;
            }

            string version = overMessage[1];

            // The version is stored as received, with no parsing or format check.
            exchangeProduct.ProductVersion = version;
            unitData.UnitProduct = exchangeProduct;


            return ErrorCode.NORMAL;
        }

        #endregion

        /// <summary>
        /// 応答処理コマンド
        /// </summary>
        public override string CheckCommandFormat { get; protected set; } = "@GIV";
    }
}
