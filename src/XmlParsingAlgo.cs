/*
 * Reads PresentationML and DrawingML elements through the Open XML SDK and hands the results to
 * unmanaged drawing structures through pointers. Presentation-wide state comes from
 * openxmlapi.XMLPptRef (the presentation part and the current slide id) and from the
 * isDrawingLayoutTree flag, which picks the part whose relationships are searched. Most helpers
 * walk a chain of optional elements and return false at the first missing link, leaving their
 * output untouched. Placeholder shapes are matched against the slide layout or slide master by
 * placeholder index first, then by placeholder type, then by drawing id. Size, outline and style
 * values are written into caller-owned memory, and geometry drawing is passed on to custom or
 * preset geometry routines.
 */
using System;
using System.Xml.Schema;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;

internal partial class Module1
{
	/// <summary>
	/// Relationship ids are resolved against one part, so the blip id must be looked up on the part
	/// that holds the picture. With no current slide it is the master. With a slide it is the
	/// slide's layout when isDrawingLayoutTree is set, otherwise the slide itself. The result is
	/// true only when the id resolves to an ImagePart.
	/// </summary>
	internal static bool GetSlideImagePart(string blipEmbed, ref DocumentFormat.OpenXml.Packaging.ImagePart imagePart)
	{
		// Get the presentation part of the document.
		PresentationPart presentationPart = openxmlapi.XMLPptRef.GetPresentationPart();
        SlideId currentSlideId = openxmlapi.XMLPptRef.GetCurrentSlideId();
        // With no current slide id, the caller is drawing master content, so the master part is
        // the only candidate.
        if (currentSlideId == null)
        {
            SlideMasterPart slideMasterPart = null;
            if (!GetSlideMasterPart(ref slideMasterPart))
            {
                return false;
            }
            imagePart = slideMasterPart.GetPartById(blipEmbed) as ImagePart;
            return !(imagePart == null);
        }
        else
        {
            SlidePart slidePart = (presentationPart.GetPartById((string)(currentSlideId.RelationshipId))) as SlidePart;
            imagePart = 
            (isDrawingLayoutTree ? (OpenXmlPart)slidePart.SlideLayoutPart : slidePart).GetPartById(blipEmbed) as ImagePart;
            return !(imagePart == null);
        }
    }

	/// <summary>
	/// The Cy extent becomes the height and Cx the width, both passed through EmuToPoint. With no
	/// extents both outputs get -1.0 as a marker, yet GetTransformAttrib still runs on the
	/// transform. The return value is that call's result, not whether a size was found.
	/// </summary>
	internal unsafe static bool GetShapeSize(A.Transform2D trans2D, openxmlapi.XMLShapeAttrib* attrib, double* xmlheight, double* xmlwidth)
	{
		if (trans2D == null)
		{
			return (false);
		}

		var extents = trans2D.Extents;
		if (extents != null)
		{
			*xmlheight = EmuToPoint(extents.Cy.Value);
			*xmlwidth = EmuToPoint(extents.Cx.Value);
		}
		else
		{
			*xmlheight = -1.0;
			*xmlwidth = -1.0;
		}

		return GetTransformAttrib(trans2D, attrib, 1.0, 1.0);
	}

	/// <summary>
	/// This does the same as the Transform2D overload, after first reaching the transform through
	/// the shape properties. It returns false without touching any output when the properties or
	/// the transform are missing.
	/// </summary>
	internal unsafe static bool GetShapeSize(ShapeProperties sProps, openxmlapi.XMLShapeAttrib* attrib, double* xmlheight, double* xmlwidth)
	{
		if (sProps == null)
		{
			return (false);
		}

		var trans2D = sProps.Transform2D;
		if (trans2D == null)
		{
			return (false);
		}

		var extents = trans2D.Extents;
		if (extents != null)
		{
			*xmlheight = EmuToPoint(extents.Cy.Value);
			*xmlwidth = EmuToPoint(extents.Cx.Value);
		}
		else
		{
			*xmlheight = -1.0;
			*xmlwidth = -1.0;
		}

		return GetTransformAttrib(trans2D, attrib, 1.0, 1.0);
	}

	/// <summary>
	/// The lnRef element of the shape style is handed to GetSlideColorByColorStructure. A missing
	/// style or reference returns false and leaves rgbcolors unchanged. The fill, effect and font
	/// variants below follow the same pattern for their own references.
	/// </summary>
	internal unsafe static bool GetLineReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, ShapeStyle sStyle)
	{
		if (sStyle == null)
		{
			return (false);
		}

		var lineRef = sStyle.LineReference;
		if (lineRef == null)
		{
			return (false);
		}
		return GetSlideColorByColorStructure(rgbcolors, lineRef);
	}

	internal unsafe static bool GetFillReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, ShapeStyle sStyle)
	{
		if (sStyle == null)
		{
			return (false);
		}

		var fillRef = sStyle.FillReference;
		if (fillRef == null)
		{
			return (false);
		}
		return GetSlideColorByColorStructure(rgbcolors, fillRef);
	}

	internal unsafe static bool GetEffectReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, ShapeStyle sStyle)
	{
		if (sStyle == null)
		{
			return (false);
		}

		var effectRef = sStyle.EffectReference;
		if (effectRef == null)
		{
			return (false);
		}
		return GetSlideColorByColorStructure(rgbcolors, effectRef);
	}

	internal unsafe static bool GetFontReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, ShapeStyle sStyle)
	{
		if (sStyle == null)
		{
			return (false);
		}

		var fontRef = sStyle.FontReference;
		if (fontRef == null)
		{
			return (false);
		}
		return GetSlideColorByColorStructure(rgbcolors, fontRef);
	}

	/// <summary>
	/// When the style exists, fillRef is overwritten even if the reference is absent, so it can
	/// come back null. When the style is null, the caller's value is left as it was. The three
	/// TryGet methods that follow behave the same way.
	/// </summary>
	internal static bool TryGetFillReference(ShapeStyle sStyle, ref A.FillReference fillRef)
	{
		if (sStyle == null)
		{
			return (false);
		}
		fillRef = sStyle.FillReference;
		return fillRef != null;
	}

	internal static bool TryGetFontReference(ShapeStyle sStyle, ref A.FontReference fontRef)
	{
		if (sStyle == null)
		{
			return (false);
		}
		fontRef = sStyle.FontReference;
		return fontRef != null;
	}

	internal static bool TryGetLineReference(ShapeStyle sStyle, ref A.LineReference lineRef)
	{
		if (sStyle == null)
		{
			return (false);
		}
		lineRef = sStyle.LineReference;
		return lineRef != null;
	}

	internal static bool TryGetEffectReference(ShapeStyle sStyle, ref A.EffectReference effectRef)
	{
		if (sStyle == null)
		{
			return (false);
		}
		effectRef = sStyle.EffectReference;
		return effectRef != null;
	}

	/// <summary>
	/// A blip fill's size is taken from a Transform2D that is a sibling element: the preceding
	/// sibling is tried before the following one. It returns true only when that transform has
	/// extents, and only then are the outputs written.
	/// </summary>
	internal unsafe static bool GetSlideBlipFillSize(A.BlipFill bFill, double* xmlheight, double* xmlwidth)
	{
		if (bFill == null)
		{
			return (false);
		}

		var xfrm = bFill.PreviousSibling<A.Transform2D>();
		if (xfrm == null)
		{
			xfrm = bFill.NextSibling<A.Transform2D>();

			if (xfrm == null)
			{
				return (false);
			}
		}

		var extents = xfrm.Extents;
		if (extents != null)
		{
			*xmlheight = EmuToPoint(extents.Cy.Value);
			*xmlwidth = EmuToPoint(extents.Cx.Value);
			return (true);
		}
		return (false);
	}

	internal unsafe static bool GetSlideSizeInPoints(double* xmlheight, double* xmlwidth)
	{
		var presentationPart = openxmlapi.XMLPptRef.GetPresentationPart();
		if (presentationPart == null)
		{
			return (false);
		}
		// GetSlideSizeInInches takes width before height, the opposite of this method's parameter
		// order. Both results are then scaled by 72 points per inch, so a 10 by 7.5 inch slide
		// becomes 720 by 540 points.
		GetSlideSizeInInches(presentationPart, xmlwidth, xmlheight);
		*xmlwidth = *xmlwidth * 72.0;
		*xmlheight = *xmlheight * 72.0;
		return (true);
	}

	/// <summary>
	/// The fill is drawn through SetSlideFill with the 3D fill-reference selector, so the 3D fill
	/// path is used rather than the plain one.
	/// </summary>
	internal static unsafe bool SetShape3DFill(openxmlapi.XMLDrawingInterface* painter, ShapeProperties sProps)
	{
		if (sProps == null)
		{
			return false;
		}
		return SetSlideFill(painter, sProps, openxmlapi.FillRef.e3DRef);
	}

	/// <summary>
	/// Only round, square and flat caps are mapped. With no outline or no cap attribute, *cap keeps
	/// whatever default the caller set.
	/// </summary>
	internal unsafe static void GetOutlineCapType(openxmlapi.CapType* cap, A.Outline outline)
	{
		if (outline != null)
		{
			if (outline.CapType != null)
			{
				var capType = outline.CapType;
				A.LineCapValues item = capType.Value;
				if (item == A.LineCapValues.Round)
				{
					*cap = openxmlapi.CapType.eRound;
				}
				else if (item == A.LineCapValues.Square)
				{
					*cap = openxmlapi.CapType.eSquare;
				}
				else if (item == A.LineCapValues.Flat)
				{
					*cap = openxmlapi.CapType.eFlat;
				}
			}
		}
	}

	/// <summary>
	/// The width is written only when the outline carries one, after conversion with EmuToPoint.
	/// Otherwise the caller's default width stays.
	/// </summary>
	internal static unsafe void GetOutlineWidth(double* lnWidth, A.Outline outline)
	{
		if (outline != null)
		{
			if (outline.Width != null)
			{
				int width = outline.Width.Value;
				*lnWidth = EmuToPoint(width);
			}
		}
	}

	/// <summary>
	/// The join is picked by a fixed priority of miter, then bevel, then round, whatever order the
	/// children appear in. The miter limit is copied unscaled and only when the miter element has
	/// one. When no join child exists, both outputs are left unchanged.
	/// </summary>
	internal static unsafe void GetOutlineJoinType(openxmlapi.JoinType* join, double* miterLimit, A.Outline outline)
	{
		if (outline != null)
		{
			var mLmt = outline.GetFirstChild<A.Miter>();
			var roundJoin = outline.GetFirstChild<A.Round>();
			var biJoin = outline.GetFirstChild<A.LineJoinBevel>();

			if (mLmt != null)
			{
				*join = openxmlapi.JoinType.eMiter;
				if (mLmt.Limit != null)
				{
					*miterLimit = mLmt.Limit.Value;
				}
			}
			else if (biJoin != null)
			{
				*join = openxmlapi.JoinType.eBevel;
			}
			else if (roundJoin != null)
			{
				*join = openxmlapi.JoinType.eRound;
			}
		}
	}

	/// <summary>
	/// The offset is where the pen sits relative to the shape edge, measured in the same units as
	/// lnWidth.
	/// </summary>
	internal unsafe static void GetOutlinePenOffset(double* offset, double lnWidth, A.Outline outline, bool isPicture)
	{
		if (outline != null)
		{
			// In case of picture, put the center to the middle

			if (!isPicture)
			{
				*offset = 0.0;
			}
			else
			{
				*offset = 0.0 - (lnWidth / 2.0);
			}
			// An explicit alignment overrides the default above. Center gives 0 and Insert gives
			// +lnWidth/2. For example, a picture with a 4-point line and no alignment gets -2, and
			// with Insert it gets 2.
			if (outline.Alignment != null)
			{
				var penAllignMent = outline.Alignment;
				var pen = penAllignMent.Value;
				if (pen == A.PenAlignmentValues.Center)
				{
					*offset = 0.0;
				}
				else if (pen == A.PenAlignmentValues.Insert)
				{
					*offset = (lnWidth / 2.0);
				}
			}
		}
	}

	/// <summary>
	/// Only a preset dash is read. Each named preset maps to its matching DashType, and any other
	/// preset value falls back to solid. With no preset dash element, *dash is not changed.
	/// </summary>
	internal unsafe static void GetOutlineDashType(openxmlapi.DashType* dash, A.Outline outline)
	{
		if (outline != null)
		{
			var preDash = outline.GetFirstChild<A.PresetDash>();
			if (preDash != null)
			{
				switch (preDash.Val.Value)
				{
					case A.PresetLineDashValues.Solid:
						*dash = openxmlapi.DashType.eSolid;
						break;
					case A.PresetLineDashValues.Dot:
						*dash = openxmlapi.DashType.eDot;
						break;
					case A.PresetLineDashValues.Dash:
						*dash = openxmlapi.DashType.eDash;
						break;
					case A.PresetLineDashValues.LargeDash:
						*dash = openxmlapi.DashType.eLargeDash;
						break;
					case A.PresetLineDashValues.DashDot:
						*dash = openxmlapi.DashType.eDashDot;
						break;
					case A.PresetLineDashValues.LargeDashDot:
						*dash = openxmlapi.DashType.eLargeDashDot;
						break;
					case A.PresetLineDashValues.LargeDashDotDot:
						*dash = openxmlapi.DashType.eLargeDashDotDot;
						break;
					case A.PresetLineDashValues.SystemDash:
						*dash = openxmlapi.DashType.eSysDash;
						break;
					case A.PresetLineDashValues.SystemDot:
						*dash = openxmlapi.DashType.eSysDot;
						break;
					case A.PresetLineDashValues.SystemDashDot:
						*dash = openxmlapi.DashType.eSysDashDot;
						break;
					case A.PresetLineDashValues.SystemDashDotDot:
						*dash = openxmlapi.DashType.eSysDashDotDot;
						break;
					default:
						*dash = openxmlapi.DashType.eSolid;
						break;
				}
			}
		}
	}

	/// <summary>
	/// Returns false when there is no style or no line reference. Otherwise the result comes from
	/// DrawSlideLineReference, which draws using the referenced theme line.
	/// </summary>
	internal unsafe static bool DrawShapeStyleLine(openxmlapi.XMLDrawingInterface* painter, ShapeStyle shapeStyle, openxmlapi.XMLFrameProperties* frameProps, bool isPicture)
	{
		if (shapeStyle == null)
		{
			return (false);
		}

		var lineRef = shapeStyle.LineReference;
		byte valid = (byte)((lineRef == null) ? 0 : 1);
		if (valid == 0)
		{
			return (false);
		}
		return DrawSlideLineReference(painter, frameProps, lineRef, isPicture);
	}

	/// <summary>
	/// elementID is written as soon as the drawing id is present, before the placeholder check. A
	/// caller can therefore get a valid id alongside a false result when the shape is not a
	/// placeholder.
	/// </summary>
	internal static unsafe bool GetPlaceholderShape(NonVisualShapeProperties nonVisualShapeProps, ref PlaceholderShape placeHolderShape, uint* elementID)
	{
		if (nonVisualShapeProps == null)
		{
			return (false);
		}

		var idObj = nonVisualShapeProps.NonVisualDrawingProperties;
		if (idObj == null)
		{
			return (false);
		}
		if (idObj.Id != null)
		{
			*elementID = idObj.Id.Value;
			var aNVDP = nonVisualShapeProps.ApplicationNonVisualDrawingProperties;
			if (aNVDP == null)
			{
				return (false);
			}
			placeHolderShape = aNVDP.PlaceholderShape;
			return placeHolderShape != null;
		}
		return (false);
	}

	/// <summary>
	/// This is the picture counterpart of the shape overload above, with the same early id write
	/// and the same false results.
	/// </summary>
	internal static unsafe bool GetPlaceholderShape(NonVisualPictureProperties nonVisualPictureProps, ref PlaceholderShape placeHolderShape, uint* elementID)
	{
		if (nonVisualPictureProps == null)
		{
			return (false);
		}

		var idObj = nonVisualPictureProps.NonVisualDrawingProperties;
		if (idObj == null)
		{
			return (false);
		}
		if (idObj.Id != null)
		{
			*elementID = idObj.Id.Value;
			var aNVDP = nonVisualPictureProps.ApplicationNonVisualDrawingProperties;
			if (aNVDP == null)
			{
				return (false);
			}
			placeHolderShape = aNVDP.PlaceholderShape;
			return placeHolderShape != null;
		}
		return (false);
	}

	/// <summary>
	/// True only when the shape is a placeholder with an explicit idx equal to elementIndex. The
	/// unsigned idx is cast to int before the comparison.
	/// </summary>
	internal static bool HasPlaceholderIndex(Shape shape, int elementIndex)
	{
		if (shape == null)
		{
			return (false);
		}

		var aNVDP = shape.NonVisualShapeProperties;
		if (aNVDP == null)
		{
			return (false);
		}
		var paras = aNVDP.ApplicationNonVisualDrawingProperties;
		if (paras == null)
		{
			return (false);
		}
		var ph = paras.PlaceholderShape;
		if (ph == null)
		{
			return (false);
		}
		if ((ph.Index != null) && ((int)ph.Index.Value == elementIndex))
		{
			return (true);
		}
		return (false);
	}

	/// <summary>
	/// True only when the placeholder has an explicit type attribute equal to the requested one. A
	/// placeholder with no type attribute never matches here.
	/// </summary>
	internal static bool HasPlaceholderType(Shape shape, PlaceholderValues placeHolderValue)
	{
		if (shape == null)
		{
			return (false);
		}

		var aNVDP = shape.NonVisualShapeProperties;
		if (aNVDP == null)
		{
			return (false);
		}
		var paras = aNVDP.ApplicationNonVisualDrawingProperties;
		if (paras == null)
		{
			return (false);
		}
		var ph = paras.PlaceholderShape;
		if (ph == null)
		{
			return (false);
		}
		if ((ph.Type != null) && (ph.Type.Value == placeHolderValue))
		{
			return (true);
		}
		return (false);
	}

	/// <summary>
	/// Compares the shape's drawing id with elementID after casting the unsigned id to int.
	/// </summary>
	internal static bool HasShapeId(Shape shape, int elementID)
	{
		if (shape == null)
		{
			return (false);
		}

		var aNVDP = shape.NonVisualShapeProperties;
		if (aNVDP == null)
		{
			return (false);
		}
		var cNVDP = aNVDP.NonVisualDrawingProperties;
		if (cNVDP == null)
		{
			return (false);
		}
		return (int)cNVDP.Id.Value == elementID;
	}

	/// <summary>
	/// Only Shape elements that are direct children of the tree are scanned, so shapes inside
	/// groups are not visited. The first match wins.
	/// </summary>
	internal static Shape FindShapeById(ShapeTree shapeTree, int elementID)
	{
		if (shapeTree == null)
		{
			return (null);
		}
		using (var e = shapeTree.Elements<Shape>().GetEnumerator())
		{
			while (e.MoveNext())
			{
				var item = e.Current;
				if (HasShapeId(item, elementID))
				{
					return (item);
				}
			}
		}
		return (null);
	}

	internal static Shape FindShapeByPlaceholderIndex(ShapeTree shapeTree, int elementIndex)
	{
		if (shapeTree == null)
		{
			return (null);
		}
		using (var e = shapeTree.Elements<Shape>().GetEnumerator())
		{
			while (e.MoveNext())
			{
				var item = e.Current;
				if (HasPlaceholderIndex(item, elementIndex))
				{
					return (item);
				}
			}
		}
		return (null);
	}

	internal static Shape FindShapeByPlaceholderType(ShapeTree shapeTree, PlaceholderValues placeHolderValue)
	{
		if (shapeTree == null)
		{
			return (null);
		}
		using (var e = shapeTree.Elements<Shape>().GetEnumerator())
		{
			while (e.MoveNext())
			{
				var item = e.Current;
				if (HasPlaceholderType(item, placeHolderValue))
				{
					return (item);
				}
			}
		}
		return (null);
	}

	/// <summary>
	/// Follows the chain presentation part, current slide id, slide part, layout part, layout. It
	/// fails at the first missing step, for example when there is no current slide.
	/// </summary>
	internal static bool GetCurrentSlideLayout(ref SlideLayout slideLayout)
	{
		var presentationPart = openxmlapi.XMLPptRef.GetPresentationPart();
		if (presentationPart == null)
		{
			return (false);
		}
		if (presentationPart.Presentation == null)
		{
			return (false);
		}

		// Get the slide layout part.
		SlideId currentSlideId = openxmlapi.XMLPptRef.GetCurrentSlideId();
		if (currentSlideId == null)
		{
			return (false);
		}

		SlidePart slidePart = (presentationPart.GetPartById((string)(currentSlideId.RelationshipId))) as SlidePart;
		if (slidePart == null)
		{
			return (false);
		}

		var slayPart = slidePart.SlideLayoutPart;
		if (slayPart == null)
		{
			return (false);
		}
		slideLayout = slayPart.SlideLayout;
		return slideLayout != null;
	}

	/// <summary>
	/// The master's shape tree is searched by idx first. Only if that finds nothing is it searched
	/// by type, and then by drawing id. A match whose shape has no spPr still returns false.
	/// </summary>
	internal static bool GetMasterPlaceholderShapeProperties(PlaceholderShape placeHolderShape, int elementID, ref ShapeProperties placeHolderShapeProps)
	{
		Shape shape = null;

		if (placeHolderShape == null)
		{
			return (false);
		}
		SlideMasterPart slideMasterPart = null;
		if (!GetSlideMasterPart(ref slideMasterPart))
		{
			return (false);
		}
		if (slideMasterPart == null)
		{
			return (false);
		}

		var sMaster = slideMasterPart.SlideMaster;
		if (sMaster == null)
		{
			return (false);
		}
		var cData = sMaster.CommonSlideData;
		if (cData == null)
		{
			return (false);
		}
		var sTree = cData.ShapeTree;
		if (sTree == null)
		{
			return (false);
		}

		// An idx lookup that succeeds skips the type and id lookups entirely, even if the type
		// would match a different shape.
		if (placeHolderShape.Index != null)
		{
			shape = FindShapeByPlaceholderIndex(sTree, (int)placeHolderShape.Index.Value);
		}
		if (shape == null)
		{
			if (placeHolderShape.Type != null)
			{
				shape = FindShapeByPlaceholderType(sTree, placeHolderShape.Type.Value);
			}

			if (shape == null)
			{
				shape = FindShapeById(sTree, elementID);
				if (shape == null)
				{
					return (false);
				}
			}
		}

		placeHolderShapeProps = shape.ShapeProperties;
		return placeHolderShapeProps != null;
	}

	/// <summary>
	/// This mirrors the master lookup but searches the current slide's layout and returns the
	/// matched shape's transform. It is false when no shape matches or the match has no spPr or
	/// xfrm.
	/// </summary>
	internal static bool GetLayoutPlaceholderTransform(PlaceholderShape placeHolderShape, int elementID, ref A.Transform2D placeHolderTransform)
	{
		Shape shape = null;

		if (placeHolderShape == null)
		{
			return (false);
		}
		SlideLayout slideLayout = null;
		if (!GetCurrentSlideLayout(ref slideLayout))
		{
			return (false);
		}

		var cData = slideLayout.CommonSlideData;
		if (cData == null)
		{
			return (false);
		}
		var sTree = cData.ShapeTree;
		if (sTree == null)
		{
			return (false);
		}

		if (placeHolderShape.Index != null)
		{
			shape = FindShapeByPlaceholderIndex(sTree, (int)placeHolderShape.Index.Value);
		}
		if (shape == null)
		{
			if (placeHolderShape.Type != null)
			{
				shape = FindShapeByPlaceholderType(sTree, placeHolderShape.Type.Value);
			}

			if (shape == null)
			{
				shape = FindShapeById(sTree, elementID);
				if (shape == null)
				{
					return (false);
				}
			}
		}

		var slayProps = shape.ShapeProperties;
		if (slayProps == null)
		{
			return (false);
		}

		placeHolderTransform = slayProps.Transform2D;
		return placeHolderTransform != null;
	}

	/// <summary>
	/// True when the properties contain either scene or shape 3D settings, as reported by
	/// HasScene3D and HasShape3D.
	/// </summary>
	internal static bool Has3D(ShapeProperties sProps)
	{
		if (sProps == null)
		{
			return (false);
		}

		return HasScene3D(sProps) || HasShape3D(sProps);
	}

	/// <summary>
	/// Custom geometry takes precedence over preset geometry when both are present. The result is 0
	/// when neither exists, and otherwise whatever the geometry routine returns. The shape's own
	/// xfrm is passed on, and it may be null.
	/// </summary>
	internal static unsafe int DrawGeometry(openxmlapi.XMLDrawingInterface* painter, ShapeProperties sProps)
	{
		int retVal = 0;

		var xfrm = sProps.Transform2D;
		var custGeom = sProps.GetFirstChild<A.CustomGeometry>();
		var presetGeom = sProps.GetFirstChild<A.PresetGeometry>();

		if (custGeom != null)
		{
			retVal = DrawSlideCustomGeometry(painter, custGeom, xfrm);
		}
		else if (presetGeom != null)
		{
			retVal = DrawPresetGeometry(painter, presetGeom, xfrm);
		}
		return retVal;
	}

	/// <summary>
	/// This takes the same path as the overload above but uses the supplied transform instead of
	/// the shape's xfrm. That lets the caller draw with a transform taken from elsewhere.
	/// </summary>
	internal static unsafe int DrawGeometry(openxmlapi.XMLDrawingInterface* painter, ShapeProperties sProps, A.Transform2D trans2D)
	{
		int retVal = 0;

		var custGeom = sProps.GetFirstChild<A.CustomGeometry>();
		var presetGeom = sProps.GetFirstChild<A.PresetGeometry>();
		if (custGeom != null)
		{
			retVal = DrawSlideCustomGeometry(painter, custGeom, trans2D);
		}
		else if (presetGeom != null)
		{
			retVal = DrawPresetGeometry(painter, presetGeom, trans2D);
		}
		return retVal;
	}

	/// <summary>
	/// Tests only for an a:ln child in spPr. A line that comes solely from the shape style's lnRef
	/// does not count.
	/// </summary>
	internal static bool HasOutline(ShapeProperties sProps)
	{
		if (sProps == null)
		{
			return (false);
		}

		return sProps.GetFirstChild<A.Outline>() != null;
	}
}
