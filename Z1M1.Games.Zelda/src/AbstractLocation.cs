/*
 * Base for a location on a 16-wide grid that reports its goals and can take placed or priced
 * items; the placement hooks do nothing unless a subclass overrides them.
 */
using System.Collections.Generic;
using Z1M1.Common.GameGoals;
using Z1M1.Games.Zelda.GoalTypes;
using FenvoNix.RomEditing.Zelda;

namespace Z1M1.Games.Zelda
{
	abstract class AbstractLocation
	{
		public int X { get; set; }
		public int Y { get; set; }
		/// <summary>
		/// Row-major index; for example, X=3, Y=2 gives 16*2+3 = 35.
		/// </summary>
		public int Offset => 16 * Y + X;

		public abstract LocationGoal GetLocationGoal();
		public abstract void GetGoals(List<AbstractGoal> goals);
		public virtual void PlaceItem(ZeldaEditor editor, AsmConfig asmConfig, int cavePos, IGameItem item) { }
		public virtual void PlacePricedItem(ZeldaEditor editor, AsmConfig asmConfig, int cavePos, IGameItem item, int priceMult) { }
	}
}
