namespace MGX.Common.Randomization.Types
{
    /// <summary>
    /// A named requirement. Req is an expression over item and requirement names: "+" is and,
    /// "|" is or ("+" binds tighter), parentheses group, and "name*N" needs N of an item, e.g.
    /// "metroid.morph+(metroid.bombs|metroid.missile*2)". An empty Req is always met.
    /// A slot whose name is a requirement is reachable only when that requirement is met.
    /// </summary>
    public class StaticReq
    {
        public string Name { get; set; }
        public string Req { get; set; }
    }
}
