using System.Linq;
using App.Strings;
using Xunit;

namespace SecureSendMail.Tests
{
    public class StartupTests
    {
        [Fact]
        public void StartupCreatesTheSettingsWithDefaultsAndTheRibbonCallsTheAddinsCallbacks()
        {
            Assert.NotNull(AddInHost.AddIn);
            var settings = AddInHost.SettingsKey();
            // All four of these settings default to 0 on first start.
            foreach (var name in new[] { StringTable.CachedString378(), StringTable.CachedString379(), StringTable.CachedString391(), StringTable.CachedString392() })
            {
                Assert.Equal(0, settings.GetValue(name));
            }
            Assert.Equal(StringTable.CachedString380(), settings.GetValue(StringTable.CachedString393()));

            // Every on* and get* attribute of the ribbon XML must name a public method of
            // SecureSendRibbon, since GetMethod without binding flags finds only public ones.
            var callbacks = AddInHost.RibbonXml.Descendants().SelectMany(e => e.Attributes())
                .Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get"))
                .Select(a => a.Value).ToList();
            Assert.NotEmpty(callbacks);
            Assert.All(callbacks, name => Assert.NotNull(typeof(SecureSendRibbon).GetMethod(name)));
            Assert.Equal(Properties.Resources.GreenButtonSubtext, AddInHost.CallRibbon("secureSendButton", "getLabel"));
        }
    }
}
