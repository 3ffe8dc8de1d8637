/*
 * Exercises the logic solver and the seeded random generator: an Arrangement gets named
 * requirement expressions and slot-to-item placements, is built once, then is asked which names
 * can be reached. The tests pin down how + and | bind, how *n counts copies, and that an item
 * locked behind its own slot is never obtained.
 */
using System.Collections.Generic;
using System.Linq;
using MGX.Common;
using MGX.Common.Randomization;
using MGX.Common.Randomization.Types;
using Xunit;

namespace LOZMX.Tests
{
    public class MgxTests
    {
        private static Arrangement Build(string[] reqs, string[] placements)
        {
            // reqs are "name=expression", placements "slot=item"
            var arrangement = new Arrangement();
            // Only the first two pieces of each split are used: the name left of the first '=' and
            // the text up to a second one.
            foreach (var r in reqs.Select(s => s.Split('=')))
            {
                arrangement.AddStaticReq(new StaticReq { Name = r[0], Req = r[1] });
            }
            foreach (var p in placements.Select(s => s.Split('=')))
            {
                arrangement.AddPlacement(new Placement { Slot = p[0], Item = p[1] });
            }
            // Build runs after every requirement and placement is added; the solve queries below
            // rely on it.
            arrangement.Build();
            return arrangement;
        }

        [Fact]
        public void Arrangement_SlotOpensThroughItemFoundInAnotherSlot()
        {
            var reqs = new[] { "cave=sword", "goal=bow+cave" };
            // Traced: field has no requirement so sword is found, sword opens cave, cave holds
            // bow, and goal needs bow and cave, both now reached.
            var a = Build(reqs, new[] { "field=sword", "cave=bow" });
            Assert.True(a.IsRequirementSolvable("goal"));
            Assert.True(a.IsRequirementSolvable("bow"));

            // The sword locked behind its own slot is never obtained.
            var b = Build(reqs, new[] { "field=bow", "cave=sword" });
            Assert.False(b.IsRequirementSolvable("goal"));
            Assert.False(b.IsRequirementSolvable("sword"));
        }

        [Theory]
        [InlineData("raft|ladder", "ladder", true)]
        [InlineData("raft|ladder+bomb", "raft", true)]
        [InlineData("(raft|ladder)+bomb", "raft", false)]
        [InlineData("missile*2", "missile,missile", true)]
        [InlineData("missile*2", "missile", false)]
        public void Arrangement_SolvesExpression(string expr, string items, bool solvable)
        {
            // Each item gets its own slot, slot0, slot1 and so on; only "goal" has a requirement,
            // so every slot is open.
            var placements = items.Split(',').Select((item, i) => "slot" + i + "=" + item).ToArray();
            Assert.Equal(solvable, Build(new[] { "goal=" + expr }, placements).IsRequirementSolvable("goal"));
        }

        [Fact]
        public void RNG_SameSeedGivesSameDraws()
        {
            List<int> Draw()
            {
                var rng = new RNG(12345);
                var list = Enumerable.Range(0, 20).ToList();
                rng.ShuffleList(list);
                list.AddRange(Enumerable.Range(0, 200).Select(i => rng.GetRandomInt(0, 3)));
                return list;
            }

            var first = Draw();
            // A new RNG with the same seed must repeat both the shuffle and all 200 draws.
            Assert.Equal(first, Draw());
            // The upper bound is exclusive: draws index a list of that many entries.
            Assert.DoesNotContain(3, first.Skip(20));
        }
    }
}
