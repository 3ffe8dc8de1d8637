/*
 * Plain data records for elevators, gateways, spawn screens, door additions, special cases and
 * room shuffle entries. GatewayDef implements IGameGateway and derives its area letter, elevator
 * direction, area id and description from AreaNum, AreaOverride and GatewayType. RoomShuffleRes
 * loads its fields from XML and can mirror its signature.
 */
using System;
using System.Linq;
using Z1M1.Common;

namespace Z1M1.Games.Metroid.Types
{
  internal class ElevatorInfo
  {
    public GatewayInfo GatewayInfo;
    public bool Connected;

    public ElevatorInfo()
    {
    }
  }

  internal class GatewayInfo
  {
    public int AreaNum;
    public int Y;
    public int X;
    public bool Vertical = true;
    public int ElevatorIdx;
    public int RoomType;
    public string GatewayType;

    /// <summary>
    /// Only the exact type strings "ZED" and "ZEU" count as elevators.
    /// </summary>
    public bool IsElevator => (GatewayType == "ZED") || (GatewayType == "ZEU");

    public GatewayInfo()
    {
    }
  }

  internal class ScreenMeta
  {
    public char Area;
    public int RoomType;
    public int SpawnX;
    public int SpawnY;

    public ScreenMeta()
    {
    }
  }

  internal class DoorAddition
  {
    public char Area;
    public int RoomType;
    public int ExitDoorSide;
    public int NewRoomType;

    public DoorAddition()
    {
    }
  }

  /// <summary>
  /// Matched in room logic by Area plus the logic numbers From and Dest. Blocked overrides Req.
  /// </summary>
  internal class SpecialCase
  {
    public char Area;
    public int From;
    public int Dest;
    public string Req;
    public bool Blocked;

    public SpecialCase()
    {
    }
  }

  internal class GatewayDef : IGameGateway
  {
    public int AreaNum;
    public string AreaOverride;
    public int Y = -1;
    public int X = -1;
    public bool Vertical = true;
    public int ElevatorIdx;
    public LocationTypes.ZebesRoom ZebesRoom;
    public bool IsPrivate;
    public int RoomType;
    public bool AltPal;

    /// <summary>
    /// Looks up the letter by position in StaticData.GameAreas using AreaNum.
    /// </summary>
    public char Area => StaticData.GameAreas[AreaNum];
    public bool ElevatorUp => (GatewayType == "ZEU");
    public bool ElevatorDown => (GatewayType == "ZED");
    public bool IsElevator => (ElevatorDown) || (ElevatorUp);

    public IGameGoal Goal { get; set; }
    /// <summary>
    /// AreaOverride, when set, replaces the one-letter area id.
    /// </summary>
    public string AreaId => (AreaOverride != null ? AreaOverride : Area.ToString());
    public string AreaType => "Z";
    public string GatewayType { get; set; }
    public bool MustBeConnected { get; set; }

    public string GetDesc()
    {
      // Any non-elevator gateway is described as a door.
      string kind = (IsElevator ? (ElevatorUp ? "elevator up" : "elevator down") : "door");

      // For example, area 'N' with Y=0x0A, X=0x1B going down gives "Norfair at 0A,1B [elevator
      // down]". Letters other than B, K, N and R give "?".
      if (Area == 'B') return $"Brinstar at {Y:X2},{X:X2} [{kind}]";
      if (Area == 'K') return $"Kraid's at {Y:X2},{X:X2} [{kind}]";
      if (Area == 'N') return $"Norfair at {Y:X2},{X:X2} [{kind}]";
      if (Area == 'R') return $"Ridley's at {Y:X2},{X:X2} [{kind}]";

      return "?";
    }

    public IGameGateway Source { get; set; }
    public IGameGateway Target { get; set; }

    /// <summary>
    /// The same goal serves the gateway both as a source and as a target.
    /// </summary>
    public IGameGoal GoalAsSource => Goal;
    public IGameGoal GoalAsTarget => Goal;
    public int? PortalNumber { get; set; }

    public GatewayDef Clone()
    {
      // MemberwiseClone is shallow, so the clone shares ZebesRoom, Goal, Source and Target
      // references with the original.
      return (GatewayDef) this.MemberwiseClone();
    }
  }

  internal class RoomShuffleRes
  {
    public char Area;
    public int Num;
    public string Sig;
    public string Special;

    public void Hydrate(System.Xml.Linq.XElement node)
    {
      // Area is not read here and must be set separately. Num is parsed as hex.
      this.Num   = Common.XmlUtil.ReadAttributeAsHex(node, "Num").Value;
      this.Sig   = Common.XmlUtil.ReadAttribute(node, "Sig");
      this.Special = Common.XmlUtil.ReadAttribute(node, "Special");
    }

    public void Mirror()
    {
      // Swaps L and R and keeps every other character, so "LUR" becomes "RUL".
      if (Sig.Contains("L") || Sig.Contains("R"))
        Sig = new string(Sig.Select(ch => ch == 'L' ? 'R' : (ch == 'R' ? 'L' : ch)).ToArray());
    }
  }
}
