using System;

namespace MGX.Common
{
    /// <summary>
    /// One randomizer option. A current value of null means the value is left to chance and is
    /// drawn by GetFinalValue; with a null RNG the value is returned as it stands.
    /// </summary>
    public interface IRandoSetting
    {
        bool IsFlag { get; }

        event EventHandler ValueChanged;

        object GetCurrentValue();
        void SetCurrentValue(object value);
        object GetFinalValue(RNG rng);
        void Randomize(RNG rng);
        void Default();
        bool Validate();
        string Persist();
        void Restore(string value);
    }
}
