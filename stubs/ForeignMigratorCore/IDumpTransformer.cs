// Stand-in for the host's core assembly: the interface through which the host calls a transformer.
namespace ForeignMigratorCore
{
    public interface IDumpTransformer
    {
        string TransformerDescription { get; }
        string[] GetSupportedFormats();
        System.Version[] GetSupportedVersion(string formatID);
        System.Version[] GetSupportedPleskVersions();
        void TransformDump(DumpDescription desc);
        void TransformHosting(DumpDescription desc);
        string GetAccountsInfo(DumpDescription desc);
        string AccountsInfoToNativeFormat(DumpDescription desc);
    }
}
