// Stand-in for the host's core assembly: the dump that the host hands to a transformer.
namespace ForeignMigratorCore
{
    public class DumpDescription
    {
        public string m_LocalNativeDumpDirectory;
        public string m_LocalTransformedDumpDirectory;
        public string m_NativeQuickInfo;
        public string m_AccountsInfo;
    }
}
