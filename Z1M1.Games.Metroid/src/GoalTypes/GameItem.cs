/*
 * GameItem describes an item the randomizer can place, and GameSlot describes a place that can
 * hold one. Each holds a reference to the other, and GameSlot also keeps the location it belongs
 * to. Every GameItem gets a UID from a counter shared by all instances, so UIDs depend on the
 * order in which items are built.
 */
using Z1M1.Common;
using Z1M1.Common.GameGoals;
using Z1M1.Games.Metroid.GoalTypes;

namespace Z1M1.Games.Metroid.GoalTypes
{
  internal class GameItem : AbstractGoal, IGameItem
  {
    /// <summary>
    /// Shared by every GameItem and bumped once per construction, so it counts how many items have
    /// been created.
    /// </summary>
    private static int NextUID;
    
    public string UID { get; set; }
    public string Display { get; set; }
    public string Group { get; set; }
    public string Pool { get; set; }
    public string Class { get; set; }
    public string DefaultSlotClass { get; set; }
    public bool IsMain { get; set; }
    public bool IsOptional { get; set; }
    public bool IsUnique { get; set; }
    public int? Price { get; set; }
    public string Helpful { get; set; }
    public byte ItemCode { get; set; }
    public IGameSlot GameSlot { get; set; }

    public GameItem(string name) : base(name)
    {      
      // Formats the counter as three digits: the first item gets "M000" and the next gets "M001".
      // Past 999 the number simply widens, for example "M1000".
      UID = "M" + NextUID.ToString("000");
      NextUID++;
    }
  }

  internal class GameSlot : AbstractGoal, IGameSlot
  {
    public char AreaCode { get; set; }
    /// <summary>
    /// Exposes the area letter as a one-character string, so AreaCode 'K' yields "K".
    /// </summary>
    public string Area => AreaCode.ToString();

    public string Parent { get; set; }
    public bool TakeAny { get; set; }
    public bool OnlyMains { get; set; }
    public string Class { get; set; }
    public string Default { get; set; }
    public string Helpful { get; set; }

    public AbstractLocation Location { get; set; }
    public IGameItem GameItem { get; set; }

    public GameSlot(string name) : base(name)
    {
    }
  }
}
