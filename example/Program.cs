// The game's part of launching the map: the region first, then any of the words
// coop, repeat, elite, legendary, spearmanlow.
using System;
using System.Collections.Generic;
using System.Linq;

List<string> words = args.Skip(1).ToList();
RMScript map = new RMScript();
map.Generate(args[0], words.Contains("coop"), words.Contains("repeat"), words.Contains("elite"), words.Contains("legendary"));
if (words.Contains("spearmanlow"))
{
    map.questVars["SpearmanLow"] = 1;
}
for (int second = 1; second <= 3; second++)
{
    map.Update(1.0f);
    Console.WriteLine("after " + second + " s: " + map.unitChanges.Count + " unit changes");
    foreach (KeyValuePair<string, float> change in map.unitChanges)
    {
        Console.WriteLine("  player " + change.Key + " +" + change.Value);
    }
}
