/*
 * Resolves DrawingML color elements into an XMLRGBAColor passed by reference, reporting success as
 * a Boolean. The GetXML_Color overloads take a container element, pick one color child in a fixed
 * priority order and hand it to a reader for that color kind, returning that reader's result
 * unchanged. The ApplyColorTransforms overloads feed every child of a color element, in document
 * order, to ApplyColorTransform against the same rgbColors. The GetXML_ThemeSlotClr overloads
 * reject a null theme slot and otherwise forward it to GetXML_ThemeClr.
 */
using System;

using DocumentFormat.OpenXml;
using openxmlapi;

using A = DocumentFormat.OpenXml.Drawing;

internal partial class Module1
{
    /// <summary>
    /// Passes each child of a hex RGB color element to ApplyColorTransform. Because rgbColors is
    /// passed by ref, each call receives whatever the previous call left in it, so the children are
    /// applied strictly in document order.
    /// </summary>
    internal static void ApplyColorTransforms(A.RgbColorModelHex colorStructure, ref XMLRGBAColor rgbColors)
    {
        // A null element does nothing and leaves rgbColors as it was, so callers can pass the
        // result of GetFirstChild without checking it first; an element with no children also
        // leaves it unchanged.
        if (colorStructure != null)
        {
            // Every child is handed on, whatever its type; this loop does no filtering of its own.
            foreach (OpenXmlElement element in colorStructure.ChildElements)
            {
                ApplyColorTransform(ref rgbColors, element);
            }
        }
    }

    /// <summary>
    /// Same in-order walk as the hex overload, for a percentage RGB color element.
    /// </summary>
    internal static void ApplyColorTransforms(A.RgbColorModelPercentage colorStructure, ref XMLRGBAColor rgbColors)
    {
        if (colorStructure != null)
        {
            foreach (OpenXmlElement element in colorStructure.ChildElements)
            {
                ApplyColorTransform(ref rgbColors, element);
            }
        }
    }

    /// <summary>
    /// Same in-order walk, for a scheme color element; rgbColors is expected to hold the value the
    /// scheme color already resolved to.
    /// </summary>
    internal static void ApplyColorTransforms(A.SchemeColor colorStructure, ref XMLRGBAColor rgbColors)
    {
        if (colorStructure != null)
        {
            foreach (OpenXmlElement element in colorStructure.ChildElements)
            {
                ApplyColorTransform(ref rgbColors, element);
            }
        }
    }

    /// <summary>
    /// Same in-order walk, for a system color element.
    /// </summary>
    internal static void ApplyColorTransforms(A.SystemColor colorStructure, ref XMLRGBAColor rgbColors)
    {
        if (colorStructure != null)
        {
            foreach (OpenXmlElement element in colorStructure.ChildElements)
            {
                ApplyColorTransform(ref rgbColors, element);
            }
        }
    }

    /// <summary>
    /// Same in-order walk, for a preset color element.
    /// </summary>
    internal static void ApplyColorTransforms(A.PresetColor colorStructure, ref XMLRGBAColor rgbColors)
    {
        if (colorStructure != null)
        {
            foreach (OpenXmlElement element in colorStructure.ChildElements)
            {
                ApplyColorTransform(ref rgbColors, element);
            }
        }
    }

    /// <summary>
    /// Same in-order walk, for an HSL color element.
    /// </summary>
    internal static void ApplyColorTransforms(A.HslColor colorStructure, ref XMLRGBAColor rgbColors)
    {
        if (colorStructure != null)
        {
            foreach (OpenXmlElement element in colorStructure.ChildElements)
            {
                ApplyColorTransform(ref rgbColors, element);
            }
        }
    }

    /// <summary>
    /// Reads the color inside a foreground color element. It returns false when the element is null
    /// or holds none of the six supported color kinds; otherwise it returns whatever the matching
    /// GetXML_* reader returns.
    /// </summary>
    internal static Boolean GetXML_Color(ref XMLRGBAColor rgbcolors, A.ForegroundColor colorStructure)
    {
        if (colorStructure == null)
        {
            return (false);
        }

        // All six lookups run before any test. GetFirstChild yields null when no child of that
        // type exists, and only the first child of each type is ever considered.
        A.RgbColorModelHex RgbColorModelHex = colorStructure.GetFirstChild<A.RgbColorModelHex>();
        A.RgbColorModelPercentage RgbColorModelPercentage = colorStructure.GetFirstChild<A.RgbColorModelPercentage>(); ;
        A.SchemeColor SchemeColor = colorStructure.GetFirstChild<A.SchemeColor>();
        A.SystemColor SystemColor = colorStructure.GetFirstChild<A.SystemColor>();
        A.PresetColor PresetColor = colorStructure.GetFirstChild<A.PresetColor>();
        A.HslColor HslColor = colorStructure.GetFirstChild<A.HslColor>();

        // Priority is hex, percentage, scheme, system, preset, HSL, no matter where each child
        // sits in the document. For example, a container holding a scheme color followed by a hex
        // color resolves through GetXML_SRgbClr.
        if (RgbColorModelHex != null)
        {
            return (GetXML_SRgbClr(ref rgbcolors, RgbColorModelHex));
        }
        else if (RgbColorModelPercentage != null)
        {
            return(GetXML_ScrgbClr(ref rgbcolors, RgbColorModelPercentage));
        }
        else if (SchemeColor != null)
        {
            return (GetXML_SchemeClr(ref rgbcolors, SchemeColor));
        }
        else if (SystemColor != null)
        {
            return (GetXML_SysClr(ref rgbcolors, SystemColor));
        }
        else if(PresetColor != null)
        {
            return (GetXML_PrstClr(ref rgbcolors, PresetColor));
        }
        else if(HslColor != null)
        {
            return (GetXML_HslClr(ref rgbcolors, HslColor));
        }
        else
        {
            // No supported color child, for example an empty element. This branch returns false
            // without touching rgbcolors.
            return (false);
        }
    }

    /// <summary>
    /// Same lookup and priority as the foreground overload, applied to a background color element.
    /// </summary>
    internal static Boolean GetXML_Color(ref XMLRGBAColor rgbcolors, A.BackgroundColor colorStructure)
    {
        if (colorStructure == null)
        {
            return (false);
        }

        A.RgbColorModelHex RgbColorModelHex = colorStructure.GetFirstChild<A.RgbColorModelHex>();
        A.RgbColorModelPercentage RgbColorModelPercentage = colorStructure.GetFirstChild<A.RgbColorModelPercentage>(); ;
        A.SchemeColor SchemeColor = colorStructure.GetFirstChild<A.SchemeColor>();
        A.SystemColor SystemColor = colorStructure.GetFirstChild<A.SystemColor>();
        A.PresetColor PresetColor = colorStructure.GetFirstChild<A.PresetColor>();
        A.HslColor HslColor = colorStructure.GetFirstChild<A.HslColor>();

        // Only one reader runs, so a lower-priority color child is ignored whenever a
        // higher-priority one is also present.
        if (RgbColorModelHex != null)
        {
            return (GetXML_SRgbClr(ref rgbcolors, RgbColorModelHex));
        }
        else if (RgbColorModelPercentage != null)
        {
            return (GetXML_ScrgbClr(ref rgbcolors, RgbColorModelPercentage));
        }
        else if (SchemeColor != null)
        {
            return (GetXML_SchemeClr(ref rgbcolors, SchemeColor));
        }
        else if (SystemColor != null)
        {
            return (GetXML_SysClr(ref rgbcolors, SystemColor));
        }
        else if(PresetColor != null)
        {
            return (GetXML_PrstClr(ref rgbcolors, PresetColor));
        }
        else if(HslColor != null)
        {
            return (GetXML_HslClr(ref rgbcolors, HslColor));
        }
        else
        {
            return (false);
        }
    }

    /// <summary>
    /// Same lookup and priority, applied to a gradient stop. Only its color child is read here; the
    /// stop's other attributes are not used by this method.
    /// </summary>
    internal static Boolean GetXML_Color(ref XMLRGBAColor rgbcolors, A.GradientStop colorStructure)
    {
        if (colorStructure == null)
        {
            return (false);
        }

        A.RgbColorModelHex RgbColorModelHex = colorStructure.GetFirstChild<A.RgbColorModelHex>();
        A.RgbColorModelPercentage RgbColorModelPercentage = colorStructure.GetFirstChild<A.RgbColorModelPercentage>(); ;
        A.SchemeColor SchemeColor = colorStructure.GetFirstChild<A.SchemeColor>();
        A.SystemColor SystemColor = colorStructure.GetFirstChild<A.SystemColor>();
        A.PresetColor PresetColor = colorStructure.GetFirstChild<A.PresetColor>();
        A.HslColor HslColor = colorStructure.GetFirstChild<A.HslColor>();

        // A stop whose color child is missing or unsupported returns false through the final
        // branch.
        if (RgbColorModelHex != null)
        {
            return (GetXML_SRgbClr(ref rgbcolors, RgbColorModelHex));
        }
        else if (RgbColorModelPercentage != null)
        {
            return (GetXML_ScrgbClr(ref rgbcolors, RgbColorModelPercentage));
        }
        else if (SchemeColor != null)
        {
            return (GetXML_SchemeClr(ref rgbcolors, SchemeColor));
        }
        else if (SystemColor != null)
        {
            return (GetXML_SysClr(ref rgbcolors, SystemColor));
        }
        else if(PresetColor != null)
        {
            return (GetXML_PrstClr(ref rgbcolors, PresetColor));
        }
        else if(HslColor != null)
        {
            return (GetXML_HslClr(ref rgbcolors, HslColor));
        }
        else
        {
            return (false);
        }
    }

    /// <summary>
    /// Same lookup and priority, applied to a solid fill element.
    /// </summary>
    internal static Boolean GetXML_Color(ref XMLRGBAColor rgbcolors, A.SolidFill colorStructure)
    {
        if (colorStructure == null)
        {
            return (false);
        }

        A.RgbColorModelHex RgbColorModelHex = colorStructure.GetFirstChild<A.RgbColorModelHex>();
        A.RgbColorModelPercentage RgbColorModelPercentage = colorStructure.GetFirstChild<A.RgbColorModelPercentage>(); ;
        A.SchemeColor SchemeColor = colorStructure.GetFirstChild<A.SchemeColor>();
        A.SystemColor SystemColor = colorStructure.GetFirstChild<A.SystemColor>();
        A.PresetColor PresetColor = colorStructure.GetFirstChild<A.PresetColor>();
        A.HslColor HslColor = colorStructure.GetFirstChild<A.HslColor>();

        // The reader's Boolean is returned as-is, so a false from GetXML_SRgbClr is not followed
        // by a try at the next color kind.
        if (RgbColorModelHex != null)
        {
            return (GetXML_SRgbClr(ref rgbcolors, RgbColorModelHex));
        }
        else if (RgbColorModelPercentage != null)
        {
            return (GetXML_ScrgbClr(ref rgbcolors, RgbColorModelPercentage));
        }
        else if (SchemeColor != null)
        {
            return (GetXML_SchemeClr(ref rgbcolors, SchemeColor));
        }
        else if (SystemColor != null)
        {
            return (GetXML_SysClr(ref rgbcolors, SystemColor));
        }
        else if(PresetColor != null)
        {
            return (GetXML_PrstClr(ref rgbcolors, PresetColor));
        }
        else if(HslColor != null)
        {
            return (GetXML_HslClr(ref rgbcolors, HslColor));
        }
        else
        {
            return (false);
        }
    }

    /// <summary>
    /// Same lookup and priority, applied to a line reference. Only an explicit color child is read;
    /// the reference's attributes play no part here.
    /// </summary>
    internal static Boolean GetXML_Color(ref XMLRGBAColor rgbcolors, A.LineReference colorStructure)
    {
        if (colorStructure == null)
        {
            return (false);
        }

        A.RgbColorModelHex RgbColorModelHex = colorStructure.GetFirstChild<A.RgbColorModelHex>();
        A.RgbColorModelPercentage RgbColorModelPercentage = colorStructure.GetFirstChild<A.RgbColorModelPercentage>(); ;
        A.SchemeColor SchemeColor = colorStructure.GetFirstChild<A.SchemeColor>();
        A.SystemColor SystemColor = colorStructure.GetFirstChild<A.SystemColor>();
        A.PresetColor PresetColor = colorStructure.GetFirstChild<A.PresetColor>();
        A.HslColor HslColor = colorStructure.GetFirstChild<A.HslColor>();

        if (RgbColorModelHex != null)
        {
            return (GetXML_SRgbClr(ref rgbcolors, RgbColorModelHex));
        }
        else if (RgbColorModelPercentage != null)
        {
            return (GetXML_ScrgbClr(ref rgbcolors, RgbColorModelPercentage));
        }
        else if (SchemeColor != null)
        {
            return (GetXML_SchemeClr(ref rgbcolors, SchemeColor));
        }
        else if (SystemColor != null)
        {
            return (GetXML_SysClr(ref rgbcolors, SystemColor));
        }
        else if(PresetColor != null)
        {
            return (GetXML_PrstClr(ref rgbcolors, PresetColor));
        }
        else if(HslColor != null)
        {
            return (GetXML_HslClr(ref rgbcolors, HslColor));
        }
        else
        {
            return (false);
        }
    }

    /// <summary>
    /// Theme slot accent 1. The null check returns false before GetXML_ThemeClr is reached, so that
    /// call never receives null from this overload or any of the following ones.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Accent1Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Theme slot accent 2; returns GetXML_ThemeClr's result unchanged.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Accent2Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Theme slot accent 3, handled the same way.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Accent3Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Theme slot accent 4, handled the same way.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Accent4Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Theme slot accent 5, handled the same way.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Accent5Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Theme slot accent 6, handled the same way.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Accent6Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Light 1 theme slot; a missing slot gives false and leaves rgbColors unchanged.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Light1Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Light 2 theme slot, handled the same way.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Light2Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Dark 1 theme slot, handled the same way.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Dark1Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Dark 2 theme slot, handled the same way.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Dark2Color sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }

    /// <summary>
    /// Hyperlink theme slot; the parameter type is A.Hyperlink, and it goes to the same
    /// GetXML_ThemeClr as the color slots.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.Hyperlink sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }
    /// <summary>
    /// Followed hyperlink theme slot; null gives false, otherwise the call is forwarded to
    /// GetXML_ThemeClr like the other slots.
    /// </summary>
    internal static Boolean GetXML_ThemeSlotClr(ref XMLRGBAColor rgbColors, A.FollowedHyperlinkColor sColor)
    {
        if (sColor == null)
        {
            return (false);
        }

        return (GetXML_ThemeClr(ref rgbColors, sColor));
    }
}
