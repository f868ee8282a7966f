/*
 * xUnit tests that pin down the transformer's contract through IDumpTransformer. They check which
 * format, format version and panel versions it reports, and that transforming leaves the dump
 * where it is. They also check that accounts info passes through unchanged and that missing input
 * throws ArgumentNullException. Each test builds its own DumpDescription, so no state carries
 * between tests.
 */
using System;
using ForeignMigratorCore;
using PleskDumpTransform90;
using Xunit;

public class TransformerTests
{
    const string m_format = "{34DF212F-46BB-4ac1-B562-3522B9E9EE03}";
    readonly IDumpTransformer m_transformer = new Transformer();

    [Fact]
    public void SaysWhatItTakes()
    {
        Assert.NotEmpty(m_transformer.TransformerDescription);
        Assert.Equal(new[] { m_format }, m_transformer.GetSupportedFormats());
        Assert.Equal(new[] { new Version(9, 0, 0) }, m_transformer.GetSupportedVersion(m_format));
        // An unknown format ID must give null rather than an empty array, which is what Program
        // checks for.
        Assert.Null(m_transformer.GetSupportedVersion("other"));
        Assert.Equal(new[] { new Version(9, 0), new Version(9, 2), new Version(9, 3), new Version(9, 5) }, m_transformer.GetSupportedPleskVersions());
    }

    [Fact]
    public void TransformKeepsNativeDirectory()
    {
        DumpDescription desc = new DumpDescription { m_LocalNativeDumpDirectory = "/dump" };
        m_transformer.TransformDump(desc);
        m_transformer.TransformHosting(desc);
        Assert.Equal("/dump", desc.m_LocalTransformedDumpDirectory);
    }

    [Fact]
    public void AccountsInfoPassesThrough()
    {
        DumpDescription desc = new DumpDescription { m_NativeQuickInfo = "<accounts/>" };
        desc.m_AccountsInfo = m_transformer.GetAccountsInfo(desc);
        // Clearing the quick info shows the conversion back reads m_AccountsInfo, not the original
        // quick info.
        desc.m_NativeQuickInfo = null;
        Assert.Equal("<accounts/>", m_transformer.AccountsInfoToNativeFormat(desc));
    }

    [Fact]
    public void NullsThrow()
    {
        Assert.Throws<ArgumentNullException>(() => m_transformer.GetAccountsInfo(null));
        // A description whose fields are still null counts as missing input, just like a null
        // description.
        Assert.Throws<ArgumentNullException>(() => m_transformer.GetAccountsInfo(new DumpDescription()));
        Assert.Throws<ArgumentNullException>(() => m_transformer.AccountsInfoToNativeFormat(new DumpDescription()));
    }
}
