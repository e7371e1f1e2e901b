// Stand-in for the Crestron control processor's part (the host is not rebuilt): loads the module as a processor
// does, drives its inputs from typed lines and prints its outputs and log lines.
// Run: dotnet run --project stubs/Processor -- <IPADDR> [<OPTIONALOFFLINEKEY>]
using System;
using Crestron.Logos.SplusObjects;
using UserModule_HDANYWHERE__ZENVATIX__V2_00;

namespace Processor
{
    /// <summary>
    /// Starts the module, then reads "d join 0|1" and "a join value" lines from standard input until it ends.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Loads the module as a processor does: creates it, sets IPADDR (10) and OPTIONALOFFLINEKEY (11), then starts
        /// it, with outputWritten hearing every output it writes.
        /// </summary>
        public static UserModuleClass_HDANYWHERE__ZENVATIX__V2_00 Start(string ipAddress, string offlineKey, Action<string, uint, string> outputWritten)
        {
            var module = new UserModuleClass_HDANYWHERE__ZENVATIX__V2_00("HDANYWHERE", "1", CrestronStringEncoding.eEncodingASCII);
            module.OutputWritten += outputWritten;
            module.LogosSplusInitialize();
            module.m_ParameterList[10].Value = ipAddress;
            module.m_ParameterList[11].Value = offlineKey;
            module.LogosSimplSharpInitialize();
            module.FunctionMain(null);
            return module;
        }

        public static void Main(string[] args)
        {
            var module = Start(args.Length > 0 ? args[0] : "", args.Length > 1 ? args[1] : "",
                (kind, join, value) => Console.WriteLine("{0} output {1} = {2}", kind, join, value));

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                uint join;
                ushort value;
                DigitalInput digital;
                AnalogInput analog;
                if (words.Length != 3 || !uint.TryParse(words[1], out join) || !ushort.TryParse(words[2], out value))
                {
                    Console.WriteLine("cannot read \"{0}\": type d <join> <0|1> or a <join> <value>", line);
                }
                else if (words[0] == "d" && value <= 1 && module.m_DigitalInputList.TryGetValue(join, out digital))
                {
                    digital.Set(value == 1);
                }
                else if (words[0] == "a" && module.m_AnalogInputList.TryGetValue(join, out analog))
                {
                    analog.Set(value);
                }
                else
                {
                    Console.WriteLine("no such input: \"{0}\"", line);
                }
            }
        }
    }
}
