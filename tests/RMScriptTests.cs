/*
 * Tests drive RMScript only through the host's Generate, log, questVars, unitChanges and Update.
 * The spearman tests check that the buff needs both the elapsed timer and SpearmanLow set to 1.
 */
using System.Collections.Generic;
using Xunit;

public class RMScriptTests
{
    [Theory]
    [InlineData(true, true, false, true, "MAP SETTINGS: bIsREPEAT:[True], bIsELITE:[False], bIsLEGENDARY:[True], region:[Steppe], MainPlayerID:[1], CoopPlayerID:[3]", "COMMON SETUP: isRepeat:[True], isElite:[False], isLegendary:[True]")]
    [InlineData(false, false, true, false, "MAP SETTINGS: bIsREPEAT:[False], bIsELITE:[True], bIsLEGENDARY:[False], region:[Steppe], MainPlayerID:[1]", "COMMON SETUP: isRepeat:[False], isElite:[True], isLegendary:[False]")]
    public void MapSetupLogsSettingsThenHandsFlagsToCommonSetup(bool coop, bool repeat, bool elite, bool legendary, string settings, string common)
    {
        RMScript map = new RMScript();
        map.Generate("Steppe", coop, repeat, elite, legendary);
        // Exactly two log lines are expected, settings first and then common setup; CoopPlayerID
        // appears only in the coop case.
        Assert.Equal(new[] { settings, common }, map.log);
    }

    [Fact]
    public void BuffSpearmanFiresOnceAfterOneSecondWhenSpearmanLow()
    {
        RMScript map = new RMScript();
        map.Generate("Steppe", false, false, false, false);
        map.questVars["SpearmanLow"] = 1;
        // Time reaches 0.5, short of the one-second timer, so nothing fires yet.
        map.Update(0.5f);
        Assert.Empty(map.unitChanges);
        map.Update(0.5f);
        // Copied so the final check compares against the state at one second rather than the live
        // dictionary.
        Dictionary<string, float> atOneSecond = new Dictionary<string, float>(map.unitChanges);
        Assert.Equal(2.0f, atOneSecond["2 SpearmanGeneral HandBonusVsAbstractCavalry"]);
        Assert.Equal(1.5f, atOneSecond["2 SpearmanGeneral Speed"]);
        Assert.Equal(0, map.questVars["SpearmanLow"]);
        map.Update(1.0f);
        Assert.Equal(atOneSecond, map.unitChanges);
    }

    [Fact]
    public void BuffSpearmanWaitsForSpearmanLow()
    {
        RMScript map = new RMScript();
        map.Generate("Steppe", false, false, false, false);
        // Two seconds pass with SpearmanLow never set, so its lookup stays at the default 0.
        map.Update(1.0f);
        map.Update(1.0f);
        Assert.Empty(map.unitChanges);
    }
}
