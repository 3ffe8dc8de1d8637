/*
 * Groups configuration values, mostly byte tables, for starting state, palettes, portals and
 * elevators. The tables are parallel arrays that share a slot index and are sized by the constants
 * at the top. Private setters keep each array instance fixed, while its contents stay writable.
 */
namespace Z1M1.Games.Metroid
{
    internal class AsmConfig
    {
        /// <summary>
        /// Both portal indices fall in the last two of the 40 incoming slots (38 and 39 of 0 to
        /// 39).
        /// </summary>
        public const int StartPortal = 38;
        public const int ReturnPortal = 39;
        public const int MaxPortalsIn = 40;
        public const int MaxPortalsOut = 12;
        public const int NumElevators = 5;

        public int TotemsNeeded { get; set; } = 2;

        public byte[] InitialInventory { get; set; } = new byte[15];

        // normal, missile, varia, varia missile
        public int[] SamusPalNormal = new[] { 22,25,39};
        public int[] SamusPalNormalMsl = new[] { 22, 44, 39};
        public int[] SamusPalVaria = new[] {22,25,53};
        public int[] SamusPalVariaMsl = new[] {22,44,36};

        /// <summary>
        /// Eight entries, paired by index with the eight zero bytes of StartingEnergyLo.
        /// </summary>
        public byte[] StartingEnergyHi { get; set; } = new byte[] { 5, 16, 21, 32, 37, 48, 53, 64 };
        public byte[] StartingEnergyLo { get; set; } = new byte[8];

        /// <summary>
        /// Slot i of each incoming-portal table describes the same portal, for up to 40 portals.
        /// </summary>
        public byte[] PortalInArea { get; private set; } = new byte[MaxPortalsIn];
        public byte[] PortalInMapY { get; private set; } = new byte[MaxPortalsIn];
        public byte[] PortalInMapX { get; private set; } = new byte[MaxPortalsIn];
        public byte[] PortalInSamusY { get; private set; } = new byte[MaxPortalsIn];
        public byte[] PortalInSamusX { get; private set; } = new byte[MaxPortalsIn];
        public byte[] PortalInScrollMode { get; private set; } = new byte[MaxPortalsIn];
        public byte[] PortalInPalToggle { get; private set; } = new byte[MaxPortalsIn];

        /// <summary>
        /// The outgoing-portal tables are indexed together, for up to 12 entries.
        /// </summary>
        public byte[] PortalOutMapY { get; private set; } = new byte[MaxPortalsOut];
        public byte[] PortalOutMapX { get; private set; } = new byte[MaxPortalsOut];
        public byte[] PortalOutSide { get; private set; } = new byte[MaxPortalsOut];
        public byte[] PortalOutDest { get; private set; } = new byte[MaxPortalsOut];

        /// <summary>
        /// There is one entry per elevator here, five in all, matching NumElevators.
        /// </summary>
        public byte[] ElevatorScreenX { get; private set; } = {7,22,25,3,1};
        public byte[] ElevatorScreenY { get; private set; } = {19,12,23,3,3};
        /// <summary>
        /// Each Dest table holds two entries per elevator: indices 2k and 2k+1 belong to elevator
        /// k, so elevator 0 at screen X 7, Y 19 has DestX 7,7 and DestY 19,19.
        /// </summary>
        public byte[] ElevatorDestArea { get; private set; } = {2,0,  1,0,  4,1,  3,0,  15,15};
        public byte[] ElevatorDestPal { get; private set; } = {1,1, 1,6, 1,1,  1,1,  1,1};
        public byte[] ElevatorDestX { get; private set; } = {7,7, 22, 22,  25,25,  3,3,  1,1};
        public byte[] ElevatorDestY { get; private set; } = {19,19,12,12, 23,23, 3,3,  3,3};
        /// <summary>
        /// In each pair the first entry is 0x00 and the second 0x80.
        /// </summary>
        public byte[] ElevatorDestDir { get; private set; } = {0x00,0x80, 0x00,0x80, 0x00,0x80, 0x00,0x80, 0x00,0x80};
        /// <summary>
        /// Every destination portal entry starts as 0xFF.
        /// </summary>
        public byte[] ElevatorDestPortal { get; private set; } = {0xFF,0xFF, 0xFF,0xFF, 0xFF,0xFF, 0xFF,0xFF, 0xFF,0xFF};

        public bool Suitless { get; set; }

    }
}
