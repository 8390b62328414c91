/*
 * Classifies a console key press as an InputKeyType: editing and navigation keys map by their
 * ConsoleKey, and any other key counts as a character only if its KeyChar is in a fixed set.
 */
using System;
using System.Linq;

namespace Mirage.Common.Extensions
{
    public static class ConsoleKeyInfoExtension
    {
        /// <summary>
        /// ASCII letters, digits, common punctuation and the space; Enter, Escape and non-ASCII
        /// characters fall outside it.
        /// </summary>
        private static String Chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ`1234567890-=~!@#$%^&*()_+[]{};'\\:\"|,./<>? ";

        public static InputKeyType Filter(this ConsoleKeyInfo keyInfo)
        {
            switch (keyInfo.Key)
            {
                case ConsoleKey.Backspace:
                    return InputKeyType.Backspace;
                case ConsoleKey.LeftArrow:
                    return InputKeyType.Left;
                case ConsoleKey.RightArrow:
                    return InputKeyType.Right;
                case ConsoleKey.UpArrow:
                    return InputKeyType.Up;
                case ConsoleKey.DownArrow:
                    return InputKeyType.Down;
                case ConsoleKey.Home:
                    return InputKeyType.Home;
                case ConsoleKey.End:
                    return InputKeyType.End;
                case ConsoleKey.Delete:
                    return InputKeyType.Delete;
                case ConsoleKey.Tab:
                    return InputKeyType.Tab;
                default:
                    // Any key whose KeyChar is not in Chars becomes Other.
                    return Chars.Contains(keyInfo.KeyChar) ? InputKeyType.Char : InputKeyType.Other;
            }
        }
    }
}
