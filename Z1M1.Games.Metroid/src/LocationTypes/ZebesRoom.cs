/*
 * Turns one map room into logic goals. GetLocationGoal builds the room's reachability requirement
 * once and caches it. The requirement is an OR of routes from each neighbour, and each route is an
 * AND of the neighbour's own goal, its exit, this room's entry and any hazard items. Jump, seam
 * and special-case rules are added to a route where they apply. GetGoals emits that goal, plus an
 * optional item slot and the Tourian goal, and records the neighbouring goals as connections.
 * PlaceItem and ClearItem edit the item entry that sits at this room's coordinates in the editor's
 * area data.
 */
using System.Collections.Generic;
using System.Linq;
using FenvoNix.RomEditing.Metroid;
using Z1M1.Common;
using Z1M1.Common.GameGoals;
using Z1M1.Common.RequirementImpls;
using Z1M1.Games.Metroid.Factories;
using Z1M1.Games.Metroid.GoalTypes;
using Z1M1.Games.Metroid.Types;

namespace Z1M1.Games.Metroid.LocationTypes
{
  internal class ZebesRoom : AbstractLocation
  {
    private LocationGoal _locationGoal = null;

    public int AreaIdx { get; set; }
    public char Area { get; set; }
    public RoomLogicRes Logic { get; set; }
    public ZebesRoom RoomAbove { get; set; }
    public ZebesRoom RoomBelow { get; set; }
    public ZebesRoom RoomLeft { get; set; }
    public ZebesRoom RoomRight { get; set; }
    public ZebesElevator ElevatorAbove { get; set; }
    public ZebesElevator ElevatorBelow { get; set; }
    public string DefaultItem { get; set; }
    public string SlotClass { get; set; }
    public bool NeedsVaria { get; set; }
    public bool NeedsScrew { get; set; }
    public bool NeedsWave { get; set; }
    public bool MainSlot { get; set; }
    public bool HasRegularDoor { get; set; }
    public bool HasMissileDoor { get; set; }
    public bool IsVertical => Logic.IsVertical;
    /// <summary>
    /// Count of metroid.totem needed by the Tourian goal when this room is the one that carries it.
    /// </summary>
    public int TotemsNeeded { get; set; } = 2;
    public bool ChozoRoom { get; set; }

    public LocationGoal GetLocationGoal()
    {
      if (_locationGoal == null)
      {
        // The field is set before any neighbour is visited. Neighbours call back into this room,
        // and on that mutual recursion they get this same, still-empty instance instead of
        // recursing without end. The name packs area and coordinates: area 'B' with Y=0x0E and
        // X=0x03 gives "room-B0E03".
        _locationGoal = new LocationGoal($"room-{Area}{Y:X2}{X:X2}");

        var requirement = new Requirement();
        requirement.SetOperator('|');

        // Can we access this room from another room above?
        if ((RoomAbove != null) && (RoomAbove.Logic.ExitDown != Requirement.NeverMet))
        {
          // This route is an AND: the room above must be reachable, its downward exit must be
          // passable, and this room must be enterable from above.
          var r = new Requirement();
          r.SetOperator('+');
          r.AddSubReq(RoomAbove.GetLocationGoal());
          r.AddSubReq(RoomAbove.Logic.ExitDown);
          r.AddSubReq(Logic.FromAbove);

          // The hazard items are repeated on every route in, so a room that needs varia cannot be
          // reached by any route without it.
          if (NeedsVaria) r.AddSubReq("metroid.varia");
          if (NeedsScrew) r.AddSubReq("metroid.screw");
          if (NeedsWave) r.AddSubReq("metroid.wave");

          requirement.AddSubReq(r);

          // Need to wall-hop (or didn't you know!?)
          if ((IsVertical) && (RoomAbove.HasRegularDoor) && (RoomAbove.IsVertical))
          {
            // This is a separate alternative route. It is only added when both rooms are vertical
            // and the room above has a regular door.
            var r2 = new Requirement();
            r2.SetOperator('+');
            r2.AddSubReq(RoomAbove.GetLocationGoal());
            r2.AddSubReq("metroid.can_wallclimbdown");
            r2.AddSubReq("metroid.morph");
            requirement.AddSubReq(r2);
          }
        }

        // Can we access this room from another room below?
        if ((RoomBelow != null) && (RoomBelow.Logic.ExitUp != Requirement.NeverMet))
        {
          var r = new Requirement();
          r.SetOperator('+');
          r.AddSubReq(RoomBelow.GetLocationGoal());
          r.AddSubReq(RoomBelow.Logic.ExitUp);
          r.AddSubReq(Logic.FromBelow);

          if (NeedsVaria) r.AddSubReq("metroid.varia");
          if (NeedsScrew) r.AddSubReq("metroid.screw");
          if (NeedsWave) r.AddSubReq("metroid.wave");

          // Null means the gap is too tall to jump at all, so NeverMet blocks this route while
          // the other routes in the OR stay intact.
          var jumpReq = GetJumpRequirement(Logic, RoomBelow.Logic);
          if (jumpReq != null)
            r.AddSubReq(jumpReq);
          else
            r.AddSubReq(Requirement.NeverMet);

          // Are we going up with a special case? (i.e, due to diagonals)
          var special = StaticData.SpecialCasesUp.Find(c => (c.Area == Area) && (c.From == RoomBelow.Logic.Num) && (c.Dest == Logic.Num));
          // Special cases are looked up by area plus the logic numbers of the source and
          // destination rooms. A blocked case adds NeverMet, which kills only this route.
          // Otherwise the case's Req string is added as one more AND term.
          if (special != null)
          {
            if (special.Blocked) r.AddSubReq(Requirement.NeverMet);
            else r.AddSubReq(special.Req);
          }

          requirement.AddSubReq(r);

          // Need to wall-hop (or didn't you know!?)
          if ((IsVertical) && (RoomBelow.HasRegularDoor) && (RoomBelow.IsVertical))
          {
            var r2 = new Requirement();
            r2.SetOperator('+');
            r2.AddSubReq(RoomBelow.GetLocationGoal());
            r2.AddSubReq("metroid.can_wallclimbup");
            r2.AddSubReq("metroid.morph");
            requirement.AddSubReq(r2);
          }
        }

        // Can we access from a room to the left?
        if ((RoomLeft != null) && (!RoomLeft.Logic.CannotEnter))
        {
          // Horizontal routes are gated on the neighbour's CannotEnter flag, unlike the vertical
          // routes, which check the neighbour's exit against NeverMet.
          var r = new Requirement();
          r.SetOperator('+');
          r.AddSubReq(RoomLeft.GetLocationGoal());
          r.AddSubReq(RoomLeft.Logic.ExitRight);
          r.AddSubReq(Logic.FromLeft);

          // Missile door?
          if ((ChozoRoom) || (HasMissileDoor))
            r.AddSubReq(new Requirement("metroid.mpack") {Count = 1});

          if (NeedsVaria) r.AddSubReq("metroid.varia");
          if (NeedsScrew) r.AddSubReq("metroid.screw");
          if (NeedsWave) r.AddSubReq("metroid.wave");

          // Add on a special requirement if needed
          var seamReq = GetSeamRequirement(RoomLeft.Logic, Logic, false);
          if (seamReq != null)
            r.AddSubReq(seamReq);

          // Are we going right with a special case?
          var special = StaticData.SpecialCasesRight.Find(c => (c.Area == Area) && (c.From == RoomLeft.Logic.Num) && (c.Dest == Logic.Num));
          if (special != null)
          {
            if (special.Blocked) r.AddSubReq(Requirement.NeverMet);
            else r.AddSubReq(special.Req);
          }

          requirement.AddSubReq(r);
        }

        // Can we access from a room to the right?
        if ((RoomRight != null) && (!RoomRight.Logic.CannotEnter))
        {
          var r = new Requirement();
          r.SetOperator('+');
          r.AddSubReq(RoomRight.GetLocationGoal());
          r.AddSubReq(RoomRight.Logic.ExitLeft);
          r.AddSubReq(Logic.FromRight);

          // Missile door?
          if ((ChozoRoom) || (HasMissileDoor))
            r.AddSubReq(new Requirement("metroid.mpack") {Count = 1});

          if (NeedsVaria) r.AddSubReq("metroid.varia");
          if (NeedsScrew) r.AddSubReq("metroid.screw");
          if (NeedsWave) r.AddSubReq("metroid.wave");

          // Add on a special requirement if needed
          var seamReq = GetSeamRequirement(Logic, RoomRight.Logic, true);
          if (seamReq != null)
            r.AddSubReq(seamReq);

          // Are we going left with a special case?
          var special = StaticData.SpecialCasesLeft.Find(c => (c.Area == Area) && (c.From == RoomRight.Logic.Num) && (c.Dest == Logic.Num));
          if (special != null)
          {
            if (special.Blocked) r.AddSubReq(Requirement.NeverMet);
            else r.AddSubReq(special.Req);
          }

          requirement.AddSubReq(r);
        }

        // Set only after every neighbour route is built. Any re-entrant caller that received the
        // instance earlier sees the finished requirement once this returns.
        _locationGoal.Requirement = requirement;
        _locationGoal.Room = this;
      }

      return _locationGoal;
    }

    public override void GetGoals(List<AbstractGoal> goals)
    {
      // Rooms that cannot be entered add no goals at all, not even their location goal.
      if (Logic.CannotEnter)
        return;

      var room = GetLocationGoal();
      goals.Add(room);

      // Add a slot?
      if ((DefaultItem != null) || (SlotClass != null))
      {
        // The slot name extends the room goal name, for example "room-B0E03-slot".
        var slot = new GameSlot($"{room.Name}-slot");
        slot.AreaCode = Area;
        slot.TakeAny = false;
        slot.OnlyMains = MainSlot;
        slot.Default = DefaultItem;
        slot.Class = SlotClass;
        slot.Helpful = StaticData.AreaToHelpful[Area];
        slot.Location = this;

        // Add an extra requirement?
        if (Logic.ItemReq != null)
        {
          var r = new Requirement('+');
          r.AddSubReq(room);
          r.AddSubReq(new Requirement("metroid", Logic.ItemReq));
          // The slot needs the room itself AND the room's extra item condition. Otherwise reaching
          // the room is enough.
          slot.Requirement = r;
        }
        else
        {
          slot.Requirement = new Requirement(room);
        }

        goals.Add(slot);
        room.Connected.Add(slot);
      }

      // Add the Tourian goal?
      if ((Area == 'B') && (Logic.Num == 43))
      {
        // A single shared goal object from the factory. Its Requirement is replaced each time a
        // matching room runs this method.
        var goal = GoalFactory.TourianGoal;

        var r = new Requirement('+');
        r.AddSubReq(room);
        r.AddSubReq("metroid.ice");
        r.AddSubReq("metroid.morph");
        r.AddSubReq("metroid.bombs");
        // Uses TotemsNeeded, which defaults to 2.
        r.AddSubReq(new Requirement("metroid.totem") {Count = TotemsNeeded});
        goal.Requirement = r;

        goals.Add(goal);
        room.Connected.Add(goal);
      }

      // List every direction we can go
      if (ElevatorAbove != null) room.Connected.Add(ElevatorAbove.GetLocationGoal());
      if (ElevatorBelow != null) room.Connected.Add(ElevatorBelow.GetLocationGoal());
      if (RoomAbove != null) room.Connected.Add(RoomAbove.GetLocationGoal());
      if (RoomBelow != null) room.Connected.Add(RoomBelow.GetLocationGoal());
      if (RoomLeft != null) room.Connected.Add(RoomLeft.GetLocationGoal());
      if (RoomRight != null) room.Connected.Add(RoomRight.GetLocationGoal());
    }

    public override void PlaceItem(MetroidEditor editor, int itemCode)
    {
      var items = editor.GetGameAreas()[AreaIdx].GetAreaItems();
      // Takes the first BaseType 2 item at this room's Y and X. First throws
      // InvalidOperationException if there is no such entry.
      var item = items.Where(i => (i.Y == Y) && (i.X == X)).Where(i => i.BaseType == 2).First();

      // The cast keeps only the low 8 bits of itemCode, so 0x1FF would be written as 0xFF.
      item.Data[0] = (byte) itemCode;
    }

    public override void ClearItem(MetroidEditor editor)
    {
      var items = editor.GetGameAreas()[AreaIdx].GetAreaItems();

      // Deletes the whole entry rather than rewriting its item code.
      var item = items.Find(i => (i.Y == Y) && (i.X == X) && (i.BaseType == 2));
      items.Remove(item);
    }

    /// <summary>
    /// Get the requirement to jump between two rooms going up.
    /// </summary>
    private static IRequirement GetJumpRequirement(RoomLogicRes upper, RoomLogicRes lower)
    {
      // A value of 99 marks a side where either room lacks a distance. Such a side then loses the
      // Min, and if both sides lack one, the result is null.
      int left = 99;
      int right = 99;

      if (upper.BtmDistL.HasValue)
        if (lower.TopDistL.HasValue)
          left = upper.BtmDistL.Value + lower.TopDistL.Value;

      if (upper.BtmDistR.HasValue)
        if (lower.TopDistR.HasValue)
          right = upper.BtmDistR.Value + lower.TopDistR.Value;

      // For example, upper.BtmDistL=3 and lower.TopDistL=4 give left=7. With no right distances,
      // right stays 99, so dist=7 and the rule becomes "jump|morph+bombs+can_bombjump".
      var dist = System.Math.Min(left, right);

      // Thresholds: under 6 needs nothing, 6 to 7 needs jump or a bomb jump, 8 to 9 needs both,
      // and 10 or more is impossible (null).
      if (dist < 6) return Requirement.AlwaysMet;
      if (dist < 8) return new Requirement("metroid", "jump|morph+bombs+can_bombjump");
      if (dist < 10) return new Requirement("metroid", "jump+morph+bombs+can_bombjump");

      return null;
    }

    /// <summary>
    /// Get the requirement to pass through a seam.
    /// </summary>
    private static IRequirement GetSeamRequirement(RoomLogicRes left, RoomLogicRes right, bool headingLeft)
    {
      bool headingRight = !headingLeft;

      // There is only an extra rule when both facing edges have a ceiling; otherwise the result is
      // null. FloorR and FloorL are read through Value, so they must be present whenever the
      // matching ceilings are.
      if (left.CeilingR != null)
      {
        if (right.CeilingL != null)
        {
          int ceilingFrom;
          int floorFrom;

          int ceilingTo;
          int floorTo;

          // Work out which direction we're going
          if (headingLeft)
          {
            // From is the side being left and To is the side being entered. Heading left, that
            // means the right room's left edge moving to the left room's right edge.
            ceilingFrom = right.CeilingL.Value;
            ceilingTo = left.CeilingR.Value;

            floorFrom = right.FloorL.Value;
            floorTo = left.FloorR.Value;
          }
          else
          {
            ceilingFrom = left.CeilingR.Value;
            ceilingTo = right.CeilingL.Value;

            floorFrom = left.FloorR.Value;
            floorTo = right.FloorL.Value;
          }

          // Morph-moving here? No problem
          if ((left.SpecialR == "morphtubes") && (right.SpecialL == "morphtubes"))
            return Requirement.AlwaysMet;

          // Work out the height of this gap
          int topHeight = floorFrom - ceilingTo;
          // The gap is the narrower overlap of the two openings. For example, ceilingFrom 4,
          // floorFrom 10, ceilingTo 6 and floorTo 12 give top 4, bottom 8 and height 4. A height
          // below 1 means the openings do not overlap.
          int btmHeight = floorTo - ceilingFrom;
          int height = System.Math.Min(topHeight, btmHeight);                    

          // Crawlspace...
          if (height < 1)
            return Requirement.NeverMet;

          // If heading right, and the floor is actually a morph spot...
          if ((headingRight) && (right.SpecialL == "morphtubes"))
          {
            // The tube taken is the largest position in [ceilingFrom, floorFrom), and the opening
            // becomes one unit tall. With tubes {5,8,11}, ceilingFrom 4 and floorFrom 10, the
            // result is ceilingTo 8 and floorTo 9. Max throws if no tube falls in that range.
            floorTo = (ceilingTo = right.TubePositions.Where(p => (p >= ceilingFrom) && (p < floorFrom)).Max()) + 1;
            height = 1;
          }
          // If heading left, and the floor is actually a morph spot...
          else if ((headingLeft) && (left.SpecialR == "morphtubes"))
          {
            floorTo = (ceilingTo = left.TubePositions.Where(p => (p >= ceilingFrom) && (p < floorFrom)).Max()) + 1;
            height = 1;
          }

          // If heading right, and this is the escape morph ball room, and we're
          // super high up, gently caress off!
          if ((((headingRight) && (left.SpecialR == "morphballroom")) || ((headingLeft) && (right.SpecialL == "morphballroom"))) && (floorTo < 13))
          {
            // This check runs after the tube adjustment, so floorTo may already be a tube position
            // here.
            return new Requirement("metroid", "ice|jump|morph+bombs+can_bombjump");
          }

          // How much water do we traverse? Account for lava gaps.
          int waterHeight = floorFrom - floorTo;

          if (height == 1)
          {
            // Missing lava gaps count as 0.
            int lavaHeight = left.LavaGapR.GetValueOrDefault() + right.LavaGapL.GetValueOrDefault();

            if ((lavaHeight > 0) || (waterHeight > 0))
            {
              // For example, lava 2 plus water 1 gives a total of 3, which is neither over 5 nor
              // over 3. Lava is not under 2, so the result is morph+bombs+can_bombjump. With a
              // total of 0, plain morph suffices.
              var total = lavaHeight + waterHeight;
              if (total > 5) return Requirement.NeverMet;
              if (total > 3) return new Requirement("metroid", "morph+bombs+can_bombjump");
              if (lavaHeight < 2) return new Requirement("metroid", "morph+bombs");
              return new Requirement("metroid", "morph+bombs+can_bombjump");
            }

            return new Requirement("metroid.morph");
          }

          // No morph-jump
          if (waterHeight > 7)
            return new Requirement("metroid", "jump+morph+bombs+can_bombjump");

          // Can designate any morph-jump
          if (waterHeight > 5)
            return new Requirement("metroid", "jump|morph+bombs+can_bombjump");
        }
      }

      return null;
    }
  }
}
