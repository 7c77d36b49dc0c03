// Stand-in for Rain World, Unity, BepInEx and MonoMod's hooks: only what the mod and its example call.
using System;
using System.Collections.Generic;
using Menu.Remix.MixedUI;
using UnityEngine;

namespace BepInEx
{
    public class BaseUnityPlugin { }
    public class BepInDependency { }
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
}

namespace UnityEngine
{
    public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }

    public static class Random
    {
        static System.Random random = new System.Random();
        /// <summary>
        /// Gives values from min up to but not including max, since NextDouble stays below 1;
        /// Unity's float Range can also return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }
}

namespace On
{
    using R = global::RoofTopView;

    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
    }

    public static class RoofTopView
    {
        public delegate void orig_ctor(R self, Room room, RoomSettings.RoomEffect effect);
        public static Action<orig_ctor, R, Room, RoomSettings.RoomEffect> ctor;
    }
}

public class RainWorld { public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(self => { }, this); }

public class Room { }
public class RoomSettings { public class RoomEffect { } }

public class RoofTopView
{
    public float floorLevel = 26f;
    public List<object> elements = new List<object>();
    /// <summary>
    /// The original constructor here is an empty lambda and floorLevel a fixed 26, so elements
    /// holds only what hooks add, unlike the game's constructor, which builds the scene itself.
    /// </summary>
    public RoofTopView(Room room, RoomSettings.RoomEffect effect) => On.RoofTopView.ctor?.Invoke((self, r, e) => { }, this, room, effect);
    public void AddElement(object element) => elements.Add(element);

    public class DistantGhost
    {
        public Vector2 pos; public float depth;
        public DistantGhost(RoofTopView view, Vector2 pos, float depth, int layer) { this.pos = pos; this.depth = depth; }
    }
}

public static class MachineConnector
{
    public static Dictionary<string, OptionInterface> registered = new Dictionary<string, OptionInterface>();
    public static void SetRegisteredOI(string modID, OptionInterface oi) => registered[modID] = oi;
}

namespace Menu.Remix.MixedUI
{
    public abstract class OptionInterface
    {
        public OpTab[] Tabs;
        public ConfigHolder config = new ConfigHolder();
        public abstract void Initialize();
    }

    public class ConfigHolder
    {
        public Configurable<T> Bind<T>(string key, T value, ConfigAcceptableRange<T> range) => new Configurable<T> { Value = value };
    }

    public abstract class ConfigurableBase { }
    public class Configurable<T> : ConfigurableBase { public T Value; public override string ToString() => Value.ToString(); }
    public class ConfigAcceptableRange<T> { public ConfigAcceptableRange(T min, T max) { } }
    public abstract class UIelement { }

    public class OpTab
    {
        public List<UIelement> items = new List<UIelement>();
        public OpTab(OptionInterface owner, string name) { }
        public void AddItems(params UIelement[] items) => this.items.AddRange(items);
    }

    public class OpUpdown : UIelement
    {
        public bool isInt; public ConfigurableBase cfgEntry;
        public OpUpdown(bool isInt, ConfigurableBase cfgEntry, Vector2 pos, float sizeX) { this.isInt = isInt; this.cfgEntry = cfgEntry; }
    }

    public class OpLabel : UIelement { public string text; public OpLabel(float x, float y, string text) { this.text = text; } }
}
