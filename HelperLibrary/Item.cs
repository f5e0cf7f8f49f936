using System;

namespace HelperLibrary
{
    /// <summary>
    /// A display value with a tag, as combo boxes and query parameters hold them. The item shows
    /// its value, and it equals another item, or a plain object, with the same value, so a combo
    /// box selects the item of a value it is given.
    /// </summary>
    public class Item<TValue, TTag>
    {
        public Item(TValue value)
            : this(value, default(TTag))
        {
        }

        public Item(TValue value, TTag tag)
        {
            Value = value;
            Tag = tag;
        }

        public TValue Value { get; set; }

        public TTag Tag { get; set; }

        public override string ToString()
        {
            return Convert.ToString(Value);
        }

        public override bool Equals(object obj)
        {
            Item<TValue, TTag> other = obj as Item<TValue, TTag>;
            if (other != null)
                return object.Equals(Value, other.Value);
            return obj != null && object.Equals(Value, obj);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }
    }

    public class Item : Item<object, object>
    {
        public Item(object value)
            : base(value)
        {
        }

        public Item(object value, object tag)
            : base(value, tag)
        {
        }
    }
}
