/*
 * Saves a ConfigHandler with most of its settings changed, then builds a second ConfigHandler that
 * reads config.xml from PolicyHandler.configfolder, and checks that every value came back. The
 * file is deleted before and after the test, so the first handler sees only defaults and no saved
 * settings reach other tests.
 */
using System.IO;
using AlteTiaLibrary;
using Xunit;

namespace AlteTia.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ConfigIsSavedAndReadBack()
        {
            string file = PolicyHandler.configfolder + @"\config.xml";
            File.Delete(file);
            try
            {
                ConfigHandler config = new ConfigHandler();
                // With no config file present these are the defaults: 7 days of log files, kept in
                // a "log files" folder beside the common application data path.
                Assert.Equal(7, config.LogfilesDays);
                Assert.Equal(Path.GetDirectoryName(System.Windows.Forms.Application.CommonAppDataPath) + @"\log files", config.LogfileDirectory);
                config.SourceDomainProperty = "extensionAttribute12";
                config.MarkProperty = "extensionAttribute13";
                config.MarkCreate = true;
                config.MarkDelete = true;
                config.EWSAutodiscoverManual = true;
                config.EWSAutodiscoverURL = "https://127.0.0.1/EWS/Exchange.asmx";
                config.EOUserId = "admin@tenant-a.example";
                config.EOPassword = "S3cret!";
                config.AlteTiaArchivMailsDays = 14;
                config.LogfilesDays = 30;
                config.GlobalCatalogName = "gc1.example.local";
                config.GlobalCatalog = true;
                Assert.True(config.save());

                ConfigHandler loaded = new ConfigHandler();
                Assert.Equal("extensionAttribute12", loaded.SourceDomainProperty);
                Assert.Equal("extensionAttribute13", loaded.MarkProperty);
                Assert.True(loaded.MarkCreate);
                // MarkChange is never set, so it keeps its false default through the save and the
                // load.
                Assert.False(loaded.MarkChange);
                Assert.True(loaded.MarkDelete);
                Assert.True(loaded.EWSAutodiscoverManual);
                Assert.Equal("https://127.0.0.1/EWS/Exchange.asmx", loaded.EWSAutodiscoverURL);
                Assert.Equal("admin@tenant-a.example", loaded.EOUserId);
                Assert.Equal("S3cret!", loaded.EOPassword);
                // The password must come back after loading, yet it must never appear in the file
                // as plain text.
                Assert.DoesNotContain("S3cret!", File.ReadAllText(file));
                Assert.Equal(14, loaded.AlteTiaArchivMailsDays);
                Assert.Equal(30, loaded.LogfilesDays);
                Assert.True(loaded.GlobalCatalog);
                Assert.Equal("gc1.example.local", loaded.GlobalCatalogName);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
