/*
 * Animation template model read from XML: Num and MapsTo are required integers, and each Offset
 * child adds one Y/X pair to Slots in document order. Hydrate appends without clearing, and a
 * missing Y or X attribute throws.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using ELLEDEX.RomStudio.Common;


namespace ELLEDEX.RomStudio.Modules.Metroid.Models
{
	public class AnimTemplate : IResourceModel
	{
		public Int32 Num { get; set; }
		public Int32 MapsTo { get; set; }
		public List<AnimTemplateSlot> Slots { get; private set; } = new List<AnimTemplateSlot>();


		public void Hydrate(XElement xml)
		{
			this.Num = Int32.Parse(xml.Attribute("Num").Value);
			this.MapsTo = Int32.Parse(xml.Attribute("MapsTo").Value);

			foreach (var offsetElement in xml.Elements("Offset"))
			{
				var slot = new AnimTemplateSlot();
				slot.Y = Int32.Parse(offsetElement.Attribute("Y").Value);
				slot.X = Int32.Parse(offsetElement.Attribute("X").Value);

				this.Slots.Add(slot);
			}
		}
	}

	/// <summary>
	/// One Y/X position taken from an Offset element.
	/// </summary>
	public class AnimTemplateSlot
	{
		public Int32 Y;
		public Int32 X;
	}
}
