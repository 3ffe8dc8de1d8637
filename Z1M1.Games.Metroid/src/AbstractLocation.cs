/*
 * Base for locations at a Y, X position; subclasses add their goals to a caller's list and may
 * override item placing and clearing, which otherwise do nothing.
 */
using System.Collections.Generic;
using FenvoNix.RomEditing.Metroid;

namespace Z1M1.Games.Metroid
{
    internal abstract class AbstractLocation
    {
        public abstract void GetGoals(List<AbstractGoal> goals);

        public int Y { get; set; }
        public int X { get; set; }

        public virtual void PlaceItem(MetroidEditor editor, int itemCode)
        {

        }
        public virtual void ClearItem(MetroidEditor editor)
        {

        }
    }
}
