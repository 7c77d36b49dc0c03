/*
 * xUnit checks that the plugin registers its options under its GUID, that the options tab holds
 * seven labelled updowns bound in order, and that a RoofTopView gets the configured number of
 * ghosts within the configured ranges. The static constructor enables the plugin and fires the
 * mods-init hook once before any test, so every test shares one options object.
 */
using Menu.Remix.MixedUI;
using Xunit;

namespace AddDistantGhostToWorld
{
    public class PluginTests
    {
        static PluginTests()
        {
            new AddDistantGhostToWorld().OnEnable();
            new RainWorld().OnModsInit();
        }

        static DistantGhostOptions options => AddDistantGhostToWorld.options;

        [Fact]
        public void OptionsAreRegisteredUnderThePluginGuid()
        {
            Assert.Same(options, MachineConnector.registered[AddDistantGhostToWorld.PLUGIN_GUID]);
        }

        [Fact]
        public void OptionsTabHoldsSevenLabelledUpdownsBoundInOrder()
        {
            options.Initialize();
            var items = Assert.Single(options.Tabs).items;
            var settings = new ConfigurableBase[] { options.ghostCount, options.ghostMinX, options.ghostMaxX, options.ghostMinY, options.ghostMaxY, options.ghostMinDepth, options.ghostMaxDepth };
            Assert.Equal(14, items.Count);
            for (int i = 0; i < 7; i++)
            {
                Assert.Same(settings[i], ((OpUpdown)items[2 * i]).cfgEntry);
                // Only the first entry, ghostCount, is an integer updown.
                Assert.Equal(i == 0, ((OpUpdown)items[2 * i]).isInt);
                Assert.IsType<OpLabel>(items[2 * i + 1]);
            }
        }

        [Fact]
        public void RoofTopViewGetsGhostCountGhostsInsideTheRanges()
        {
            options.ghostCount.Value = 7;
            options.ghostMinY.Value = 10;
            options.ghostMaxY.Value = 20;
            var view = new RoofTopView(new Room(), new RoomSettings.RoomEffect());
            Assert.Equal(7, view.elements.Count);
            foreach (RoofTopView.DistantGhost ghost in view.elements)
            {
                Assert.InRange(ghost.pos.x, options.ghostMinX.Value, options.ghostMaxX.Value);
                // The test expects y as an offset above floorLevel: with 10 and 20 and floorLevel
                // 26, pos.y must lie between 36 and 46.
                Assert.InRange(ghost.pos.y - view.floorLevel, 10, 20);
                Assert.InRange(ghost.depth, options.ghostMinDepth.Value, options.ghostMaxDepth.Value);
            }
        }
    }
}
