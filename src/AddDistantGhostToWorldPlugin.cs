/*
 * Adds extra distant ghost elements to every rooftop background view, with their count and
 * placement ranges set from a Remix options menu. OnEnable installs two hooks: the mod-init hook
 * builds DistantGhostOptions and registers it, and the RoofTopView constructor hook reads those
 * options each time a view is built. The constructor hook therefore depends on the mod-init hook
 * having already assigned the shared static options field.
 */
using System;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using BepInEx;
using UnityEngine;
using Menu.Remix.MixedUI;
using static BepInEx.BepInDependency;

namespace AddDistantGhostToWorld
{
    [BepInPlugin(PLUGIN_GUID, PLUGIN_NAME, PLUGIN_VERSION)]
    public class AddDistantGhostToWorld : BaseUnityPlugin
    {
        public const string PLUGIN_GUID = "add-distant-ghost-to-world.exist";
        public const string PLUGIN_NAME = "add distant ghost to world";
        public const string PLUGIN_VERSION = "0.0";
        /// <summary>
        /// Assigned once in RainWorld_OnModsInit and read by every RoofTopView_ctor call.
        /// </summary>
        public static DistantGhostOptions options;

        public void OnEnable()
        {
            On.RoofTopView.ctor += RoofTopView_ctor;
            On.RainWorld.OnModsInit += RainWorld_OnModsInit;
        }

        private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
        {
            // The original runs first so the game's own initialisation finishes before the options
            // are registered.
            orig.Invoke(self);
            options = new DistantGhostOptions();
            MachineConnector.SetRegisteredOI(PLUGIN_GUID, options);
        }

        private void RoofTopView_ctor(On.RoofTopView.orig_ctor orig, RoofTopView self, Room room, RoomSettings.RoomEffect effect)
        {
            // The original constructor runs first, so floorLevel is set before the extra ghosts
            // use it.
            orig.Invoke(self, room, effect);
            // With the defaults, this adds 50 ghosts. Each has x between -3750 and 2750, y at
            // exactly floorLevel because both Y bounds are 0, and depth between 1 and 6.
            for (int i = 0; i < options.ghostCount.Value; i++ )
            {
                self.AddElement(
                new RoofTopView.DistantGhost(
                    self,
                    new Vector2(UnityEngine.Random.Range(options.ghostMinX.Value, options.ghostMaxX.Value), self.floorLevel + UnityEngine.Random.Range(options.ghostMinY.Value, options.ghostMaxY.Value)),
                    UnityEngine.Random.Range(options.ghostMinDepth.Value, options.ghostMaxDepth.Value),
                    0));
            }

        }
    }

    public class DistantGhostOptions : OptionInterface
    {
        public Configurable<int> ghostCount;
        public Configurable<float> ghostMinX;
        public Configurable<float> ghostMaxX;
        public Configurable<float> ghostMinY;
        public Configurable<float> ghostMaxY;
        public Configurable<float> ghostMinDepth;
        public Configurable<float> ghostMaxDepth;

        public DistantGhostOptions()
        {
            // Each Bind sets a config key, a default, and the range the menu accepts. The Min and
            // Max pairs are bounded separately, so nothing stops a min from exceeding its max.
            ghostCount = config.Bind("ghostCount", 50, new ConfigAcceptableRange<int>(0, 500));
            ghostMinX = config.Bind("ghostMinX", -3750f, new ConfigAcceptableRange<float>(-4000, 4000));
            ghostMaxX = config.Bind("ghostMaxX", 2750f, new ConfigAcceptableRange<float>(-4000, 4000));
            ghostMinY = config.Bind("ghostMinY", 0f, new ConfigAcceptableRange<float>(-1000, 1000));
            ghostMaxY = config.Bind("ghostMaxY", 0f, new ConfigAcceptableRange<float>(-1000, 1000));
            ghostMinDepth = config.Bind("ghostMinDepth", 1f, new ConfigAcceptableRange<float>(-20, 20));
            ghostMaxDepth = config.Bind("ghostMaxDepth", 6f, new ConfigAcceptableRange<float>(-20, 20));
        }

        public override void Initialize()
        {
            Tabs = new OpTab[1];
            Tabs[0] = new OpTab(this, "Options");

            // Rows are spaced 40 units apart, going downward. The compound assignment updates y
            // before each call, so the rows sit at 550, 510, 470 and so on, down to 310.
            var y = 550f;
            AddUpdown(ghostCount, 20, y, "Number of ghosts");
            AddUpdown(ghostMinX, 20, y -= 40f, "Min X");
            AddUpdown(ghostMaxX, 20, y -= 40f, "Max X");
            AddUpdown(ghostMinY, 20, y -= 40f, "Min Y");
            AddUpdown(ghostMaxY, 20, y -= 40f, "Max Y");
            AddUpdown(ghostMinDepth, 20, y -= 40f, "Min Depth");
            AddUpdown(ghostMaxDepth, 20, y -= 40f, "Max Depth");

        }

        private void AddUpdown(ConfigurableBase configurable, float x, float y, string label)
        {
            Tabs[0].AddItems(new UIelement[]
               {
                   new OpUpdown(configurable is Configurable<int>, configurable, new Vector2(x, y), 90),
                   new OpLabel(x + 100, y + 5, label),
               });
        }
    }
}
