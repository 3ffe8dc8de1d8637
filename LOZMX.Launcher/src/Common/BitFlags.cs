using System;
using System.Collections.Generic;
using System.Text;

namespace LOZMX.Common
{
    /// <summary>
    /// A row of bits written as text, five bits to a character.
    /// </summary>
    public class BitFlags
    {
        private const string Digits = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        private List<bool> _bits = new List<bool>();

        public int Count
        {
            get { return _bits.Count; }
        }

        // Appends the lowest count bits of value
        public void Write(int value, int count)
        {
            for (int i = 0; i < count; i++)
            {
                _bits.Add(((value >> i) & 1) == 1);
            }
        }

        // Reads count bits from position start; throws past the end
        public int Read(int start, int count)
        {
            int value = 0;
            for (int i = 0; i < count; i++)
            {
                if (_bits[start + i])
                {
                    value |= 1 << i;
                }
            }
            return value;
        }

        public string Serialize()
        {
            var text = new StringBuilder();
            for (int i = 0; i < _bits.Count; i += 5)
            {
                text.Append(Digits[Read(i, Math.Min(5, _bits.Count - i))]);
            }
            return text.ToString();
        }

        public static BitFlags Deserialize(string text)
        {
            var flags = new BitFlags();
            foreach (var c in text)
            {
                int digit = Digits.IndexOf(char.ToUpperInvariant(c));
                if (digit < 0)
                {
                    throw new FormatException(string.Format("'{0}' is not a flag character.", c));
                }
                flags.Write(digit, 5);
            }
            return flags;
        }
    }
}
