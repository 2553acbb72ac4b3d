// Stand-in for Nancy's DynamicDictionary (Nancy 2 is served by no registry here): form, query and route values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;

namespace Nancy
{
    /// <summary>
    /// Values by name, read by index or as dynamic members; an absent name reads as a value without value,
    /// which converts to the type's default (as in Nancy, `??` on it keeps it).
    /// </summary>
    public class DynamicDictionary : DynamicObject, IEnumerable<string>
    {
        private readonly Dictionary<string, object> dictionary = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public dynamic this[string name]
        {
            get { return new DynamicDictionaryValue(dictionary.TryGetValue(name, out object value) ? value : null); }
            set { dictionary[name] = value is DynamicDictionaryValue v ? v.Value : (object)value; }
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value;
            return true;
        }

        public IEnumerator<string> GetEnumerator()
        {
            return dictionary.Keys.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// One value, converted on assignment to the type it is read as.
    /// </summary>
    public class DynamicDictionaryValue
    {
        public object Value { get; }

        public DynamicDictionaryValue(object value)
        {
            Value = value;
        }

        public override string ToString()
        {
            return Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        private double ToDouble()
        {
            double.TryParse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out double result);
            return result;
        }

        public static implicit operator string(DynamicDictionaryValue value) => value.ToString();

        public static implicit operator int(DynamicDictionaryValue value) => (int)value.ToDouble();

        public static implicit operator float(DynamicDictionaryValue value) => (float)value.ToDouble();

        public static implicit operator bool(DynamicDictionaryValue value)
        {
            string text = value.ToString();
            return bool.TryParse(text, out bool result) ? result : value.ToDouble() != 0;
        }
    }
}
