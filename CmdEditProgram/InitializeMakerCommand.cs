/*
 * Reads maker command patterns from an XML file into MakerCommandPattern objects. ReadResource
 * scans for MakerCommand elements and hands each one to the inner GetMakerCommandPattern(reader),
 * which fills fields from the Maker, Memo, Size and Command children until the closing
 * MakerCommand tag. Maker names go through MakerID.Create, so equal names share one static ID
 * across all loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;

namespace CmdEditProgram
{
	class InitializeMakerCommand
	{
		private string FileName { get; set; }
		public InitializeMakerCommand(string fileName)
		{
			FileName = fileName;
		}
		public MakerCommandPattern[] GetMakerCommandPattern()
		{
			var patternsList = ReadResource();
			// A missing file gives null rather than an empty array; a file with no MakerCommand
			// elements gives an empty array.
			if (patternsList == null) return null;
			return patternsList.ToArray();
		}

		private List<MakerCommandPattern> ReadResource()
		{
			var fileName = FileName;
			if (!File.Exists(fileName)) return null;
			var patterns = new List<MakerCommandPattern>();

			using (var reader = XmlReader.Create(fileName))
			{
				while (reader.Read())
				{
					if (reader.NodeType != XmlNodeType.Element) continue;
					if(reader.LocalName == "MakerCommand")
					{
						var pattern = GetMakerCommandPattern(reader);
						// A null here means the Size text was not an integer, so that pattern is
						// dropped.
						if (pattern != null) patterns.Add(pattern);
					}
					reader.MoveToElement();
				}
			}
			return patterns;
		}

		private MakerCommandPattern GetMakerCommandPattern(XmlReader reader)
		{
			var pattern = new MakerCommandPattern();
			while(!(reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "MakerCommand"))
			{
				// If the document ends before the closing tag, the partly filled pattern is still
				// returned.
				if (!reader.Read()) return pattern;
				if (reader.NodeType == XmlNodeType.Element)
				{
					switch (reader.LocalName)
					{
						case "Maker":
							pattern.MakerID = MakerID.Create(reader.ReadString());
							break;
						case "Memo":
							pattern.Memo = reader.ReadString();
							break;
						case "Size":
							if (!int.TryParse(reader.ReadString(), out int size)) return null;
							pattern.DataSize = size;
							break;
						case "Command":
							// Values are comma-separated hex, so "0A,FF" becomes [10, 255]; a
							// value that is not valid hex makes Convert.ToInt32 throw.
							var commandData = reader.ReadString()
								.Split(',')
								.Select(s => Convert.ToInt32(s, 16)).ToArray();
							pattern.CommandData = commandData;
							break;
					}
					reader.MoveToElement();
				}
			}
			return pattern;
		}
	}
}
