/*
 * String helpers for dialogue text, and helpers that scale positions and rectangles from a 960 by
 * 640 layout to the current Globals.viewport size.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace TokyoHosto {
    /// <summary>
    /// A collection of simple string extension methods
    /// </summary>
    public static class StringExtensions {      
        public static string Clean( this string str ) {
            // Curly single quotes and the replacement character all become plain apostrophes, and
            // the result is then trimmed.
            str = str.Replace( '’', '\'' );
            str = str.Replace( '‘', '\'' );
            str = str.Replace( '�', '\'' );
            str = str.Trim();
            return str;
        }

        public static bool EndsInPunctuation( this string str ) {
            str = str.Trim();
            // An empty or all-whitespace string counts as ending in punctuation.
            if( str.Length == 0 ) return true;
            char c = str[str.Length - 1];
            return ( c == '.' || c == '!' || c == '?' );
        }
    }

    /// <summary>
    /// A collection of simple vector2 extension methods
    /// </summary>
    public static class Vector2Extensions {
        public static Vector2 Resize( this Vector2 position ) {
            // Scale factors per axis; on a 1920 by 1280 viewport both are 2, so (100, 50) becomes
            // (200, 100).
            float width = Globals.viewport.Width / 960.0f;
            float height = Globals.viewport.Height / 640.0f;
            return new Vector2( position.X * width, position.Y * height );
        }

        public static Rectangle Resize( this Rectangle rectangle, bool furtherResize = false )
        {
            float width = Globals.viewport.Width / 960.0f;
            float height = Globals.viewport.Height / 640.0f;
            // Each field is scaled and then truncated toward zero by the int cast; a width of 3 at
            // a factor of 0.5 gives 1.
            return new Rectangle( ( int ) ( rectangle.X * width ), ( int ) ( rectangle.Y * height ), ( int ) ( rectangle.Width * width ), ( int ) ( rectangle.Height * height ) );
        }
    }
}
