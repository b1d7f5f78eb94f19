/*
 * Pairs a ConfigFileReader and a ConfigFileWriter built over the given FileReader and FileWriter.
 * Read and Write pass the ApplicationConfiguration and file name straight through to them.
 */
using GeneralPurpose;

namespace CmdEditProgram
{
    class ConfigFile
    {
        private ConfigFileReader FileReader { get; set; }
        private ConfigFileWriter FileWriter { get; set; }

        public ConfigFile(FileWriter writer, FileReader reader)
        {
            this.FileReader = new ConfigFileReader(reader);
            this.FileWriter = new ConfigFileWriter(writer);
        }

        public ApplicationConfiguration Read(string fileName)
        {
            return this.FileReader.Read(fileName);
        }

        public void Write(ApplicationConfiguration config, string fileName)
        {
            this.FileWriter.Write(config, fileName);
        }
    }
}
