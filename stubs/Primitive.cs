// Stand-in for the Microsoft.SmallBasic.Library value type, which no package registry serves.
// Written from the calls in src/: a value is a number, a text, or an array of values indexed by value.
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;
        private readonly Dictionary<string, Primitive> items;

        private Primitive(string text, Dictionary<string, Primitive> items)
        {
            this.text = text;
            this.items = items;
        }

        public static implicit operator Primitive(int value)
        {
            return FromNumber(value);
        }

        public static implicit operator Primitive(string value)
        {
            return new Primitive(value, null);
        }

        public static implicit operator bool(Primitive value)
        {
            return ConvertToBoolean(value);
        }

        public Primitive this[Primitive index]
        {
            get { return GetArrayValue(this, index); }
        }

        public static Primitive operator +(Primitive left, Primitive right)
        {
            if (left.IsNumber && right.IsNumber)
            {
                return FromNumber(left.Number + right.Number);
            }
            return new Primitive(left.ToString() + right.ToString(), null);
        }

        public static Primitive operator -(Primitive left, Primitive right)
        {
            return FromNumber(left.Number - right.Number);
        }

        public static Primitive operator *(Primitive left, Primitive right)
        {
            return FromNumber(left.Number * right.Number);
        }

        public static Primitive operator ==(Primitive left, Primitive right)
        {
            if (left.IsNumber && right.IsNumber)
            {
                return FromBoolean(left.Number == right.Number);
            }
            return FromBoolean(left.ToString() == right.ToString());
        }

        public static Primitive operator !=(Primitive left, Primitive right)
        {
            return FromBoolean(!ConvertToBoolean(left == right));
        }

        public static Primitive operator <(Primitive left, Primitive right)
        {
            return FromBoolean(left.Number < right.Number);
        }

        public static Primitive operator >(Primitive left, Primitive right)
        {
            return FromBoolean(left.Number > right.Number);
        }

        public static Primitive operator <=(Primitive left, Primitive right)
        {
            return FromBoolean(left.Number <= right.Number);
        }

        public static Primitive operator >=(Primitive left, Primitive right)
        {
            return FromBoolean(left.Number >= right.Number);
        }

        public static Primitive op_And(Primitive left, Primitive right)
        {
            return FromBoolean(ConvertToBoolean(left) && ConvertToBoolean(right));
        }

        public static Primitive op_Or(Primitive left, Primitive right)
        {
            return FromBoolean(ConvertToBoolean(left) || ConvertToBoolean(right));
        }

        public static bool ConvertToBoolean(Primitive value)
        {
            return string.Equals(value.ToString(), "true", System.StringComparison.OrdinalIgnoreCase);
        }

        public static Primitive GetArrayValue(Primitive array, Primitive index)
        {
            Primitive value;
            if (array.items != null && array.items.TryGetValue(index.ToString(), out value))
            {
                return value;
            }
            return new Primitive();
        }

        /// <summary>Returns a copy of array in which index holds value; array itself is left as it was.</summary>
        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            var copy = array.items == null
                ? new Dictionary<string, Primitive>()
                : new Dictionary<string, Primitive>(array.items);
            copy[index.ToString()] = value;
            return new Primitive(null, copy);
        }

        public override string ToString()
        {
            // An array has no text here, so it prints as an empty string, and two arrays compare
            // equal through ==. Small Basic instead writes an array's items out as index=value
            // pairs.
            return text ?? "";
        }

        public override bool Equals(object obj)
        {
            return obj is Primitive && ConvertToBoolean(this == (Primitive)obj);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        internal decimal Number
        {
            get
            {
                decimal number;
                decimal.TryParse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                return number;
            }
        }

        // An unset value counts as the number 0.
        private bool IsNumber
        {
            get
            {
                decimal number;
                return (text == null && items == null) || decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            }
        }

        internal static Primitive FromNumber(decimal number)
        {
            return new Primitive(number.ToString("G29", CultureInfo.InvariantCulture), null);
        }

        private static Primitive FromBoolean(bool value)
        {
            return new Primitive(value ? "True" : "False", null);
        }
    }
}
