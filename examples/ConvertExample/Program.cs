/*
 * Example caller of eCTDConvert.dll. "ConvertExample.exe v4 <application folder>" converts the
 * v3.2.2 sequences of the folder to v4.0 submission units; "ConvertExample.exe v3 <folder>" converts
 * the submission units of the folder back to v3.2.2. It prints the code that VersionConverter
 * returns: 1 converted, 2 missing folder or error, 3 nothing to convert, 4 a sequence folder given.
 */
using System;
using eCTDConvert;

namespace ConvertExample
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2 || (args[0] != "v4" && args[0] != "v3"))
            {
                Console.WriteLine("usage: ConvertExample.exe v4|v3 <folder>");
                return 1;
            }
            int code = args[0] == "v4" ? VersionConverter.ConvertToV4(args[1]) : VersionConverter.ConvertToV3(args[1]);
            Console.WriteLine(code);
            return 0;
        }
    }
}
