/*
 * Resolves theme colors, paragraph spacing and child-element lookups from Open XML drawing and
 * presentation elements, writing results through raw pointers or ref parameters and returning
 * one-byte booleans to native callers. The six theme-color methods share one pattern: they probe a
 * color container for each supported color child and pass the first match, in a fixed priority, to
 * a dedicated calculator that fills the caller's XMLRGBAColor buffer. The three spacing methods
 * convert point spacing directly and send percentage spacing to GetSpacingFromPercent along with
 * the placeholder type. GetFormatScheme reads the theme through XMLWordRef, GetChildElement clamps
 * a one-based index, and the last helpers convert between twips, points and inches.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using openxmlapi;
using HslColor = DocumentFormat.OpenXml.Drawing.HslColor;


internal partial class Module1
{
    /// <summary>
    /// Resolves the Light1 theme slot into *rgbcolors and marshals the bool as a single byte. It
    /// returns the delegated calculator's result, or false when the container is null or holds no
    /// supported color child.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool calculateLight1Color(XMLRGBAColor* rgbcolors, Light1Color colorStructure)
    {
        // The null check runs before any lookup, so the calculators are never reached and this
        // method writes nothing to the buffer.
        if (colorStructure is null)
        {
            return false;
        }

        // Get first color
        RgbColorModelHex rgbColorModelHex = colorStructure.GetFirstChild<RgbColorModelHex>();
        // All six child lookups run before any is tested, so the if-chain below picks by a fixed
        // priority and not by the children's order in the XML.
        RgbColorModelPercentage rgbColorModelPercentage = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        SchemeColor schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        SystemColor systemColor = colorStructure.GetFirstChild<SystemColor>();
        PresetColor presetColor = colorStructure.GetFirstChild<PresetColor>();
        HslColor hslColor = colorStructure.GetFirstChild<HslColor>();

        // The priority is hex RGB, percentage RGB, scheme, system, preset, then HSL. If a
        // container held both a system and a hex child, for example, the hex child would win.
        if (rgbColorModelHex != null)          return calculateRgbModelHexColor(rgbcolors, rgbColorModelHex);
        if (rgbColorModelPercentage != null)   return calculateRgbModelPercentageColor(rgbcolors, rgbColorModelPercentage);
        if (schemeColor != null)               return calculateSchemeColor(rgbcolors, schemeColor);
        if (systemColor != null)               return calculateSystemColor(rgbcolors, systemColor);
        if (presetColor != null)               return calculatePresetColor(rgbcolors, presetColor);
        if (hslColor != null)                  return calculateHslColor(rgbcolors, hslColor);

        // This is reached only when none of the six child types is present.
        return false;
    }

    /// <summary>
    /// Light2 version of the same probe-and-delegate sequence, with the same priority order and the
    /// same false cases.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool calculateLight2Color(XMLRGBAColor* rgbcolors, Light2Color colorStructure)
    {
        if (colorStructure is null)
        {
            return false;
        }

        // Get first color
        RgbColorModelHex rgbColorModelHex = colorStructure.GetFirstChild<RgbColorModelHex>();
        RgbColorModelPercentage rgbColorModelPercentage = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        SchemeColor schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        SystemColor systemColor = colorStructure.GetFirstChild<SystemColor>();
        PresetColor presetColor = colorStructure.GetFirstChild<PresetColor>();
        HslColor hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColorModelHex != null)          return calculateRgbModelHexColor(rgbcolors, rgbColorModelHex);
        if (rgbColorModelPercentage != null)   return calculateRgbModelPercentageColor(rgbcolors, rgbColorModelPercentage);
        if (schemeColor != null)               return calculateSchemeColor(rgbcolors, schemeColor);
        if (systemColor != null)               return calculateSystemColor(rgbcolors, systemColor);
        if (presetColor != null)               return calculatePresetColor(rgbcolors, presetColor);
        if (hslColor != null)                  return calculateHslColor(rgbcolors, hslColor);

        return false;
    }

    /// <summary>
    /// Dark1 version of the same sequence. Only the container type differs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool calculateDark1Color(XMLRGBAColor* rgbcolors, Dark1Color colorStructure)
    {
        if (colorStructure is null)
        {
            return false;
        }

        // Get first color
        RgbColorModelHex rgbColorModelHex = colorStructure.GetFirstChild<RgbColorModelHex>();
        RgbColorModelPercentage rgbColorModelPercentage = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        SchemeColor schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        SystemColor systemColor = colorStructure.GetFirstChild<SystemColor>();
        PresetColor presetColor = colorStructure.GetFirstChild<PresetColor>();
        HslColor hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColorModelHex != null)          return calculateRgbModelHexColor(rgbcolors, rgbColorModelHex);
        if (rgbColorModelPercentage != null)   return calculateRgbModelPercentageColor(rgbcolors, rgbColorModelPercentage);
        if (schemeColor != null)               return calculateSchemeColor(rgbcolors, schemeColor);
        if (systemColor != null)               return calculateSystemColor(rgbcolors, systemColor);
        if (presetColor != null)               return calculatePresetColor(rgbcolors, presetColor);
        if (hslColor != null)                  return calculateHslColor(rgbcolors, hslColor);

        return false;
    }

    /// <summary>
    /// Dark2 version of the same sequence. Only the container type differs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool calculateDark2Color(XMLRGBAColor* rgbcolors, Dark2Color colorStructure)
    {
        if (colorStructure is null)
        {
            return false;
        }

        // Get first color
        RgbColorModelHex rgbColorModelHex = colorStructure.GetFirstChild<RgbColorModelHex>();
        RgbColorModelPercentage rgbColorModelPercentage = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        SchemeColor schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        SystemColor systemColor = colorStructure.GetFirstChild<SystemColor>();
        PresetColor presetColor = colorStructure.GetFirstChild<PresetColor>();
        HslColor hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColorModelHex != null)          return calculateRgbModelHexColor(rgbcolors, rgbColorModelHex);
        if (rgbColorModelPercentage != null)   return calculateRgbModelPercentageColor(rgbcolors, rgbColorModelPercentage);
        if (schemeColor != null)               return calculateSchemeColor(rgbcolors, schemeColor);
        if (systemColor != null)               return calculateSystemColor(rgbcolors, systemColor);
        if (presetColor != null)               return calculatePresetColor(rgbcolors, presetColor);
        if (hslColor != null)                  return calculateHslColor(rgbcolors, hslColor);

        return false;
    }

    /// <summary>
    /// Hyperlink-color version of the same sequence, with the same six-way priority.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool calculateHyperlink(XMLRGBAColor* rgbcolors, Hyperlink colorStructure)
    {
        if (colorStructure is null)
        {
            return false;
        }

        // Get first color
        RgbColorModelHex rgbColorModelHex = colorStructure.GetFirstChild<RgbColorModelHex>();
        RgbColorModelPercentage rgbColorModelPercentage = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        SchemeColor schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        SystemColor systemColor = colorStructure.GetFirstChild<SystemColor>();
        PresetColor presetColor = colorStructure.GetFirstChild<PresetColor>();
        HslColor hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColorModelHex != null) return calculateRgbModelHexColor(rgbcolors, rgbColorModelHex);
        if (rgbColorModelPercentage != null) return calculateRgbModelPercentageColor(rgbcolors, rgbColorModelPercentage);
        if (schemeColor != null) return calculateSchemeColor(rgbcolors, schemeColor);
        if (systemColor != null) return calculateSystemColor(rgbcolors, systemColor);
        if (presetColor != null) return calculatePresetColor(rgbcolors, presetColor);
        if (hslColor != null) return calculateHslColor(rgbcolors, hslColor);

        return false;
    }

    /// <summary>
    /// Followed-hyperlink version of the same sequence, with the same six-way priority.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool calculateFollowedHyperlinkColor(XMLRGBAColor* rgbcolors, FollowedHyperlinkColor colorStructure)
    {
        if (colorStructure is null)
        {
            return false;
        }

        // Get first color
        RgbColorModelHex rgbColorModelHex = colorStructure.GetFirstChild<RgbColorModelHex>();
        RgbColorModelPercentage rgbColorModelPercentage = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        SchemeColor schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        SystemColor systemColor = colorStructure.GetFirstChild<SystemColor>();
        PresetColor presetColor = colorStructure.GetFirstChild<PresetColor>();
        HslColor hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColorModelHex != null) return calculateRgbModelHexColor(rgbcolors, rgbColorModelHex);
        if (rgbColorModelPercentage != null) return calculateRgbModelPercentageColor(rgbcolors, rgbColorModelPercentage);
        if (schemeColor != null) return calculateSchemeColor(rgbcolors, schemeColor);
        if (systemColor != null) return calculateSystemColor(rgbcolors, systemColor);
        if (presetColor != null) return calculatePresetColor(rgbcolors, presetColor);
        if (hslColor != null) return calculateHslColor(rgbcolors, hslColor);

        return false;
    }
    /// <summary>
    /// Writes line spacing into *xmlspacing. When spacing is null, nothing is written, so the
    /// caller's existing value stays as the default.
    /// </summary>
    internal static unsafe void calculateLineSpacing(LineSpacing spacing, double* xmlspacing, PlaceholderValues placeHolderType)
    {
        // Spacing
        if (spacing != null)
        {
            // Point spacing is stored in hundredths of a point and is checked before percent
            // spacing. For example, a Val of 1800 becomes 18.0.
            SpacingPoints spacingPoints = spacing.SpacingPoints;
            if (spacingPoints != null)
            {
                *xmlspacing = spacingPoints.Val.Value / 100d;
            }
            else
            {
                // spacingPercent may itself be null here and is passed on unchanged. Any handling
                // of that case, and the use of the placeholder type, is left to
                // GetSpacingFromPercent.
                SpacingPercent spacingPercent = spacing.SpacingPercent;
                GetSpacingFromPercent(spacingPercent, xmlspacing, placeHolderType);
            }
        }
    }

    /// <summary>
    /// Same conversion as calculateLineSpacing, but for space before a paragraph. A null spacing
    /// leaves *xmlspacing untouched.
    /// </summary>
    internal static unsafe void calculateSpaceBefore(SpaceBefore spacing, double* xmlspacing, PlaceholderValues placeHolderType)
    {
        // Spacing
        if (spacing != null)
        {
            SpacingPoints spacingPoints = spacing.SpacingPoints;
            if (spacingPoints != null)
            {
                *xmlspacing = spacingPoints.Val.Value / 100d;
            }
            else
            {
                SpacingPercent spacingPercent = spacing.SpacingPercent;
                GetSpacingFromPercent(spacingPercent, xmlspacing, placeHolderType);
            }
        }
    }

    /// <summary>
    /// Same conversion as calculateLineSpacing, but for space after a paragraph. A null spacing
    /// leaves *xmlspacing untouched.
    /// </summary>
    internal static unsafe void calculateSpaceAfter(SpaceAfter spacing, double* xmlspacing, PlaceholderValues placeHolderType)
    {
        // Spacing
        if (spacing != null)
        {
            SpacingPoints spacingPoints = spacing.SpacingPoints;
            if (spacingPoints != null)
            {
                *xmlspacing = spacingPoints.Val.Value / 100d;
            }
            else
            {
                SpacingPercent spacingPercent = spacing.SpacingPercent;
                GetSpacingFromPercent(spacingPercent, xmlspacing, placeHolderType);
            }
        }
    }

    /// <summary>
    /// Looks up the format scheme of the theme returned by XMLWordRef.GetTheme and hands it back
    /// through the ref parameter.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetFormatScheme(ref FormatScheme formatScheme)
    {
        // If the theme or its ThemeElements is missing, the method returns false before assigning,
        // so formatScheme keeps whatever the caller passed in.
        var theme = XMLWordRef.GetTheme();
        if (theme is null)
        {
            return false;
        }

        var themeElements = theme.ThemeElements;
        if (themeElements is null)
        {
            return false;
        }

        // This assignment happens even when FormatScheme is null, so in that case the caller's
        // reference is overwritten with null and false is returned.
        formatScheme = themeElements.FormatScheme;

        return formatScheme != null;
    }

    /// <summary>
    /// Fetches a child by a one-based index that is clamped into range instead of rejected. It
    /// returns false for a null parent or a parent with no children.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetChildElement(int index, OpenXmlCompositeElement element, ref OpenXmlElement childElement)
    {
        if (element is null)
        {
            return false;
        }

        // Check index
        if (index > element.ChildElements.Count)
        {
            // An index past the end is clamped to the last child. With 3 children, an index of 5
            // becomes 3 and returns the third child. With 0 children, any positive index becomes 0
            // and returns false.
            index = element.ChildElements.Count;
            if (index <= 0)
                return false;
        }
        else if (index < 1)
        {
            // Check count of elements
            if (element.ChildElements.Count < 1)
                return false;
            // An index below 1 is clamped to the first child. With 4 children, 0 or -2 becomes 1.
            // With no children, the method returns false first.
            index = 1;
        }

        // Grab child elements
        childElement = element.ChildElements.GetItem(index - 1);


        // The clamped one-based index was shifted down by one for the zero-based GetItem call just
        // above. After clamping, the index is always within 1 to Count.
        return childElement != null;
    }

    /// <summary>
    /// Divides by 20 because a twip is a twentieth of a point. For example, 240 twips becomes 12
    /// points.
    /// </summary>
    internal static double TwipsToPoint(double point20Val)
    {
        return point20Val / 20d;
    }

    /// <summary>
    /// Divides by 72 points per inch. For example, 36 points becomes 0.5 inches.
    /// </summary>
    internal static double PointToInch(double point)
    {
        return point / 72d;
    }

    /// <summary>
    /// Despite the parameter name, the input is in inches and is multiplied by 72. For example, 1.5
    /// becomes 108 points.
    /// </summary>
    internal static double InchToPoint(double point)
    {
        return point * 72d;
    }

    /// <summary>
    /// Chains the twips-to-point and point-to-inch divisions, so there are 1440 twips per inch. For
    /// example, 720 twips becomes 0.5 inches.
    /// </summary>
    internal static double TwipsToInch(double point20Val)
    {
        return point20Val / 20d / 72d;
    }
}
