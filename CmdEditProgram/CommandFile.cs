/*
 * Reads command files as UnitData, trying the XML reader first and the older-format reader only
 * when XML parsing throws XmlException; Write always uses the XML writer. All three are built over
 * the FileReader and FileWriter passed in.
 */
using GeneralPurpose;
using System.IO;
using System.Xml;

namespace CmdEditProgram
{ 
    class CommandFile
    {
        private xmlFileReader FileReader { get; set; }
        private xmlFileWriter FileWriter { get; set; }
        private OldCommandFileFormat OldFileReader { get; set; }

        public CommandFile(FileWriter writer, FileReader reader)
        {
            this.FileReader = new xmlFileReader(reader);
            this.FileWriter = new xmlFileWriter(writer);
            this.OldFileReader = new OldCommandFileFormat(reader);
        }

        public UnitData Read(string fileName)
        {
            UnitData unitData;
            try
            {
                unitData = this.FileReader.Read(fileName);
            }
            catch (XmlException)
            {
                // A null from the older format becomes an IOException raised inside the catch,
                // which replaces the XmlException.
                unitData = this.OldFileReader.Read(fileName);
                if(unitData == null) { throw new IOException(); }
            }
            // Also covers the XML reader's null for a missing file or an unknown product, which
            // never reaches the older format.
            if(unitData == null) { throw new IOException(); }
            return unitData;
        }

        public void Write(UnitData unitData, string fileName)
        {
            this.FileWriter.Write(unitData, fileName);
        }
    }
}
