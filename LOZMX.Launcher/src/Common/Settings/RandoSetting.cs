using System;
using System.Collections.Generic;
using MGX.Common;

namespace LOZMX.Common.Settings
{
    /// <summary>
    /// What the five setting types share. A null value means the value is left to chance: it is
    /// saved as "?" and drawn by GetFinalValue. Values holds every value the setting can take, in
    /// order; the flag string stores a setting as its position in that list (0 for "?").
    /// </summary>
    public abstract class RandoSetting : IRandoSetting
    {
        protected object _value;
        private object _default;

        public event EventHandler ValueChanged;

        public bool IsFlag { get; }

        public List<object> Values { get; } = new List<object>();

        protected RandoSetting(bool isFlag)
        {
            IsFlag = isFlag;
        }

        public object GetCurrentValue()
        {
            return _value;
        }

        public virtual void SetCurrentValue(object value)
        {
            _value = value;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public object GetFinalValue(RNG rng)
        {
            return (_value == null && rng != null) ? Draw(rng) : _value;
        }

        public void Randomize(RNG rng)
        {
            SetCurrentValue(Draw(rng));
        }

        public void Default()
        {
            SetCurrentValue(_default);
        }

        public virtual bool Validate()
        {
            return true;
        }

        public string Persist()
        {
            return _value == null ? "?" : Format(_value);
        }

        public void Restore(string value)
        {
            SetCurrentValue(value == "?" ? null : Parse(value));
        }

        public int GetFlagState()
        {
            return _value == null ? 0 : Values.IndexOf(_value) + 1;
        }

        public void SetFlagState(int state)
        {
            SetCurrentValue(state == 0 ? null : Values[state - 1]);
        }

        protected void SetDefault(string value)
        {
            _value = _default = value == null ? null : Parse(value);
        }

        protected virtual object Draw(RNG rng)
        {
            return rng.GetRandomElement(Values);
        }

        protected virtual string Format(object value)
        {
            return value.ToString();
        }

        protected abstract object Parse(string value);
    }
}
