// Stand-in for the game's random-map host, which loads map scripts such as RMScript: only what
// the script uses, plus Generate and Update, through which the game launches and runs a map.
using System;
using System.Collections.Generic;

public enum ModifyProtoUnitFields { HandBonusVsAbstractCavalry, Speed }

public enum TerrainPickerRegionType { }

public class TerrainData { }

public class AnimalCollective { }

public class Class
{
    public string name;

    public Class(string name)
    {
        this.name = name;
    }
}

public class RandomMap
{
    // Settings the game hands in
    protected bool _isMapCoop, _bIsRepeat, _bIsElite, _bIsLegendary;
    protected string region;

    public List<string> log = new List<string>();
    public Dictionary<string, int> questVars = new Dictionary<string, int>();

    // Unit changes the triggers made, by "player protoUnit field"; the real values live in the game.
    public Dictionary<string, float> unitChanges = new Dictionary<string, float>();

    class Trigger
    {
        public bool active, loop;
        public float start;
        public List<Func<Trigger, bool>> conditions = new List<Func<Trigger, bool>>();
        public List<Action> effects = new List<Action>();
    }

    List<Trigger> triggers = new List<Trigger>();
    float time;

    public void Generate(string region, bool isMapCoop, bool isRepeat, bool isElite, bool isLegendary)
    {
        this.region = region;
        _isMapCoop = isMapCoop;
        _bIsRepeat = isRepeat;
        _bIsElite = isElite;
        _bIsLegendary = isLegendary;
        PostInitSetup();
    }

    protected virtual void PostInitSetup() { }

    protected void Info(string line)
    {
        Console.WriteLine(line);
        log.Add(line);
    }

    // The game's shared setup; the stand-in only records the flags it received.
    protected void CommonMapSetup(bool isRepeat, bool isElite, bool isLegendary)
    {
        Info("COMMON SETUP: isRepeat:[" + isRepeat + "], isElite:[" + isElite + "], isLegendary:[" + isLegendary + "]");
    }

    // The conditions and effects called after this attach to the new trigger.
    protected void CreateTrigger(string name, bool active, bool runImmediately, bool loop)
    {
        triggers.Add(new Trigger { active = active, loop = loop, start = time });
    }

    Trigger Last => triggers[triggers.Count - 1];

    protected void TriggerCondition_Timer(float seconds)
    {
        Last.conditions.Add(t => time - t.start >= seconds);
    }

    // Only "==" is used.
    protected void TriggerCondition_QuestVarCheck(string name, string op, int value)
    {
        Last.conditions.Add(t => questVars.GetValueOrDefault(name) == value);
    }

    // Only "Add" is used.
    protected void TriggerEffect_ModifyProtounit(int player, string protoUnit, ModifyProtoUnitFields field, float value, string mode)
    {
        string key = player + " " + protoUnit + " " + field;
        Last.effects.Add(() => unitChanges[key] = unitChanges.GetValueOrDefault(key) + value);
    }

    protected void TriggerEffect_QuestVarSet(string name, int value)
    {
        Last.effects.Add(() => questVars[name] = value);
    }

    // Advances game time and fires each active trigger whose conditions all hold.
    public void Update(float seconds)
    {
        time += seconds;
        foreach (Trigger t in triggers)
        {
            if (t.active && t.conditions.TrueForAll(c => c(t)))
            {
                t.effects.ForEach(e => e());
                t.start = time;
                t.active = t.loop;
            }
        }
    }
}
