/*
 * Turns DrawingML colour elements into XMLRGBAColor values. A base colour (hex, preset name, HSL
 * or scRGB) is computed first and made opaque, then its transform children are applied, and alpha
 * is handled in a separate pass over the same children. Green and blue transforms reuse the
 * red-channel routines by swapping the channel into R and back. GetColorFromColorChoice dispatches
 * on the first colour child of a slot, fill or reference element, and a flag chooses between the
 * PowerPoint and the Word scheme lookups; the many small wrappers only pin or forward to it.
 * Channels are stored as sbyte and read back through a byte cast, so the full range 0 to 255
 * survives.
 */
using System;
using System.Globalization;
using DocumentFormat.OpenXml;
using openxmlapi;
using A = DocumentFormat.OpenXml.Drawing;

internal partial class Module1
{
    #region BASE COLOURS

    /// <summary>Hex "RRGGBB" to an opaque colour; false when the text is not six hex digits.</summary>
    internal static unsafe bool GetHexColor(XMLRGBAColor* rgbColors, string hex)
    {
        // Length 6 plus AllowHexSpecifier accepts only six hex digits, with no sign or prefix; on
        // false the colour is left unchanged.
        if (hex == null || hex.Length != 6 || !int.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out int value))
        {
            return false;
        }
        // The int-to-sbyte cast keeps only the low 8 bits: for "FF8000", value >> 16 is 0xFF,
        // stored as -1 and read back as 255, and value >> 8 is 0xFF80, of which 0x80 is kept.
        rgbColors->R = (sbyte)(value >> 16);
        rgbColors->G = (sbyte)(value >> 8);
        rgbColors->B = (sbyte)value;
        // unchecked is needed because the constant 255 is outside sbyte's range; the stored bits
        // read back as 255 through (byte).
        rgbColors->A = unchecked((sbyte)255);
        return true;
    }

    /// <summary>A preset colour name to an opaque colour, through System.Drawing's named colours.</summary>
    internal static unsafe bool GetPresetColorValue(XMLRGBAColor* rgbColors, A.PresetColorValues presetValue)
    {
        // The enum name is adjusted to fit System.Drawing's names: "2010" is removed and Grey
        // becomes Gray.
        string name = presetValue.ToString().Replace("2010", "").Replace("Grey", "Gray");
        // A "Med" prefix that is not already "Medium" is widened, so a name such as MedBlue
        // becomes MediumBlue.
        if (name.StartsWith("Med") && !name.StartsWith("Medium"))
        {
            name = "Medium" + name.Substring(3);
        }
        // FromName returns a colour whose IsKnownColor is false when no named colour matches; in
        // that case the target is left unchanged.
        System.Drawing.Color named = System.Drawing.Color.FromName(name);
        if (!named.IsKnownColor)
        {
            return false;
        }
        // named.R is a byte; the sbyte cast keeps its bit pattern.
        rgbColors->R = (sbyte)named.R;
        rgbColors->G = (sbyte)named.G;
        rgbColors->B = (sbyte)named.B;
        rgbColors->A = unchecked((sbyte)255);
        return true;
    }

    /// <summary>hslClr (hue in 60000ths of a degree, saturation and luminance in 1000ths of a percent), then its transforms.</summary>
    internal static unsafe bool GetHslColor(XMLRGBAColor* rgbColors, A.HslColor hslColor)
    {
        // When any of the three attributes is missing, the method returns false and touches
        // nothing.
        if (hslColor == null || hslColor.HueValue == null || hslColor.SatValue == null || hslColor.LumValue == null)
        {
            return false;
        }
        // Hue 7200000 gives 120 degrees, and sat 100000 with lum 50000 give 1.0 and 0.5;
        // ConvertHslToColor turns these into (0, 255, 0).
        ConvertHslToColor(hslColor.HueValue.Value / 60000.0, hslColor.SatValue.Value / 100000.0, hslColor.LumValue.Value / 100000.0, rgbColors);
        // Alpha is set to opaque first, so the alpha transforms start from 255.
        rgbColors->A = unchecked((sbyte)255);
        ApplyColorTransforms(hslColor, ref *rgbColors);
        ApplyAlphaTransforms(hslColor, rgbColors);
        return true;
    }

    /// <summary>scrgbClr (linear red, green, blue in 1000ths of a percent) to sRGB, then its transforms.</summary>
    internal static unsafe bool GetScRgbColor(XMLRGBAColor* rgbColors, A.RgbColorModelPercentage rgbPercentage)
    {
        if (rgbPercentage == null || rgbPercentage.RedPortion == null || rgbPercentage.GreenPortion == null || rgbPercentage.BluePortion == null)
        {
            return false;
        }
        // Each portion becomes a linear fraction and is sRGB-encoded: 100000 gives 255, and 50000
        // gives 0.5, which encodes to about 0.735 and rounds to 188.
        rgbColors->R = ConvertLinearToSrgbChannel(rgbPercentage.RedPortion.Value / 100000.0);
        rgbColors->G = ConvertLinearToSrgbChannel(rgbPercentage.GreenPortion.Value / 100000.0);
        rgbColors->B = ConvertLinearToSrgbChannel(rgbPercentage.BluePortion.Value / 100000.0);
        rgbColors->A = unchecked((sbyte)255);
        ApplyColorTransforms(rgbPercentage, ref *rgbColors);
        ApplyAlphaTransforms(rgbPercentage, rgbColors);
        return true;
    }


    #endregion

    #region TRANSFORMS

    /// <summary>Applies one colour transform element (alpha aside: see ApplyAlphaTransforms).</summary>
    internal static unsafe void ApplyColorTransform(ref XMLRGBAColor rgbColors, OpenXmlElement element)
    {
        // Pinning the ref gives a stable pointer, so the helpers can take channel addresses such
        // as &color->G.
        fixed (XMLRGBAColor* color = &rgbColors)
        {
            // Elements of no listed type, alpha among them, leave the colour unchanged.
            switch (element)
            {
                case A.Red red: ApplyRed(color, red); break;
                case A.RedModulation redMod: ApplyRedModulation(color, redMod); break;
                case A.RedOffset redOff: ApplyRedOffset(color, redOff); break;
                // Green and blue get a new Red-family element carrying the same Val, which the red
                // rule then runs on with that channel swapped into R.
                case A.Green green: ApplyRedRuleToChannel(color, &color->G, new A.Red { Val = green.Val }); break;
                case A.GreenModulation greenMod: ApplyRedRuleToChannel(color, &color->G, new A.RedModulation { Val = greenMod.Val }); break;
                case A.GreenOffset greenOff: ApplyRedRuleToChannel(color, &color->G, new A.RedOffset { Val = greenOff.Val }); break;
                case A.Blue blue: ApplyRedRuleToChannel(color, &color->B, new A.Red { Val = blue.Val }); break;
                case A.BlueModulation blueMod: ApplyRedRuleToChannel(color, &color->B, new A.RedModulation { Val = blueMod.Val }); break;
                case A.BlueOffset blueOff: ApplyRedRuleToChannel(color, &color->B, new A.RedOffset { Val = blueOff.Val }); break;
                // Inverse applies to red directly; for G and B the Inverse element reaches the
                // default branch of ApplyRedRuleToChannel, which runs ApplyRedInverse.
                case A.Inverse _:
                    ApplyRedInverse(color);
                    ApplyRedRuleToChannel(color, &color->G, element);
                    ApplyRedRuleToChannel(color, &color->B, element);
                    break;
                // A tint of 40000 keeps 0.4 of each channel: a channel of 100 becomes 100*0.4 +
                // 255*0.6 = 193.
                case A.Tint tint:
                    ScaleChannelsTowards(color, tint.Val.Value / 100000.0, 255.0);
                    break;
                // A shade of 25000 keeps 0.25 and blends towards 0: a channel of 200 becomes 50.
                case A.Shade shade:
                    ScaleChannelsTowards(color, shade.Val.Value / 100000.0, 0.0);
                    break;
                // These three transforms change luminance or saturation, so they go through the
                // HSL form.
                case A.LuminanceModulation _:
                case A.LuminanceOffset _:
                case A.SaturationModulation _:
                    ApplyHslTransform(color, element);
                    break;
            }
        }
    }

    /// <summary>Runs a red-channel rule (ApplyRed, ApplyRedModulation, ApplyRedOffset, ApplyRedInverse) on another channel by swapping it into red and back.</summary>
    private static unsafe void ApplyRedRuleToChannel(XMLRGBAColor* color, sbyte* channel, OpenXmlElement redRule)
    {
        // The swap puts the target channel into R, the red rule changes R, and the second swap
        // moves the result back and restores R; when channel points at R, both swaps do nothing.
        Swap(&color->R, channel);
        switch (redRule)
        {
            case A.Red red: ApplyRed(color, red); break;
            case A.RedModulation redMod: ApplyRedModulation(color, redMod); break;
            case A.RedOffset redOff: ApplyRedOffset(color, redOff); break;
            // Any element other than the three red types, such as A.Inverse, takes the inverse
            // branch.
            default: ApplyRedInverse(color); break;
        }
        Swap(&color->R, channel);
    }

    /// <summary>tint (towards white) and shade (towards black): keeps <paramref name="amount"/> of each channel.</summary>
    private static unsafe void ScaleChannelsTowards(XMLRGBAColor* color, double amount, double target)
    {
        // (byte) reads the stored sbyte as 0 to 255; each channel becomes channel*amount +
        // target*(1-amount).
        color->R = ClampToChannel((byte)color->R * amount + target * (1.0 - amount));
        color->G = ClampToChannel((byte)color->G * amount + target * (1.0 - amount));
        color->B = ClampToChannel((byte)color->B * amount + target * (1.0 - amount));
    }

    /// <summary>lumMod, lumOff and satMod work on the colour's HSL form.</summary>
    private static unsafe void ApplyHslTransform(XMLRGBAColor* color, OpenXmlElement element)
    {
        // The standard RGB to HSL conversion, with each channel as a fraction from 0 to 1.
        double r = (byte)color->R / 255.0, g = (byte)color->G / 255.0, b = (byte)color->B / 255.0;
        double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
        double lum = (max + min) / 2.0, sat = 0.0, hue = 0.0, delta = max - min;
        // A grey (delta 0) keeps saturation 0 and hue 0.
        if (delta > 0.0)
        {
            sat = lum > 0.5 ? delta / (2.0 - max - min) : delta / (max + min);
            // The hue sector depends on the largest channel; g < b adds 6 so the hue stays between
            // 0 and 360, e.g. (255, 0, 0) gives 0 degrees.
            hue = max == r ? (g - b) / delta + (g < b ? 6.0 : 0.0) : max == g ? (b - r) / delta + 2.0 : (r - g) / delta + 4.0;
            hue *= 60.0;
        }
        double amount = ReadTransformValue(element);
        switch (element)
        {
            // lumMod 75000 gives lum * 0.75; lumOff adds the fraction instead.
            case A.LuminanceModulation _: lum *= amount; break;
            case A.LuminanceOffset _: lum += amount; break;
            // Only satMod reaches this default branch.
            default: sat *= amount; break;
        }
        // Saturation and luminance are clamped to 0 to 1 before the conversion back; alpha is left
        // unchanged.
        ConvertHslToColor(hue, Math.Clamp(sat, 0.0, 1.0), Math.Clamp(lum, 0.0, 1.0), color);
    }

    /// <summary>alpha, alphaMod and alphaOff of a colour element into A.</summary>
    internal static unsafe void ApplyAlphaTransforms(OpenXmlElement colorElement, XMLRGBAColor* color)
    {
        if (colorElement == null)
        {
            return;
        }
        // Children are applied in document order to the current A, so order matters: alpha 50000
        // gives 128 (127.5 rounds to even), and a later alphaMod 50000 then gives 64.
        foreach (OpenXmlElement element in colorElement.ChildElements)
        {
            switch (element)
            {
                case A.Alpha _: color->A = ClampToChannel(ReadTransformValue(element) * 255.0); break;
                case A.AlphaModulation _: color->A = ClampToChannel((byte)color->A * ReadTransformValue(element)); break;
                case A.AlphaOffset _: color->A = ClampToChannel((byte)color->A + ReadTransformValue(element) * 255.0); break;
            }
        }
    }

    /// <summary>A transform's val (1000ths of a percent) as a fraction.</summary>
    private static double ReadTransformValue(OpenXmlElement element)
    {
        // The attribute is read in no namespace and parsed as an integer with int.Parse, so text
        // that is not an integer throws; 25000 gives 0.25.
        return int.Parse(element.GetAttribute("val", "").Value, CultureInfo.InvariantCulture) / 100000.0;
    }

    private static sbyte ClampToChannel(double value)
    {
        // The value is clamped to 0 to 255 and rounded to even (128.5 gives 128), then cast
        // through byte so that 255 is stored as -1; for example, 300 gives 255 and -5 gives 0.
        return (sbyte)(byte)Math.Round(Math.Clamp(value, 0.0, 255.0));
    }

    private static sbyte ConvertLinearToSrgbChannel(double linear)
    {
        linear = Math.Clamp(linear, 0.0, 1.0);
        // The sRGB transfer curve: linear below the 0.0031308 threshold, a 1/2.4 power above it.
        double srgb = linear <= 0.0031308 ? linear * 12.92 : 1.055 * Math.Pow(linear, 1.0 / 2.4) - 0.055;
        return ClampToChannel(srgb * 255.0);
    }

    /// <summary>Hue in degrees, saturation and luminance as fractions, to the colour's R, G, B.</summary>
    private static unsafe void ConvertHslToColor(double hue, double sat, double lum, XMLRGBAColor* color)
    {
        // q and p are the standard bounds of HSL to RGB; with sat 0, q = p = lum and all channels
        // are equal.
        double q = lum < 0.5 ? lum * (1.0 + sat) : lum + sat - lum * sat;
        double p = 2.0 * lum - q;
        // The hue is normalised into 0 to 1, even when negative: -30 degrees becomes 330, and
        // 330/360 is about 0.917.
        double h = (hue % 360.0 + 360.0) % 360.0 / 360.0;
        // R and B read the hue a third of a turn either side of G; since h lies in [0, 1), t stays
        // within -1/3 to 4/3.
        color->R = ClampToChannel(ConvertHueToChannel(p, q, h + 1.0 / 3.0) * 255.0);
        color->G = ClampToChannel(ConvertHueToChannel(p, q, h) * 255.0);
        color->B = ClampToChannel(ConvertHueToChannel(p, q, h - 1.0 / 3.0) * 255.0);
    }

    private static double ConvertHueToChannel(double p, double q, double t)
    {
        // A single wrap is enough because t never leaves -1/3 to 4/3.
        t = t < 0.0 ? t + 1.0 : t > 1.0 ? t - 1.0 : t;
        if (t < 1.0 / 6.0) return p + (q - p) * 6.0 * t;
        if (t < 0.5) return q;
        if (t < 2.0 / 3.0) return p + (q - p) * (2.0 / 3.0 - t) * 6.0;
        return p;
    }

    /// <summary>
    /// These pointer overloads only forward to the ref form of ApplyColorTransforms.
    /// </summary>
    internal static unsafe void ApplyColorTransforms(A.RgbColorModelHex colorStructure, XMLRGBAColor* rgbColors) { ApplyColorTransforms(colorStructure, ref *rgbColors); }
    internal static unsafe void ApplyColorTransforms(A.SystemColor colorStructure, XMLRGBAColor* rgbColors) { ApplyColorTransforms(colorStructure, ref *rgbColors); }
    internal static unsafe void ApplyColorTransforms(A.SchemeColor colorStructure, XMLRGBAColor* rgbColors) { ApplyColorTransforms(colorStructure, ref *rgbColors); }

    /// <summary>
    /// Unlike the three overloads above, the preset form also runs the alpha pass.
    /// </summary>
    internal static unsafe void ApplyColorAndAlphaTransforms(A.PresetColor colorStructure, XMLRGBAColor* rgbColors)
    {
        ApplyColorTransforms(colorStructure, ref *rgbColors);
        ApplyAlphaTransforms(colorStructure, rgbColors);
    }


    #endregion

    #region WORD FAMILY

    /// <summary>
    /// The first colour child of a slot, fill or reference element; only a scheme colour differs between the
    /// PowerPoint family (the master's clrMap, GetSlideSchemeColor) and the Word family (the settings' mapping, GetSchemeColor).
    /// </summary>
    internal static unsafe bool GetColorFromColorChoice(XMLRGBAColor* rgbcolors, OpenXmlElement colorStructure, bool isPresentation)
    {
        if (colorStructure == null)
        {
            return false;
        }
        // The first recognised colour child wins and later ones are ignored; with no colour child,
        // the result is false.
        foreach (OpenXmlElement child in colorStructure.ChildElements)
        {
            switch (child)
            {
                case A.RgbColorModelHex hex: return GetRgbHexColor(rgbcolors, hex);
                case A.RgbColorModelPercentage percentage: return GetScRgbColor(rgbcolors, percentage);
                // Only scheme colours depend on the family flag.
                case A.SchemeColor scheme: return isPresentation ? GetSlideSchemeColor(rgbcolors, scheme) : GetSchemeColor(rgbcolors, scheme);
                case A.SystemColor system: return GetSystemColor(rgbcolors, system);
                case A.PresetColor preset: return GetPresetColor(rgbcolors, preset);
                case A.HslColor hsl: return GetHslColor(rgbcolors, hsl);
            }
        }
        return false;
    }

    /// <summary>The Word family's colour choice of any slot element.</summary>
    internal static unsafe bool GetXML_ThemeClr(ref XMLRGBAColor rgbColors, OpenXmlElement colorStructure)
    {
        fixed (XMLRGBAColor* rgbcolors = &rgbColors)
        {
            return GetColorFromColorChoice(rgbcolors, colorStructure, false);
        }
    }

    /// <summary>
    /// These wrappers pin the ref and forward; the scheme one always uses the Word family's
    /// GetSchemeColor.
    /// </summary>
    internal static unsafe bool GetXML_SRgbClr(ref XMLRGBAColor rgbColors, A.RgbColorModelHex colorStructure) { fixed (XMLRGBAColor* c = &rgbColors) return GetRgbHexColor(c, colorStructure); }
    internal static unsafe bool GetXML_ScrgbClr(ref XMLRGBAColor rgbColors, A.RgbColorModelPercentage colorStructure) { fixed (XMLRGBAColor* c = &rgbColors) return GetScRgbColor(c, colorStructure); }
    internal static unsafe bool GetXML_SchemeClr(ref XMLRGBAColor rgbColors, A.SchemeColor colorStructure) { fixed (XMLRGBAColor* c = &rgbColors) return GetSchemeColor(c, colorStructure); }
    internal static unsafe bool GetXML_SysClr(ref XMLRGBAColor rgbColors, A.SystemColor colorStructure) { fixed (XMLRGBAColor* c = &rgbColors) return GetSystemColor(c, colorStructure); }
    internal static unsafe bool GetXML_PrstClr(ref XMLRGBAColor rgbColors, A.PresetColor colorStructure) { fixed (XMLRGBAColor* c = &rgbColors) return GetPresetColor(c, colorStructure); }
    internal static unsafe bool GetXML_HslClr(ref XMLRGBAColor rgbColors, A.HslColor colorStructure) { fixed (XMLRGBAColor* c = &rgbColors) return GetHslColor(c, colorStructure); }

    /// <summary>
    /// These are pointer aliases that forward unchanged to the Get methods.
    /// </summary>
    internal static unsafe bool calculateRgbModelHexColor(XMLRGBAColor* rgbcolors, A.RgbColorModelHex colorStructure) { return GetRgbHexColor(rgbcolors, colorStructure); }
    internal static unsafe bool calculateRgbModelPercentageColor(XMLRGBAColor* rgbcolors, A.RgbColorModelPercentage colorStructure) { return GetScRgbColor(rgbcolors, colorStructure); }
    internal static unsafe bool calculateSchemeColor(XMLRGBAColor* rgbcolors, A.SchemeColor colorStructure) { return GetSchemeColor(rgbcolors, colorStructure); }
    internal static unsafe bool calculateSystemColor(XMLRGBAColor* rgbcolors, A.SystemColor colorStructure) { return GetSystemColor(rgbcolors, colorStructure); }
    internal static unsafe bool calculatePresetColor(XMLRGBAColor* rgbcolors, A.PresetColor colorStructure) { return GetPresetColor(rgbcolors, colorStructure); }
    internal static unsafe bool calculateHslColor(XMLRGBAColor* rgbcolors, A.HslColor colorStructure) { return GetHslColor(rgbcolors, colorStructure); }


    /// <summary>
    /// The accent slots resolve through the Word family path.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* theColor, A.Accent5Color slot) { return GetXML_ThemeClr(ref *theColor, slot); }
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* theColor, A.Accent6Color slot) { return GetXML_ThemeClr(ref *theColor, slot); }

    #endregion

    #region POWERPOINT FAMILY

    /// <summary>
    /// The PowerPoint family passes true, so scheme colours go through GetSlideSchemeColor.
    /// </summary>
    internal static unsafe bool GetSlideThemeSlotColor(XMLRGBAColor* theColor, A.Light1Color slot) { return GetColorFromColorChoice(theColor, slot, true); }
    internal static unsafe bool GetSlideThemeSlotColor(XMLRGBAColor* theColor, A.Light2Color slot) { return GetColorFromColorChoice(theColor, slot, true); }
    internal static unsafe bool GetSlideThemeSlotColor(XMLRGBAColor* theColor, A.Dark1Color slot) { return GetColorFromColorChoice(theColor, slot, true); }
    internal static unsafe bool GetSlideThemeSlotColor(XMLRGBAColor* theColor, A.Dark2Color slot) { return GetColorFromColorChoice(theColor, slot, true); }
    internal static unsafe bool GetSlideThemeSlotColor(XMLRGBAColor* theColor, A.Hyperlink slot) { return GetColorFromColorChoice(theColor, slot, true); }
    internal static unsafe bool GetSlideThemeSlotColor(XMLRGBAColor* theColor, A.FollowedHyperlinkColor slot) { return GetColorFromColorChoice(theColor, slot, true); }
    internal static unsafe bool GetSlideColorByColorStructure(XMLRGBAColor* rgbcolors, A.ForegroundColor colorStructure) { return GetColorFromColorChoice(rgbcolors, colorStructure, true); }
    internal static unsafe bool GetSlideColorByColorStructure(XMLRGBAColor* rgbcolors, A.BackgroundColor colorStructure) { return GetColorFromColorChoice(rgbcolors, colorStructure, true); }
    internal static unsafe bool GetSlideColorByColorStructure(XMLRGBAColor* rgbcolors, A.GradientStop colorStructure) { return GetColorFromColorChoice(rgbcolors, colorStructure, true); }
    internal static unsafe bool GetSlideColorByColorStructure(XMLRGBAColor* rgbcolors, A.SolidFill colorStructure) { return GetColorFromColorChoice(rgbcolors, colorStructure, true); }
    internal static unsafe bool GetSlideColorByColorStructure(XMLRGBAColor* rgbcolors, A.LineReference colorStructure) { return GetColorFromColorChoice(rgbcolors, colorStructure, true); }

    #endregion
}
