/*
 * Loads PJLink command patterns from an XML file. ReadResource scans the document for
 * PJLinkCommand elements and passes the shared reader to the private GetPJLinkCommandPattern
 * overload, which consumes child elements up to the matching end tag and fills one
 * PJLinkCommandPattern. The public method returns the list as an array, or null when the file is
 * absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace CmdEditProgram
{
    class InitializePJLinkCommand
    {
        string FileName
        {
            get;
            set;
        }

        public InitializePJLinkCommand(string fileName)
        {
            FileName = fileName;
        }

        public PJLinkCommandPattern[] GetPJLinkCommandPattern()
        {
            var readData = ReadResource();

            // ないよ。
            if (readData == null)
            {
                return null;
            }

            return readData.ToArray();
        }

        private List<PJLinkCommandPattern> ReadResource()
        {
            // A missing file yields null rather than an empty list, and the public method passes
            // that null through.
            if(!File.Exists(FileName))
            {
                return null;
            }

            // 返り値
            var retval = new List<PJLinkCommandPattern>();


            using (var reader = XmlReader.Create(FileName))
            {
                while (reader.Read())
                {
                    // 開始タグだったら処理しやすい奴作って追加する
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // PJLinkのコマンドの場合
                        if (reader.LocalName == "PJLinkCommand")
                        {
                            // The reader is still on the start tag here. The helper advances it,
                            // so the outer Read continues after the closing tag.
                            retval.Add(GetPJLinkCommandPattern(reader));
                        }

                        // 属性だった場合スルー
                        reader.MoveToElement();
                    }
                }
            }

            return retval;
        }

        private PJLinkCommandPattern GetPJLinkCommandPattern(XmlReader reader)
        {
            var retval = new PJLinkCommandPattern();

            // The loop stops only on the PJLinkCommand end tag. Nested elements with other names
            // are skipped.
            while ((reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "PJLinkCommand"))
            {
                // Read 戻りがfalseなら、NodeType = None
                if (!reader.Read())
                {
                    // If input ends before the closing tag, the partly filled pattern is returned.
                    return retval;
                }

                // 開始タグだったら中身を読み取って設定する
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.LocalName)
                    {
                        case "Memo":
                            retval.Memo = reader.ReadString();
                            break;
                        case "Command":
                            var pattern = reader.ReadString();
                            // Each comma-separated token is parsed as hex, e.g. "1F,0A" gives {31,
                            // 10}. A non-hex token throws.
                            var command = pattern.Split(',').Select(s => Convert.ToInt32(s, 16)).ToArray();
                            retval.CommandData = command;
                            break;
                        case "Size":
                            int size ;
                            // A non-numeric Size abandons the whole pattern and returns null.
                            if(!int.TryParse(reader.ReadString(), out size ))
                            {
                                return null;
                            }
                            retval.DataSize = size;
                            break;
                    }
                    // 属性だった場合スルー
                    reader.MoveToElement();
                }
            }

            return retval;
        }
    }
}
