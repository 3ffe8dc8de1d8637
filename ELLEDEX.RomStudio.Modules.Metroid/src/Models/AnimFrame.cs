/*
 * Animation frame model built from an XML element by Hydrate. It reads a description, template
 * number, ROM index and X/Y radii, all of which must be present, and then turns an optional Attr
 * code into frame-wide flip flags. Optional DX and DY offsets follow. Each Entry child becomes an
 * AnimFrameEntry appended to Slots in document order. Hydrate never clears Slots, so a second call
 * appends a second set of entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using ELLEDEX.RomStudio.Common;


namespace ELLEDEX.RomStudio.Modules.Metroid.Models
{
	public class AnimFrame : IResourceModel
	{
		public String Desc { get; set; }

		public int TemplateNum { get; set; }
		public Int32 RomIndex { get; set; }
		public Byte RadiusY { get; set; }
		public Byte RadiusX { get; set; }

		public Boolean FlipX { get; set; }
		public Boolean FlipY { get; set; }

		public int DY { get; set; }
		public int DX { get; set; }

		public List<AnimFrameEntry> Slots { get; private set; } = new List<AnimFrameEntry>();


		public void Hydrate(XElement xml)
		{
			this.Desc = xml.Attribute("Desc").Value;

			// A missing TemplateNum, RomIndex, RadiusY or RadiusX attribute throws here, because
			// Attribute returns null; RadiusY and RadiusX must also fit a byte (0–255).
			this.TemplateNum = Int32.Parse(xml.Attribute("TemplateNum").Value);
			this.RomIndex = Int32.Parse(xml.Attribute("RomIndex").Value);
			this.RadiusY = Byte.Parse(xml.Attribute("RadiusY").Value);
			this.RadiusX = Byte.Parse(xml.Attribute("RadiusX").Value);


			// takes care of most of the cases
			var attribValue = xml.Attribute("Attr")?.Value;

			// Attr "4" sets FlipX, "8" sets FlipY and "C" sets both. Any other value, or no Attr
			// at all, leaves both flags false.
			if (attribValue == "4")
			{
				this.FlipX = true;
			}
			else if (attribValue == "8")
			{
				this.FlipY = true;
			}

			// covers 'DRAW_4x4_WOFFSET_FX_FY'
			if (attribValue == "C")
			{
				this.FlipX = true;
				this.FlipY = true;
			}


			// if there is [DX, DY] swap, then it should be encoded here
			this.DY = Int32.Parse(xml.Attribute("DY")?.Value ?? "0");
			// DY and DX are 0 when their attributes are absent.
			this.DX = Int32.Parse(xml.Attribute("DX")?.Value ?? "0");


			foreach (var entryElement in xml.Elements("Entry"))
			{
				var slot = new AnimFrameEntry();
				// Slot and Tile are hexadecimal, so "1F" parses to 31.
				slot.Slot = Byte.Parse(entryElement.Attribute("Slot").Value, System.Globalization.NumberStyles.HexNumber);
				slot.Tile = Byte.Parse(entryElement.Attribute("Tile").Value, System.Globalization.NumberStyles.HexNumber);
				// Only the exact lowercase text "true" sets a flip flag; "True" or "1" leaves it
				// false.
				slot.FlipX = entryElement.Attribute("FlipX")?.Value == "true";
				slot.FlipY = entryElement.Attribute("FlipY")?.Value == "true";

				this.Slots.Add(slot);
			}
		}


		public override String ToString()
		{
			// Returns an empty string rather than null when Desc is unset.
			return Desc ?? "";
		}
	}
}
