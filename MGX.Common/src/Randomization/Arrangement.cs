using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MGX.Common.Randomization.Types;

namespace MGX.Common.Randomization
{
    /// <summary>
    /// Works out what a set of placements makes obtainable. Build starts from an empty inventory:
    /// every slot that is reachable gives up its item, and every requirement whose expression is
    /// met is solved, until nothing changes. A slot that shares its name with a requirement is
    /// reachable once that requirement is solved; any other slot is reachable from the start.
    /// </summary>
    public class Arrangement
    {
        private Dictionary<string, Func<bool>> _reqs = new Dictionary<string, Func<bool>>();
        private List<Placement> _placements = new List<Placement>();
        private HashSet<string> _solved = new HashSet<string>();
        private Dictionary<string, int> _obtained = new Dictionary<string, int>();

        public void AddStaticReq(StaticReq r)
        {
            var tokens = Regex.Matches(r.Req ?? "", @"[+|()]|[^+|()\s]+")
                .Cast<Match>()
                .Select(m => m.Value)
                .ToList();
            int pos = 0;
            _reqs[r.Name] = tokens.Count == 0 ? () => true : ParseOr(tokens, ref pos);
        }

        public void AddPlacement(Placement p)
        {
            _placements.Add(p);
        }

        public void ClearPlacements()
        {
            _placements.Clear();
        }

        public void Build()
        {
            _solved.Clear();
            _obtained.Clear();
            var pending = new List<Placement>(_placements);

            bool changed = true;
            while (changed)
            {
                changed = false;

                foreach (var kvp in _reqs)
                {
                    if (!_solved.Contains(kvp.Key) && kvp.Value())
                    {
                        _solved.Add(kvp.Key);
                        changed = true;
                    }
                }

                foreach (var p in pending.Where(p => !_reqs.ContainsKey(p.Slot) || _solved.Contains(p.Slot)).ToList())
                {
                    _obtained.TryGetValue(p.Item, out int n);
                    _obtained[p.Item] = n + 1;
                    pending.Remove(p);
                    changed = true;
                }
            }
        }

        /// <summary>
        /// For a requirement name: whether it was solved by the last Build. For an item name:
        /// whether at least one item of that name was obtained.
        /// </summary>
        public bool IsRequirementSolvable(string name)
        {
            return IsMet(name, 1);
        }

        private bool IsMet(string name, int count)
        {
            if (_reqs.ContainsKey(name))
            {
                return _solved.Contains(name);
            }

            return _obtained.TryGetValue(name, out int n) && n >= count;
        }

        private Func<bool> ParseOr(List<string> tokens, ref int pos)
        {
            var terms = new List<Func<bool>> { ParseAnd(tokens, ref pos) };
            while (pos < tokens.Count && tokens[pos] == "|")
            {
                pos++;
                terms.Add(ParseAnd(tokens, ref pos));
            }
            return () => terms.Any(t => t());
        }

        private Func<bool> ParseAnd(List<string> tokens, ref int pos)
        {
            var terms = new List<Func<bool>> { ParseTerm(tokens, ref pos) };
            while (pos < tokens.Count && tokens[pos] == "+")
            {
                pos++;
                terms.Add(ParseTerm(tokens, ref pos));
            }
            return () => terms.All(t => t());
        }

        private Func<bool> ParseTerm(List<string> tokens, ref int pos)
        {
            var token = tokens[pos++];
            if (token == "(")
            {
                var inner = ParseOr(tokens, ref pos);
                pos++; // the closing ")"
                return inner;
            }

            // "name*N" needs N items of that name.
            var parts = token.Split('*');
            int count = parts.Length > 1 ? int.Parse(parts[1]) : 1;
            return () => IsMet(parts[0], count);
        }
    }
}
