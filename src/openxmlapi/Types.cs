/*
 * Plain-data structs and enums that cross the boundary between this library and the caller's
 * painter. XMLDrawingInterface is a table of function pointers that the caller fills in, and every
 * call passes the painter itself first. The structs carry what each call describes: shape and
 * group placement, fill and line settings, paths of points, images, and text at the body,
 * paragraph and run level. The Begin/End pairs nest, as the tests' recorded calls show: text body
 * and paragraphs inside a shape, and shapes inside a group.
 */
using System.Runtime.InteropServices;

namespace openxmlapi
{
    /// <summary>
    /// Channels are sbyte, so any value above 127 reads as negative unless it is cast to byte, as
    /// the tests' Hex does.
    /// </summary>
    internal struct XMLRGBAColor { public sbyte R, G, B, A; }

    internal struct XMLPoint { public double x, y; }

    /// <summary>
    /// Several names share one value: Default is Start, Outline and CubezierBezier are Cubic,
    /// QuadraticBezier is Quadratic, and OutlineAndFill is Move.
    /// </summary>
    internal enum DrawMode { Start, Default = Start, Line, Cubic, CubezierBezier = Cubic, Outline = Cubic, Quadratic, QuadraticBezier = Quadratic, Arc, Move, OutlineAndFill = Move }

    /// <summary>
    /// The size is pinned at 72 bytes whatever the fields add up to, so the painter sees a fixed
    /// stride in arrays of paths.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    internal struct XMLPath
    {
        /// <summary>
        /// Points are already in page points, for example 72,72 for an offset of 914400 EMU in the
        /// geometry tests.
        /// </summary>
        public XMLPathPoints points;
        public DrawMode mode;
        /// <summary>
        /// Flags are 0 or 1. In the donut test joinNext is 1 on the first of its two paths and 0 on
        /// the last.
        /// </summary>
        public byte closed, fill, stroke, joinNext;
    }

    internal struct XMLShapeAttrib
    {
        /// <summary>
        /// Position and size are in points and rotation is in degrees, so rot 5400000 in the XML
        /// arrives as 90.
        /// </summary>
        public double x, y, width, height, rotation;
        public byte flipH, flipV;
        /// <summary>
        /// These fields are used only for groups. They hold the child coordinate box, which is
        /// 0,0,144,144 in the slide test's group.
        /// </summary>
        public double childX, childY, childWidth, childHeight;
    }

    internal enum CapType { BUTT, ROUND, SQUARE, eFlat = BUTT, eRound = ROUND, eSquare = SQUARE }

    internal enum JoinType { MITER, BEVEL, ROUND, eMiter = MITER, eBevel = BEVEL, eRound = ROUND }

    internal enum DashType { eSolid, eDot, eSysDot, eDash, eSysDash, eLargeDash, eDashDot, eSysDashDot, eLargeDashDot, eLargeDashDotDot, eSysDashDotDot }

    internal enum FillRef { eShape, e3DRef, eBackground, eText, eTextOutline, grpShape }

    internal enum ParaAlign { eLeft, eRight, eJustify, eCenter }

    internal struct XMLFrameProperties
    {
        public XMLRGBAColor color;
        public double width;
        public CapType cap;
        public JoinType join;
        public double miterLimit;
        public DashType dash;
        public double offset;
    }

    internal struct XMLTextParagraph
    {
        public ParaAlign align;
        public double indent, marginLeft, marginRight, tabSize, spaceBefore, spaceAfter, lineSpacing;
    }

    internal unsafe struct XMLTextRun
    {
        /// <summary>
        /// The font name is a fixed inline buffer of 32 chars, not a pointer.
        /// </summary>
        public fixed char fontName[32];
        public double fontSize;
        public byte bold, italic, underline, strike, hasHighlight;
        public XMLRGBAColor highlight;
    }

    internal struct XMLTextBody { public double insetLeft, insetTop, insetRight, insetBottom; }

    internal struct XMLImage
    {
        public std.vector_uchar data;
        public double width, height;
    }

    internal struct XMLGradientStop { public double position; public XMLRGBAColor color; }

    /// <summary>The caller's painter: every call passes the painter itself first.</summary>
    internal unsafe struct XMLDrawingInterface
    {
        public delegate*<XMLDrawingInterface*, XMLShapeAttrib*, void> BeginShape;
        public delegate*<XMLDrawingInterface*, void> EndShape;
        public delegate*<XMLDrawingInterface*, XMLShapeAttrib*, void> BeginGroup;
        public delegate*<XMLDrawingInterface*, void> EndGroup;
        public delegate*<XMLDrawingInterface*, FillRef, XMLRGBAColor*, void> SetFill;
        public delegate*<XMLDrawingInterface*, FillRef, XMLFrameProperties*, void> SetLine;
        public delegate*<XMLDrawingInterface*, XMLPath*, void> DrawPath;
        public delegate*<XMLDrawingInterface*, XMLImage*, XMLShapeAttrib*, void> DrawImage;
        public delegate*<XMLDrawingInterface*, XMLTextBody*, void> BeginTextBody;
        public delegate*<XMLDrawingInterface*, void> EndTextBody;
        public delegate*<XMLDrawingInterface*, XMLTextParagraph*, void> BeginParagraph;
        public delegate*<XMLDrawingInterface*, XMLTextRun*, char*, int, void> DrawText;
        public delegate*<XMLDrawingInterface*, void> EndParagraph;
    }
}
