/*
 * Values run 0 to 10 in declaration order, with Other last as the remaining kind.
 */
namespace Mirage.Common.Extensions
{
    // <summary>
    // 控制台按键的分类，见 ConsoleKeyInfoExtension.Filter
    // </summary>
    public enum InputKeyType
    {
        Char,
        Backspace,
        Left,
        Right,
        Up,
        Down,
        Home,
        End,
        Delete,
        Tab,
        Other
    }
}
