/*
 * Builds an XMLDrawingInterface whose function-pointer slots point at the static callbacks below,
 * each of which writes one line describing its arguments to Output. Shared helpers format the
 * values: N for numbers, C for colors and Attrib for shape geometry. Because Output is static,
 * every painter made by Create writes to the same writer.
 */
using System.Globalization;
using System.IO;
using openxmlapi;

/// <summary>A painter that writes one line per call, with its values, to <see cref="Output"/>.</summary>
internal static unsafe class PrintingPainter
{
    /// <summary>
    /// Shared by all callbacks. Reassign it before drawing to send the lines somewhere else, such
    /// as a StringWriter.
    /// </summary>
    public static TextWriter Output = System.Console.Out;

    public static XMLDrawingInterface Create()
    {
        // default zeroes the whole struct, so any field not assigned below stays zero.
        XMLDrawingInterface painter = default(XMLDrawingInterface);
        painter.BeginShape = &BeginShape;
        painter.EndShape = &EndShape;
        painter.BeginGroup = &BeginGroup;
        painter.EndGroup = &EndGroup;
        painter.SetFill = &SetFill;
        painter.SetLine = &SetLine;
        painter.DrawPath = &DrawPath;
        painter.DrawImage = &DrawImage;
        painter.BeginTextBody = &BeginTextBody;
        painter.EndTextBody = &EndTextBody;
        painter.BeginParagraph = &BeginParagraph;
        painter.DrawText = &DrawText;
        painter.EndParagraph = &EndParagraph;
        return painter;
    }

    private static string N(double value)
    {
        // Rounding to two decimals can yield negative zero, and adding 0.0 turns it into positive
        // zero. For example, -0.001 prints as "0", not "-0". The format "0.##" drops trailing
        // zeros (2.0 prints as "2", 1.50 as "1.5"), and the invariant culture keeps '.' as the
        // separator.
        return (System.Math.Round(value, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture);
    }

    private static string C(XMLRGBAColor color)
    {
        // Prints the channels as decimal R,G,B,A, for example "255,0,0,255".
        return $"{(byte)color.R},{(byte)color.G},{(byte)color.B},{(byte)color.A}";
    }

    private static string Attrib(XMLShapeAttrib* a)
    {
        // flip prints flipH and flipV back to back, with no separator between them.
        return $"x={N(a->x)} y={N(a->y)} w={N(a->width)} h={N(a->height)} rot={N(a->rotation)} flip={a->flipH}{a->flipV}";
    }

    private static void BeginShape(XMLDrawingInterface* painter, XMLShapeAttrib* attrib) { Output.WriteLine("BeginShape " + Attrib(attrib)); }
    private static void EndShape(XMLDrawingInterface* painter) { Output.WriteLine("EndShape"); }
    private static void EndGroup(XMLDrawingInterface* painter) { Output.WriteLine("EndGroup"); }
    private static void EndTextBody(XMLDrawingInterface* painter) { Output.WriteLine("EndTextBody"); }
    private static void EndParagraph(XMLDrawingInterface* painter) { Output.WriteLine("EndParagraph"); }

    private static void BeginGroup(XMLDrawingInterface* painter, XMLShapeAttrib* a)
    {
        // After the usual geometry, child= lists the group's child rectangle as x,y,w,h.
        Output.WriteLine($"BeginGroup {Attrib(a)} child={N(a->childX)},{N(a->childY)},{N(a->childWidth)},{N(a->childHeight)}");
    }

    private static void SetFill(XMLDrawingInterface* painter, FillRef which, XMLRGBAColor* color)
    {
        // A null color pointer means no fill and prints "none".
        Output.WriteLine($"SetFill {which} " + (color == null ? "none" : C(*color)));
    }

    private static void SetLine(XMLDrawingInterface* painter, FillRef which, XMLFrameProperties* f)
    {
        // A null frame pointer means no line and prints "none". Otherwise it prints the color,
        // width, cap, join, dash and offset.
        Output.WriteLine($"SetLine {which} " + (f == null ? "none" : $"{C(f->color)} w={N(f->width)} {f->cap} {f->join} {f->dash} offset={N(f->offset)}"));
    }

    private static void DrawPath(XMLDrawingInterface* painter, XMLPath* path)
    {
        System.Text.StringBuilder line = new System.Text.StringBuilder($"DrawPath {path->mode} closed={path->closed} fill={path->fill} stroke={path->stroke} join={path->joinNext}");
        // Walks the native vector's storage from its first element up to, but not including, its
        // last pointer. An empty path appends no points.
        for (XMLPoint* point = path->points._Myfirst; point < path->points._Mylast; point++)
        {
            line.Append($" {N(point->x)},{N(point->y)}");
        }
        Output.WriteLine(line.ToString());
    }

    private static void DrawImage(XMLDrawingInterface* painter, XMLImage* image, XMLShapeAttrib* attrib)
    {
        // The byte count is the distance between the data vector's end and start pointers.
        Output.WriteLine($"DrawImage {image->data._Mylast - image->data._Myfirst} bytes {N(image->width)}x{N(image->height)} {Attrib(attrib)}");
    }

    private static void BeginTextBody(XMLDrawingInterface* painter, XMLTextBody* b)
    {
        Output.WriteLine($"BeginTextBody insets={N(b->insetLeft)},{N(b->insetTop)},{N(b->insetRight)},{N(b->insetBottom)}");
    }

    private static void BeginParagraph(XMLDrawingInterface* painter, XMLTextParagraph* p)
    {
        Output.WriteLine($"BeginParagraph {p->align} indent={N(p->indent)} left={N(p->marginLeft)} right={N(p->marginRight)} tab={N(p->tabSize)} before={N(p->spaceBefore)} after={N(p->spaceAfter)} line={N(p->lineSpacing)}");
    }

    private static void DrawText(XMLDrawingInterface* painter, XMLTextRun* run, char* text, int length)
    {
        // Each nonzero flag appends a token with a leading space, so bold plus italic gives " b
        // i".
        string style = $"{(run->bold != 0 ? " b" : "")}{(run->italic != 0 ? " i" : "")}{(run->underline != 0 ? " u" : "")}{(run->strike != 0 ? " s" : "")}{(run->hasHighlight != 0 ? " highlight=" + C(run->highlight) : "")}";
        // The text is not terminated, so exactly length chars are copied. fontName is read up to
        // its terminating zero.
        Output.WriteLine($"DrawText \"{new string(text, 0, length)}\" font={new string(run->fontName)} size={N(run->fontSize)}{style}");
    }
}
