/*
 * Two choices, left or right, for where an image sits.
 */
namespace WelveTia.CustomControl
{
    public enum ImageAlignment { 
        Left,
        Right,
    }
}
