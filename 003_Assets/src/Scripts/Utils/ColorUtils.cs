/*
 * Turns a packed 32-bit colour into a Unity Color, each byte scaled to the range 0 to 1.
 */
using UnityEngine;

public static class ColorUtils
{
    // 0xRRGGBBAA
    public static Color FromRGBA(uint rgba)
    {
        return new Color((rgba >> 24) / 255f, ((rgba >> 16) & 0xFF) / 255f, ((rgba >> 8) & 0xFF) / 255f, (rgba & 0xFF) / 255f);
    }
}
