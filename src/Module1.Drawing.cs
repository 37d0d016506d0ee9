using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using openxmlapi;
using A = DocumentFormat.OpenXml.Drawing;

/// <summary>What both families hand the painter alike: fills, outlines, text body insets, images and run fonts.</summary>
internal partial class Module1
{
    /// <summary>
    /// The fill of a shape, group, background or run properties element (noFill, solidFill, gradFill's first stop, pattFill)
    /// as SetFill(<paramref name="which"/>); false when it has none. Colours through the PowerPoint or the Word family.
    /// </summary>
    internal static unsafe bool SetFillFromProperties(XMLDrawingInterface* painter, OpenXmlElement properties, FillRef which, bool isPresentation)
    {
        // Fills are checked in a fixed order (noFill, solid, gradient, pattern), whatever their
        // document order. When the colour isn't found, SetFill is not called and the painter keeps
        // its previous fill.
        if (properties == null)
        {
            return false;
        }
        XMLRGBAColor color = default(XMLRGBAColor);
        bool found;
        A.NoFill noFill = properties.GetFirstChild<A.NoFill>();
        A.SolidFill solidFill = properties.GetFirstChild<A.SolidFill>();
        A.GradientFill gradientFill = properties.GetFirstChild<A.GradientFill>();
        A.PatternFill patternFill = properties.GetFirstChild<A.PatternFill>();
        if (noFill != null)
        {
            // A null colour tells the painter to use no fill; this counts as found.
            painter->SetFill(painter, which, null);
            return true;
        }
        else if (solidFill != null)
        {
            found = isPresentation ? GetSlideSolidFillColor(&color, solidFill) : GetSolidFillColor(&color, solidFill);
        }
        else if (gradientFill != null)
        {
            found = isPresentation ? GetSlideGradientFillColor(&color, gradientFill) : GetGradientFillColor(&color, gradientFill);
        }
        else if (patternFill != null)
        {
            found = isPresentation ? GetSlidePatternFillColor(&color, patternFill) : GetPatternFillColor(&color, patternFill);
        }
        else
        {
            return false;
        }
        if (found)
        {
            painter->SetFill(painter, which, &color);
        }
        return found;
    }

    /// <summary>An a:ln as SetLine(<paramref name="which"/>): null for noFill, else its colour (black when none), width, cap, join, dash and pen offset.</summary>
    internal static unsafe bool SetLineFromOutline(XMLDrawingInterface* painter, A.Outline outline, FillRef which, bool isPicture, bool isPresentation)
    {
        if (outline == null)
        {
            return false;
        }
        if (outline.GetFirstChild<A.NoFill>() != null)
        {
            // A null frame means no outline; this still returns true.
            painter->SetLine(painter, which, null);
            return true;
        }
        // The default is opaque black (zeroed struct with A 255) and 9525 EMU, three quarters of a
        // point, for an a:ln without those parts.
        XMLFrameProperties frame = default(XMLFrameProperties);
        frame.color.A = unchecked((sbyte)255);
        frame.width = EmuToPoint(9525.0);
        A.SolidFill solidFill = outline.GetFirstChild<A.SolidFill>();
        if (solidFill != null)
        {
            if (isPresentation)
            {
                // The result is not checked, so black stays when the lookup writes nothing.
                GetSlideSolidFillColor(&frame.color, solidFill);
            }
            else
            {
                GetSolidFillColor(&frame.color, solidFill);
            }
        }
        ApplyOutlineToFrame(&frame, outline, isPicture);
        painter->SetLine(painter, which, &frame);
        return true;
    }

    /// <summary>Width, cap, join, dash and pen offset of an a:ln into the frame properties.</summary>
    internal static unsafe void ApplyOutlineToFrame(XMLFrameProperties* frame, A.Outline outline, bool isPicture)
    {
        // Width is read first because the pen offset below uses frame->width.
        GetOutlineWidth(&frame->width, outline);
        GetOutlineCapType(&frame->cap, outline);
        GetOutlineJoinType(&frame->join, &frame->miterLimit, outline);
        GetOutlineDashType(&frame->dash, outline);
        GetOutlinePenOffset(&frame->offset, frame->width, outline, isPicture);
    }

    /// <summary>A bodyPr's insets (lIns, tIns, rIns, bIns, in EMU) in points; ECMA's defaults where absent.</summary>
    internal static unsafe void ReadTextBodyInsets(OpenXmlElement bodyProperties, XMLTextBody* body)
    {
        // 91440 EMU is 0.1 in (7.2 pt), and 45720 EMU is 0.05 in (3.6 pt).
        body->insetLeft = EmuToPoint(ReadLongAttributeOrDefault(bodyProperties, "lIns", 91440L));
        body->insetTop = EmuToPoint(ReadLongAttributeOrDefault(bodyProperties, "tIns", 45720L));
        body->insetRight = EmuToPoint(ReadLongAttributeOrDefault(bodyProperties, "rIns", 91440L));
        body->insetBottom = EmuToPoint(ReadLongAttributeOrDefault(bodyProperties, "bIns", 45720L));
    }

    private static long ReadLongAttributeOrDefault(OpenXmlElement element, string localName, long defaultValue)
    {
        if (element == null)
        {
            return defaultValue;
        }
        // Matched by local name in any namespace; an absent attribute gives a default struct with
        // a null Value. A non-numeric value throws.
        OpenXmlAttribute attribute = element.GetAttributes().FirstOrDefault(a => a.LocalName == localName);
        return attribute.Value == null ? defaultValue : long.Parse(attribute.Value, System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>The image part's bytes into the image's data (freed by FreeImage).</summary>
    internal static unsafe void ReadImagePart(ImagePart imagePart, XMLImage* image)
    {
        byte[] bytes;
        using (System.IO.Stream stream = imagePart.GetStream(System.IO.FileMode.Open, System.IO.FileAccess.Read))
        using (System.IO.MemoryStream copy = new System.IO.MemoryStream())
        {
            stream.CopyTo(copy);
            bytes = copy.ToArray();
        }
        // An empty part leaves image->data as it was.
        if (bytes.Length == 0)
        {
            return;
        }
        // Allocated natively so the native side can free it. Size equals capacity, so _Mylast and
        // _Myend match.
        image->data._Myfirst = (byte*)@new((ulong)bytes.Length);
        System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (System.IntPtr)image->data._Myfirst, bytes.Length);
        image->data._Mylast = image->data._Myend = image->data._Myfirst + bytes.Length;
    }

    /// <summary>The run's font name, cut to what XMLTextRun holds.</summary>
    internal static unsafe void SetRunFontName(XMLTextRun* xmlrun, string fontName)
    {
        if (fontName == null)
        {
            return;
        }
        // At most 31 chars plus the terminator: a 40-char name keeps its first 31.
        int length = fontName.Length < 31 ? fontName.Length : 31;
        for (int i = 0; i < length; i++)
        {
            xmlrun->fontName[i] = fontName[i];
        }
        xmlrun->fontName[length] = '\0';
    }

    /// <summary>Hands a text to the painter's DrawText.</summary>
    internal static unsafe void DrawRunText(XMLDrawingInterface* painter, XMLTextRun* xmlrun, string text)
    {
        // The painter never gets a null or zero-length text.
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        // The pointer is only valid during the call; the painter must copy the text to keep it.
        fixed (char* chars = text)
        {
            painter->DrawText(painter, xmlrun, chars, text.Length);
        }
    }

    internal static unsafe void SetNoFill(XMLDrawingInterface* painter, FillRef which)
    {
        painter->SetFill(painter, which, null);
    }

}
