/*
 * Drives the mod as the game would, printing its registered options and the ghosts a new
 * RoofTopView receives.
 */
#:project ../src/AddDistantGhostToWorld.csproj
// Plays the game's part in running the mod.
using Menu.Remix.MixedUI;
using Plugin = AddDistantGhostToWorld.AddDistantGhostToWorld;

new Plugin().OnEnable();
new RainWorld().OnModsInit();
var options = MachineConnector.registered[Plugin.PLUGIN_GUID];
Console.WriteLine($"registered {options} under {Plugin.PLUGIN_GUID}");

options.Initialize();
var items = options.Tabs[0].items;
// Items come as updown-then-label pairs, so index i is the updown and i + 1 its label.
for (int i = 0; i < items.Count; i += 2)
    Console.WriteLine($"option {((OpLabel)items[i + 1]).text}: {((OpUpdown)items[i]).cfgEntry}");

if (args.Length > 0) Plugin.options.ghostCount.Value = int.Parse(args[0]);
foreach (RoofTopView.DistantGhost g in new RoofTopView(new Room(), null).elements)
    Console.WriteLine($"ghost x={g.pos.x} y={g.pos.y} depth={g.depth}");
