/*
 * Holds a starting area, room coordinates, scroll and Samus height. Activate hands this object to
 * GameBuilder.SetStart, so GameBuilder must be assigned first.
 */
using Z1M1.Common;

namespace Z1M1.Games.Metroid.Types
{
  internal class GameStart : IGameStart
  {
    public GameBuilder GameBuilder { get; set; }

    public byte AreaNum { get; set; }
    public char AreaCode { get; set; }
    public string AreaType => "Z";
    public byte Y { get; set; }
    public byte X { get; set; }
    public byte Scroll { get; set; }
    public byte SamusY { get; set; }
    public int PortalNumber => 78;
    public int Difficulty { get; set; }
    /// <summary>
    /// Uses the same room-area-Y-X pattern as ZebesRoom goal names, prefixed with "metroid.".
    /// </summary>
    public string GoalName => $"metroid.room-{AreaCode}{Y:X2}{X:X2}";
    
    public void Activate()
    {
      GameBuilder.SetStart(this);
    }
  }
}
