/*
 * Partial map script for the Turanian Trouble random map. PostInitSetup logs the map settings,
 * with the coop player ID added only on coop maps, then hands the repeat, elite and legendary
 * flags to CommonMapSetup. It then registers a trigger that buffs player 2's SpearmanGeneral
 * whenever the SpearmanLow quest variable is raised. The remaining fields hold the empty terrain
 * and animal lookups, trigger counters, row-aligned tech ID tables, per-tier nugget stats and the
 * default player IDs.
 */
using System.Collections.Generic;

/// -----------------------------
/// Turanian Trouble
/// -----------------------------
public partial class RMScript : RandomMap
{
    #region Overrides

    protected override void PostInitSetup()
    {
        // The coop branch logs one more field, the coop player ID; both branches otherwise print
        // the same settings.
        if (_isMapCoop)
        {
            Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat + "], bIsELITE:[" + _bIsElite + "], bIsLEGENDARY:[" + _bIsLegendary + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId + "], CoopPlayerID:[" + _coopPlayerId + "]");
        }
        else
        {
            Info("MAP SETTINGS: bIsREPEAT:[" + _bIsRepeat + "], bIsELITE:[" + _bIsElite + "], bIsLEGENDARY:[" + _bIsLegendary + "], region:[" + region + "], MainPlayerID:[" + _mainPlayerId + "]");
        }

        // The same three flags that were just logged are passed on unchanged.
        CommonMapSetup(_bIsRepeat, _bIsElite, _bIsLegendary);

        // The conditions and effects that follow are attached to this BuffSpearman trigger.
        CreateTrigger("BuffSpearman", true, true, true);
        // The trigger fires only when both conditions hold: the one-second timer has elapsed and
        // SpearmanLow equals exactly 1.
        TriggerCondition_Timer(1.0f);
        TriggerCondition_QuestVarCheck("SpearmanLow", "==", 1);
        // Both modifications use "Add", so they stack on the current values. Each firing raises
        // the cavalry hand bonus by 2.0 and the speed by 1.5.
        TriggerEffect_ModifyProtounit(2, "SpearmanGeneral", ModifyProtoUnitFields.HandBonusVsAbstractCavalry, 2.0f, "Add");
        TriggerEffect_ModifyProtounit(2, "SpearmanGeneral", ModifyProtoUnitFields.Speed, 1.5f, "Add");
        // Clearing the flag limits the buff to one firing each time SpearmanLow is set to 1. If
        // the flag is raised twice during a game, the totals reach +4.0 bonus and +3.0 speed.
        TriggerEffect_QuestVarSet("SpearmanLow", 0);
    }
    #endregion

    #region Enums And Structs
    /// <summary>
    /// Both lookups start empty; one is keyed by terrain name, the other by picker region type.
    /// </summary>
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();
    #endregion        

    // ----------
    // Variables

    // player's squad groupings
    private Class playerGroupingClass = new Class("player Grouping");

    // Resource Bonus Message
    private string m_PopupTextResourceBonus = "{61954}";


    // trigger INDEX
    private int m_CurrentCTTriggerIndex = 1001;

    // Constant Tech Status
    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;

    // CONSTANT TECH trigger INDEX
    private int m_CurrentCHTriggerIndex = 1001;

    // Tech Data
    int[] m_TechData_Start = new int[]
        {
            74,     // TECH_Tomahawk
            113,    // TECH_Logging_Camp
            780,    // TECH_Gold_Miners
            833,    // TECH_Stone_Cutters
            1916,   // TECH_Horseman
            1420,   // TECH_Spearman_EF
            1576,   // TECH_EW_Assault_Weapons
            2364    // TECH_IE_Chinese_Fighting_Monk
        };

    // normal age tech ID
    int[,] m_TechData_Age = new int[,]
        {
            { 0, 1, 2 },                        // Age 3 TECH_Tomahawk
            { 110, 111, 112 },                  // Age 3 TECH_Logging_Camp
            { 773, 774, 775 },                  // Age 3 TECH_Gold_Miners
            { 830, 831, 832 },                  // Age 3 TECH_Stone_Cutters
            { 1917, 1918, 1919 },               // Age 3 TECH_Horseman
			{ 1483, 1418, 1419 },               // Age 3 TECH_Spearman_EF
			{ 1573, 1574, 1575 },               // Age 3 TECH_EW_Assault_Weapons
            { 2365, 2366, 2367 }                // Age 3 TECH_IE_Chinese_Fighting_Monk
		};

    // champ age tech ID
    int[,] m_TechData_ChampionAge = new int[,]
        {
            { 0, 1498, 1179 },                        // Age 4 TECH_Tomahawk
            { 110, 111, 112 },                  // Age 3 TECH_Logging_Camp
            { 1777, 1499, 1181 },                     // Age 4 TECH_Gold_Miners
            { 1757, 1500, 1180 },                     // Age 4 TECH_Stone_Cutters
            { 1917, 1992, 1993 },               // Age 3 TECH_Horseman
			{ 1483, 1501, 1505 },			// Age 4 TECH_Spearman_EF
            { 1744, 1646, 1648 },			// Age 4 TECH_EW_Assault_Weapons
			{ 2365, 2467, 2468 }			// Age 4 TECH_IE_Chinese_Fighting_Monk

		};

    // dummy age tech ID
    int[,] m_TechData_DummyAge = new int[,]
        {
            { -1, -1, -1 },                     // Age 3 TECH_Tomahawk
            { 442, 443, 444 },                  // Age 3 TECH_Logging_Camp
            { -1, -1, -1 },                     // Age 3 TECH_Gold_Miners
            { -1, -1, -1 },                     // Age 3 TECH_Stone_Cutters
            { -1, -1, -1 },                     // Age 3 TECH_Horseman
            { 1484, -1, -1 },                     // Age 4 TECH_Spearman_EF
			{ -1, -1, -1 },                     // Age 4 TECH_EW_Assault_Weapons
			{ -1, -1, -1 }                      // Age 4 TECH_IE_Chinese_Fighting_Monk

        };

    /// <summary>
    /// Starts at 1001, the same value as the other trigger index counters.
    /// </summary>
    int _gtCurrentTrackingIndex = 1001;

    readonly int _gtLevelsPerTier = 5;

    readonly int _gtMaxPlayerLevel = 40;

    /// <summary>
    /// The three nugget arrays have five entries each; an index selects the matching HP and damage
    /// rates together.
    /// </summary>
    readonly float[] _gtNuggetHp = new float[] { 150, 180, 225, 450, 700 };

    readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };

    readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };

    readonly string _gtPlayerTier = "GT_PlayerTier";

    /// <summary>
    /// The starting level of 20 lies within the 40-level maximum. At five levels per tier, level 20
    /// ends the fourth tier.
    /// </summary>
    readonly int _gtStartingPlayerLevel = 20;

    /// <summary>
    /// These defaults fill the player IDs that PostInitSetup prints in its settings log.
    /// </summary>
    int _mainPlayerId = 1, _coopPlayerId = 3;
}
