/*
 * Lists three palette choices for overworld builder models: white, brown, green.
 */
namespace Z1M1.Games.Zelda.Features.OverworldBuilderModels
{
    internal enum PaletteType
    {
        White,
        Brown,
        Green
    }
}
