using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Lleap.Common.Configs
{
    /// <summary>
    /// Starts the program through its own entry point and checks what it prints.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Runs the program with the given arguments and returns what it printed.
        /// </summary>
        private static string Run(params string[] args)
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Assembly.Load("ConfigCommand").EntryPoint.Invoke(null, new object[] { args });
            return output.ToString();
        }

        [Fact]
        public void SetInOneRunIsPrintedByGetInTheNext()
        {
            Assert.Equal("Url = http://host/?a=b", Run("/set:Url=http://host/?a=b"));
            Assert.Equal("http://host/?a=b", Run("/GET:Url"));
        }

        [Fact]
        public void UsageOnlyWithNoArguments()
        {
            Assert.Contains("Usage: ", Run());
            Assert.Equal("", Run("Volume"));
        }
    }
}
