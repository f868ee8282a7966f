/*
 * Implements a dump transformer that passes data through without converting it. It reports one
 * format ID, dump version 9.0.0 and four Plesk versions. The transformed dump directory is set to
 * the native one, and account info strings are returned unchanged in both directions. Each
 * account-info method throws on a null description or a null string.
 */
using System;
using ForeignMigratorCore;

namespace PleskDumpTransform90
{
    public class Transformer : IDumpTransformer
    {
        #region constants
        /// <summary>
        /// The only format GetSupportedFormats reports, and the ID GetSupportedVersion matches
        /// against.
        /// </summary>
        private const string m_supportedFormat = "{34DF212F-46BB-4ac1-B562-3522B9E9EE03}";
        #endregion
        #region Private fields
        readonly System.Version[] m_supportedVersion = new System.Version[] { new System.Version(9, 0, 0) };
        /// <summary>
        /// These have two components, so Build is -1; for example Version(9, 2) is not equal to
        /// Version(9, 2, 0).
        /// </summary>
        readonly System.Version[] m_supportedPleskVersion = new System.Version[] { new Version(9, 0), new Version(9, 2), new Version(9, 3), new Version(9, 5) };
        #endregion

        #region IDumpTransformer Members

        
        public string[] GetSupportedFormats()
        {
            return new string[] { m_supportedFormat };
        }

        public void TransformDump(DumpDescription desc)
        {
            // Pointing the transformed directory at the native one makes the dump usable as it
            // stands.
            desc.m_LocalTransformedDumpDirectory = desc.m_LocalNativeDumpDirectory;
        }

        public string GetAccountsInfo(DumpDescription desc)
        {
            if (desc == null)
            {
                throw new ArgumentNullException("desc");
            }
            if (desc.m_NativeQuickInfo == null)
            {
                throw new ArgumentNullException("desc.m_NativeQuickInfo");
            }
            return desc.m_NativeQuickInfo;
        }

        public System.Version[] GetSupportedVersion(string formatID)
        {
            // Ordinal string equality; any other ID, null included, gets null rather than an empty
            // array.
            if(m_supportedFormat==formatID)
                return m_supportedVersion;
            return null;
        }

        public string TransformerDescription
        {
            get { return "Transformer of Plesk 9.0 backup dump"; }
        }

        /// <summary>
        /// Empty body, so hosting content is left as it is.
        /// </summary>
        public void TransformHosting(DumpDescription desc)
        {
        }

        public System.Version[] GetSupportedPleskVersions()
        {
            return m_supportedPleskVersion;
        }

        public string AccountsInfoToNativeFormat(DumpDescription desc)
        {
            if (desc == null)
            {
                throw new ArgumentNullException("desc");
            }
            if (desc.m_AccountsInfo == null)
            {
                throw new ArgumentNullException("desc.m_AccountsInfo");
            }
            // Mirrors GetAccountsInfo: the stored string is returned as the native format.
            return desc.m_AccountsInfo;
        }

        #endregion
    }
}
