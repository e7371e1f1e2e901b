/*
 * Starts the module without a licence and records every output it writes. It checks the two
 * digital outputs set at start, then pulses every digital input and sets every analog input. Each
 * one must log the invalid-licence message and write no output. A response fed in afterwards must
 * appear on serial output 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Processor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvatix.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void StartsAsAProcessorLoadsItAndRefusesCommandsWithoutALicence()
        {
            var written = new List<string>();
            var module = Program.Start("127.0.0.1:9", "", (kind, join, value) => written.Add(kind + " " + join + " = " + value));
            Assert.Equal(new[] { "digital 0 = 0", "digital 1 = 0" }, written);

            var log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            try
            {
                for (uint join = 0; join <= 55; join++)
                {
                    module.m_DigitalInputList[join].Set(true);
                    module.m_DigitalInputList[join].Set(false);
                }
                for (uint join = 0; join <= 103; join++)
                {
                    module.m_AnalogInputList[join].Set(1);
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            // Every command input (POWER_ON and SWITCH_OUTPUT#[2] among them) reaches the licence check, no further.
            Assert.Equal(4 + 52 * 2 + 104, log.ToString().Split("Licence is invalid").Length - 1);
            Assert.Equal(2, written.Count);

            module.ONHDANYWHERERESPONSE("output b switched to input 3");
            // The response becomes the third written entry, after the two startup writes.
            Assert.Equal("serial 0 = output b switched to input 3", written[2]);
        }
    }
}
