using UnityEngine;
using UnityEngine.UI;
using System;


namespace TMPro
{
    /// <summary>
    /// Chosen per text object to decide what happens to text that does not fit its bounds.
    /// </summary>
    public enum TextOverflowModes
    {
        Overflow = 0,
        Ellipsis = 1,
        Masking = 2,
        Truncate = 3,
        ScrollRect = 4,
        Page = 5
    }

    public enum TextureMappingOptions
    {
        Character = 0,
        Line = 1,
        Paragraph = 2,
        MatchAspect = 3
    }

    public enum MaskingTypes
    {
        MaskOff = 0,
        MaskHard = 1,
        MaskSoft = 2
    }

    public enum MaskingOffsetMode
    {
        Percentage = 0,
        Pixel = 1
    }

    /// <summary>
    /// DontRender and GetPreferredSizes allow layout to be measured without updating the mesh.
    /// </summary>
    public enum TextRenderFlags
    {
        Render = 0,
        DontRender = 1,
        GetPreferredSizes = 2
    }

    public enum TMP_TextElementType
    {
        Character = 0,
        Sprite = 1
    }

    /// <summary>
    /// Structure used to store information about each page contained in the text object.
    /// </summary>
    public struct TMP_PageInfo
    {
        public int firstCharacterIndex;  /// Index of the first character of the page.
        public int lastCharacterIndex;  /// Index of the last character of the page.
        public float ascender; /// Max ascender value for each page.
        public float baseLine; /// Max baseline value for each page.
        public float descender; /// Min descender value for each page.
    }


    /// <summary>
    /// Structure used to store information about sprites contained in the text object.
    /// </summary>
    public struct TMP_SpriteInfo
    {
        public int spriteIndex;  /// The original index of the sprite in the source texture.
        public int characterIndex;  /// Index of the character that is a sprite in the text object.
        public int vertexIndex;  /// Index of the first vertices of the sprite.
    }
}
