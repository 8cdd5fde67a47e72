using UnityEngine;


namespace TMPro
{
    /// <summary>
    /// Structure to hold the beginning and length of each tag's Value.
    /// </summary>
    public struct TagAttribute
    {
        public int startIndex;
        public int length;
        public int hashCode;
    }


    /// <summary>
    /// Name and value each carry a hash, and the value's start, length and decimal position index
    /// the source text.
    /// </summary>
    public struct XML_TagAttribute
    {
        public int nameHashCode;
        public int valueStartIndex;
        public int valueDecimalIndex;
        public int valueLength;
        public int valueHashCode;
    }
}
