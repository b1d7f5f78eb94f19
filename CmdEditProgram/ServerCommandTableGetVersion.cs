/*
 * Answers the version query and can also switch the unit's product. With no parameter, the current
 * product is kept. With one parameter, a product name, the validator looks the name up among
 * Product instances from InstanceFactory and stores the match in unitData.UnitProduct. The reply
 * and the later commands that read UnitProduct then use that product. The reply gives the product
 * name and its version.
 */
using System;
using System.Net.Sockets;
using System.Linq;
using CmdEditProgram.GeneralPurposeClass;
using GeneralPurpose;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class ServerCommandTableGetVersion : ServerCommandTable<PatternGetVersion>
    {
        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand1 = new Dictionary<PatternGetVersion, Func<string, UnitData, ErrorCode>>
            {
                { PatternGetVersion.PROCESS_DEFAULT, GetUnitDataFromCommand },
            };
        }

        protected override void SetTableGetReceiveCommandFromUnitData()
        {
            this.TableGetReceiveCommandFromUnitData1 = new Dictionary<PatternGetVersion, Func<string, UnitData, string>>
            {
                { PatternGetVersion.RETURN_DEFAULT, GetReceiveCommandFromUnitData },
            };
        }

        public ServerCommandTableGetVersion() : base()
        {
        }

        public override string CheckCommandFormat { get; protected set; } = "@GIV";

        public ErrorCode GetUnitDataFromCommand(string message, UnitData unitData)
        {
            string[] sendCmdLine = new string[128];
            int parameterNum = StringFormat.mGetParamString(message, ref sendCmdLine, true);

            // With no parameter nothing changes, and the reply reports the stored product.
            if(parameterNum == 0)
            {
                return ErrorCode.NORMAL;
            }
            if(parameterNum != 1)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            string productName = sendCmdLine[0];

            List<Product> productList = new List<Product>();
            // Gets instances of Product subclasses through InstanceFactory; the Where filter drops
            // any returned object that is not a Product, and the empty list created above is
            // replaced.
            productList = InstanceFactory.GetSubClassInstanceList(typeof(Product))
                .Where(x => x is Product)
                .Select(x => (Product)x).ToList();

            // Names are compared exactly with ==, so case matters. With duplicate names Find
            // returns the first match, and an unknown name is rejected without touching the unit
            // data.
            Product newProductValue = productList.Find(x => x.ProductName == productName);

            if (newProductValue == null)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // Replacing the product on the shared unit data changes the port counts and
            // specifications that the other tables read.
            unitData.UnitProduct = newProductValue;

            return ErrorCode.NORMAL;
        }

        public string GetReceiveCommandFromUnitData(string sendCommand, UnitData unitData)
        {
            string productName = unitData.UnitProduct.ProductName;

            // The reply has the form "@GIV,<name>,<version>".
            return "@GIV" + "," + productName + "," + unitData.UnitProduct.ProductVersion;
        }
    }
}
