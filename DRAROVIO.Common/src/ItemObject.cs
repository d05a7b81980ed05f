/*
 * TagObject pairs display text with a value that is set once in the constructor, and ToString
 * returns the text so that list controls show it. ItemObject adds a Tag that can be set freely to
 * carry extra data.
 */
namespace DRAROVIO.Common
{
    /// <summary>
    /// 带值的列表项，显示Text
    /// </summary>
    public class TagObject
    {
        protected object _Value;

        public TagObject(string text, object value)
        {
            Text = text;
            _Value = value;
        }

        public string Text { get; set; }

        /// <summary>
        /// Value has no setter, so only subclasses can change it, through the protected _Value
        /// field.
        /// </summary>
        public object Value
        {
            get { return _Value; }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// 带值和附加对象（Tag）的列表项
    /// </summary>
    public class ItemObject : TagObject
    {
        protected object _Tag;

        public ItemObject(string text, object value)
            : base(text, value) { }

        public object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
    }
}
