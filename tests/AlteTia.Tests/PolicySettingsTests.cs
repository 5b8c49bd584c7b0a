/*
 * Saves policies through PolicyHandler and reads them back from their files. The tests check that
 * every setting survives the round trip, what a new policy starts with, when the Saved flag
 * clears, and that two policies with one name do not share a file. Names carry a fresh GUID, and
 * each test deletes its files in finally.
 */
using System.Collections.Generic;
using System.IO;
using AlteTiaLibrary;
using Xunit;

// The library keeps its run state in statics (DataFileHandler), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlteTia.Tests
{
    public class PolicySettingsTests
    {
        [Fact]
        public void PolicySettingsAreSavedAndLoadedBack()
        {
            // Every setting gets a value other than its default, so any setting that is not
            // written or not read back fails an assert below.
            PolicyHandler policy = new PolicyHandler();
            policy.PolicyName = "Settings test " + System.Guid.NewGuid().ToString("N");
            policy.Description = "Contacts for the partner forest";
            policy.Enabled = true;
            // Stored as text, so getDirection must turn it back into importEO after loading.
            policy.Direction = DirectionType.importEO.ToString();
            policy.TransferTyp = TransferType.ftp.ToString();
            policy.SyncManager = true;
            policy.SyncPicture = true;
            policy.SupportCrossForestDelegation = true;
            policy.TransferHiddenObjects = true;
            policy.ImportX500Adresses = true;
            policy.ImportSIPAdresses = true;
            policy.ImportMainSMTPAdressesOnly = true;
            policy.ImportRetainTargetAddressOfUsers = true;
            policy.EOExportMasteredOnPremise = true;
            policy.TransferLimitErrors = 5;
            policy.TransferMinimumObjects = 20;
            policy.adImportAddressListsSetting = true;
            policy.adImportAddressLists = new List<string> { "CN=Default Global Address List,CN=All Global Address Lists", "CN=All Contacts,CN=All Address Lists" };
            policy.FtpUri = "ftp://127.0.0.1/data";
            // Changes made before the first save leave Saved false.
            Assert.False(policy.Saved);
            Assert.True(policy.save());
            string file = policy.getFilePath();
            try
            {
                // Loaded through the constructor that takes a path, from the file just written.
                PolicyHandler loaded = new PolicyHandler(file);
                Assert.Equal(policy.PolicyName, loaded.PolicyName);
                Assert.Equal("Contacts for the partner forest", loaded.Description);
                Assert.True(loaded.Enabled);
                Assert.Equal(DirectionType.importEO, loaded.getDirection());
                Assert.Equal("ftp", loaded.TransferTyp);
                Assert.True(loaded.SyncManager && loaded.SyncPicture && loaded.SupportCrossForestDelegation && loaded.TransferHiddenObjects);
                Assert.True(loaded.ImportX500Adresses && loaded.ImportSIPAdresses && loaded.ImportMainSMTPAdressesOnly);
                Assert.True(loaded.ImportRetainTargetAddressOfUsers && loaded.EOExportMasteredOnPremise && loaded.adImportAddressListsSetting);
                Assert.Equal(5, loaded.TransferLimitErrors);
                Assert.Equal(20, loaded.TransferMinimumObjects);
                // The address lists come back equal and in the same order.
                Assert.Equal(policy.adImportAddressLists, loaded.adImportAddressLists);
                Assert.Equal("ftp://127.0.0.1/data", loaded.FtpUri);
                // the address lists do not disturb the import property rules beside them
                Assert.Empty(loaded.adPropertiesImport);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void NewPolicyHasItsDefaultsAndOnlyChangesClearSaved()
        {
            PolicyHandler policy = new PolicyHandler();
            // A new policy exports, has no transfer type, holds -1 in both limits and is disabled.
            Assert.Equal(DirectionType.export, policy.getDirection());
            Assert.Equal("", policy.TransferTyp);
            Assert.Equal(-1, policy.TransferLimitErrors);
            Assert.Equal(-1, policy.TransferMinimumObjects);
            Assert.False(policy.Enabled);
            Assert.Equal("", policy.ImportMsExchPolicyEnabled);
            // A direction that names no DirectionType reads back as export.
            policy.Direction = "unknown";
            Assert.Equal(DirectionType.export, policy.getDirection());

            // Saved stays true when a value is set to what it already holds (3, then 3 again) and
            // clears only on a real change (3 to 4).
            policy.TransferLimitErrors = 3;
            policy.Saved = true;
            policy.TransferLimitErrors = 3;
            Assert.True(policy.Saved);
            policy.TransferLimitErrors = 4;
            Assert.False(policy.Saved);
        }

        /// <summary>
        /// Two policies with the same name are saved into two files, and the second file loads with
        /// that same name.
        /// </summary>
        [Fact]
        public void SavingTwoPoliciesOfOneNameGivesTwoFiles()
        {
            string name = "Twin " + System.Guid.NewGuid().ToString("N");
            PolicyHandler first = new PolicyHandler { PolicyName = name };
            PolicyHandler second = new PolicyHandler { PolicyName = name };
            Assert.True(first.save());
            Assert.True(second.save());
            try
            {
                Assert.NotEqual(first.getFilePath(), second.getFilePath());
                Assert.Equal(name, new PolicyHandler(second.getFilePath()).PolicyName);
            }
            finally
            {
                // Both files are deleted even when an assert above fails.
                File.Delete(first.getFilePath());
                File.Delete(second.getFilePath());
            }
        }
    }
}
