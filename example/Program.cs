/*
 * Runs a transformer from the command line. It prints what the transformer supports and checks the
 * format ID given in args[1]. It then transforms the dump in directory args[0], reads optional
 * quick info from file args[2], and turns that into accounts info and back to native form. A
 * single DumpDescription carries the state between calls, and each call reads fields set by
 * earlier ones, so the call order matters. At least two arguments are needed.
 */
using System;
using System.IO;
using ForeignMigratorCore;
using PleskDumpTransform90;

// Does the host's part: loads the transformer and runs each job on one dump.
class Program
{
    static void Main(string[] args)
    {
        IDumpTransformer transformer = new Transformer();
        Console.WriteLine(transformer.TransformerDescription);
        Console.WriteLine("Formats: " + string.Join(", ", transformer.GetSupportedFormats()));
        Console.WriteLine("Panel versions: " + string.Join<Version>(", ", transformer.GetSupportedPleskVersions()));
        Version[] versions = transformer.GetSupportedVersion(args[1]);
        // A null result means the format ID is not supported, so the program stops before any
        // transform.
        if (versions == null)
        {
            Console.WriteLine("Format not supported: " + args[1]);
            return;
        }
        Console.WriteLine("Format versions: " + string.Join<Version>(", ", versions));
        DumpDescription desc = new DumpDescription();
        desc.m_LocalNativeDumpDirectory = args[0];
        transformer.TransformDump(desc);
        transformer.TransformHosting(desc);
        Console.WriteLine("Transformed directory: " + desc.m_LocalTransformedDumpDirectory);
        // Without a third argument the quick info stays null, and GetAccountsInfo is expected to
        // throw ArgumentNullException, which the catch reports.
        if (args.Length > 2)
        {
            desc.m_NativeQuickInfo = File.ReadAllText(args[2]);
        }
        try
        {
            desc.m_AccountsInfo = transformer.GetAccountsInfo(desc);
            Console.WriteLine("Accounts info: " + desc.m_AccountsInfo);
            Console.WriteLine("Native format: " + transformer.AccountsInfoToNativeFormat(desc));
        }
        catch (ArgumentNullException e)
        {
            Console.WriteLine(e.Message);
        }
    }
}
