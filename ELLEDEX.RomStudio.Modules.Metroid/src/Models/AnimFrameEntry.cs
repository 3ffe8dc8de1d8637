/*
 * One tile placement within an animation frame: a slot number, a tile index and that tile's own
 * horizontal and vertical flip flags.
 */
using System;

namespace ELLEDEX.RomStudio.Modules.Metroid.Models
{
	public class AnimFrameEntry
	{
		public Byte Slot { get; set; }
		public Byte Tile { get; set; }
		public bool FlipX { get; set; }
		public bool FlipY { get; set; }
	}
}
