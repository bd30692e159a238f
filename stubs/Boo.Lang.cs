// Small working replacement of Boo.Lang and Boo.Lang.Runtime (the runtime of UnityScript-compiled code,
// not served by NuGet): generator base classes and the coercions that the converted scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    // A hand-written state machine: MoveNext switches on _state, Yield stores the next state and value.
    public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
    {
        protected int _state;
        protected T _current;
        public T Current => _current;
        object IEnumerator.Current => _current;
        public abstract bool MoveNext();
        public void Reset() => throw new NotSupportedException();
        public void Dispose() { }

        protected bool Yield(int state, T value)
        {
            _state = state;
            _current = value;
            return true;
        }

        protected bool YieldDefault(int state) => Yield(state, default(T));
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // The value itself when it already is of the type; primitive values and strings are converted.
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (value is IConvertible && (toType.IsPrimitive || toType == typeof(string))) return Convert.ChangeType(value, toType);
            return value;
        }

        public static int UnboxInt32(object value) => Convert.ToInt32(value);

        // Numbers are equal by value whatever their boxed type (an Int64 cell equals the int 1).
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (ReferenceEquals(lhs, rhs)) return true;
            if (lhs == null || rhs == null) return false;
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs.Equals(rhs);
        }
    }
}
