/*
 * Command-line tool that reads or writes configuration values through ConfigStore, handling each
 * argument in order. An argument starting with /get:, in any letter case, prints the value stored
 * under the rest of the argument. One starting with /set: stores key=value and echoes it. Each
 * action builds its own ConfigStore with two null arguments; with no arguments at all, usage text
 * is printed instead.
 */
using System;

namespace Lleap.Common.Configs
{
    class Program
    {
        private const string GETTER = "/get:";
        private const string SETTER = "/set:";
        private const char EQUALS = '=';
        
        static void Main(string[] args)
        {
            foreach (var arg in args)
            {
                // Reset for every argument, so an argument matching neither prefix leaves both
                // flags false and is skipped silently.
                bool isGetter = false;
                bool isSetter = false;
                string key = null;
                string value = null;

                if (arg.StartsWith(GETTER, StringComparison.InvariantCultureIgnoreCase))
                {
                    isGetter = true;
                    // For example "/GET:Port" gives key "Port"; "/get:" alone passes an empty key.
                    key = arg.Substring(GETTER.Length);
                }
                else if (arg.StartsWith(SETTER, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Splits at the first '=' only, so the value may hold '='; an argument with no
                    // '=' is ignored like one matching neither prefix.
                    string[] pair = arg.Substring(SETTER.Length).Split(EQUALS, 2);
                    isSetter = pair.Length == 2;
                    key = pair[0];
                    value = isSetter ? pair[1] : null;
                }
                
                if (isGetter)
                {
                    string v = new ConfigStore(null, null).GetValue(key);
                    // Write adds no newline, so results from several arguments run together on one
                    // line.
                    Console.Write(v);
                }
                
                if (isSetter)
                {
                    new ConfigStore(null, null).SetValue(key, value);
                    Console.Write(key + " = " + value);
                }
            }
            
            if (args.Length == 0)
            {
                Console.WriteLine(@"LLEAPConfigCommand.exe");
                Console.WriteLine(@"Usage: ");
                Console.WriteLine(@"LLEAPConfigCommand.exe ""/get:<key>""");
                Console.WriteLine(@"LLEAPConfigCommand.exe """ + SETTER + "<key>" + EQUALS + "<value>\"");
                Console.WriteLine(@"NOTE! This command does not know about any interface attributes");
                Console.WriteLine(@"NOTE! Default values and Aliases are unknown.");
            }
        }
    }
}
