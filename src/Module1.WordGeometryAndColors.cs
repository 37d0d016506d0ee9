/*
 * Turns DrawingML custom geometry and color elements from a Word package into drawing points and
 * RGBA values, working on native structs through pointers. Geometry flows from DrawCustomGeometry
 * to per-path drawing, with one shared last-point object, and cubic curve segments are checked and
 * handed to AddCubicPoints. Color lookups follow one pattern: resolve a base color (preset, system
 * last-color hex, RGB hex or theme slot) into the struct, then apply color transforms and then
 * alpha transforms. Theme colors go through the settings part's color scheme mapping before the
 * theme's color scheme is read, so both the settings part and the theme must be present.
 */
using std;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using ColorSchemeIndexValues = DocumentFormat.OpenXml.Wordprocessing.ColorSchemeIndexValues;

internal partial class Module1
{
	/// <summary>
	/// Checks its inputs in a fixed order and returns the first matching code: 18 for a missing
	/// curve, 19 for a missing last point, 11 for a missing offset, 17 when the mode is neither
	/// Outline nor OutlineAndFill. Only after all checks pass does it read the control points. So a
	/// Fill-only mode returns 17 even for a well-formed curve, and adds no points.
	/// </summary>
	internal unsafe static int AddCubicBezierTo(CubicBezierCurveTo curveTo, vector_XMLPoint* drawPoints, DocumentFormat.OpenXml.Drawing.Offset offset, DocumentFormat.OpenXml.Drawing.Point lastPoint, openxmlapi.DrawMode mode)
	{
		int num;
		if (curveTo == null)
		{
			num = 18;
		}
		else if (lastPoint == null)
		{
			num = 19;
		}
		else if (offset == null)
		{
			num = 11;
		}
		else
		{
			openxmlapi.DrawMode drawMode = mode;
			if (drawMode != openxmlapi.DrawMode.Outline && drawMode != openxmlapi.DrawMode.OutlineAndFill)
			{
				num = 17;
			}
			else
			{
				// A cubic segment needs three Point children. The first is the first Point child,
				// and each later one is the next Point sibling, so non-Point siblings between them
				// are skipped. If any of the three is missing, the result is 19 and nothing is
				// added.
				DocumentFormat.OpenXml.Drawing.Point first = curveTo.GetFirstChild<DocumentFormat.OpenXml.Drawing.Point>();
				if (first == null)
				{
					num = 19;
				}
				else
				{
					DocumentFormat.OpenXml.Drawing.Point second = first.NextSibling<DocumentFormat.OpenXml.Drawing.Point>();
					if (second == null)
					{
						num = 19;
					}
					else
					{
						DocumentFormat.OpenXml.Drawing.Point third = second.NextSibling<DocumentFormat.OpenXml.Drawing.Point>();
						if (third == null)
						{
							num = 19;
						}
						else
						{
							// The three points, the offset and the current last point go to
							// AddCubicPoints, whose return code becomes this method's result.
							num = Module1.AddCubicPoints(first, second, third, drawPoints, offset, lastPoint);
						}
					}
				}
			}
		}
		return num;
	}

	/// <summary>
	/// Returns 14 when there is no geometry, 10 when there is no transform, and 15 when the
	/// geometry has no path list. Otherwise it returns the bitwise OR of the codes from every path
	/// drawn.
	/// </summary>
	internal unsafe static int DrawCustomGeometry(openxmlapi.XMLDrawingInterface* painter, CustomGeometry cGeo, Transform2D trans2D)
	{
		int result;
		int num;
		if (cGeo == null)
		{
			result = 14;
		}
		else if (trans2D == null)
		{
			result = 10;
		}
		else
		{
			PathList pathList = cGeo.PathList;
			if (pathList == null)
			{
				result = 15;
			}
			else
			{
				num = 0;
				// One Point object starting at (-1, -1) is created per geometry, and the same
				// instance is passed to every DrawCustomPath call. Any change a path makes to it
				// is therefore seen by the paths after it.
				DocumentFormat.OpenXml.Drawing.Point lastPoint = new DocumentFormat.OpenXml.Drawing.Point
				{
					X = "-1",
					Y = "-1"
				};
				// Descendants walks every nested Path under the path list in document order, not
				// just the direct children. The enumerator is disposed in the finally block even
				// if drawing a path throws.
				IEnumerator<DocumentFormat.OpenXml.Drawing.Path> enumerator = pathList.Descendants<DocumentFormat.OpenXml.Drawing.Path>().GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DocumentFormat.OpenXml.Drawing.Path current = enumerator.Current;
						// The codes are merged with OR, so the result is 0 only when every path
						// returns 0. An empty path list leaves num at 0. Codes that share bits
						// cannot be told apart afterwards.
						num |= Module1.DrawCustomPath(painter, current, trans2D, lastPoint);
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
				result = num;
			}
		}
		return result;
	}

	/// <summary>
	/// Loads each ShapeGuide that is a direct child of the adjust list into the map, one at a time
	/// through LoadAdjustValue. A null list leaves the map untouched.
	/// </summary>
	internal unsafe static void LoadAdjustValues(AdjustValueList adjList, map_string_double* adjValues)
	{
		if (adjList != null)
		{
			IEnumerator<ShapeGuide> enumerator = adjList.Elements<ShapeGuide>().GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					Module1.LoadAdjustValue(enumerator.Current, adjValues);
				}
			}
			finally
			{
				if (enumerator != null)
				{
					enumerator.Dispose();
				}
			}
		}
	}

	/// <summary>
	/// The match is exact and case-sensitive against three preset names. Any other string,
	/// including one that differs only in case, gives false.
	/// </summary>
	internal static bool IsCompoundPreset(string preset)
	{
		return preset == "frame" || preset == "donut" || preset == "noSmoking";
	}

	/// <summary>
	/// Scales the byte at the start of the color struct, which these helpers treat as red, by Val
	/// divided by 100000. Example: Val 50000 gives 0.5, so red 200 becomes 100. The result is
	/// clamped to 0..255 before it is stored.
	/// </summary>
	internal unsafe static void ApplyRedModulation(openxmlapi.XMLRGBAColor* rgbColors, RedModulation redMod)
	{
		float num2 = (float)redMod.Val / 100000f;
		// The product is truncated toward zero by the int cast. Example: red 201 times 0.5 is
		// 100.5, which stores 100.
		int num = (int)(*(byte*)rgbColors * (double)num2);
		if (num < 0)
		{
			num = 0;
		}
		else if (num > 255)
		{
			num = 255;
		}
		*(sbyte*)rgbColors = (sbyte)num;
	}

	/// <summary>
	/// Adds Val/100000 of the full 255 range to red. Example: Val 20000 adds 51, so red 100 becomes
	/// 151. Val -50000 gives -127.5 + 100 = -27.5, which truncates to -27 and is clamped to 0.
	/// </summary>
	internal unsafe static void ApplyRedOffset(openxmlapi.XMLRGBAColor* rgbColors, RedOffset redOffset)
	{
		float num2 = (float)redOffset.Val / 100000f;
		int num = (int)(num2 * 255.0 + (ulong)(*(byte*)rgbColors));
		if (num < 0)
		{
			num = 0;
		}
		else if (num > 255)
		{
			num = 255;
		}
		*(sbyte*)rgbColors = (sbyte)num;
	}

	/// <summary>
	/// Mirrors red within 0..255. For example, 55 becomes 200 and 0 becomes 255, so no clamping is
	/// needed.
	/// </summary>
	internal unsafe static void ApplyRedInverse(openxmlapi.XMLRGBAColor* rgbColors)
	{
		*(sbyte*)rgbColors = (sbyte)(255 - *(byte*)rgbColors);
	}

	/// <summary>
	/// Returns false for a null element or an unrecognized preset value, and leaves transforms
	/// unapplied in that case. On success, color and alpha transforms are applied together through
	/// ApplyColorAndAlphaTransforms.
	/// </summary>
	internal unsafe static bool GetPresetColor(openxmlapi.XMLRGBAColor* rgbColors, PresetColor presetColor)
	{
		bool result;
		if (presetColor == null)
		{
			result = false;
		}
		else
		{
			EnumValue<PresetColorValues> val = presetColor.Val;
			PresetColorValues value = val.Value;
			if (Module1.GetPresetColorValue(rgbColors, value))
			{
				Module1.ApplyColorAndAlphaTransforms(presetColor, rgbColors);
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// The RGB value comes from the element's LastColor hex string, not from the system color value
	/// itself. When LastColor is absent or GetHexColor rejects it, the method returns false.
	/// </summary>
	internal unsafe static bool GetSystemColor(openxmlapi.XMLRGBAColor* rgbColors, SystemColor sColor)
	{
		bool result;
		if (sColor == null)
		{
			result = false;
		}
		else
		{
			StringValue lastColor = sColor.LastColor;
			string value = lastColor?.Value;
			if (value == null)
			{
				result = false;
			}
			else if (Module1.GetHexColor(rgbColors, value))
			{
				// Color transforms run before alpha transforms. This is the same order used for
				// scheme and RGB hex colors.
				Module1.ApplyColorTransforms(sColor, rgbColors);
				Module1.ApplyAlphaTransforms(sColor, rgbColors);
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// True only when all twelve color slots of the scheme are present. A single missing slot, for
	/// example Accent6, makes the whole scheme count as incomplete.
	/// </summary>
	internal static bool IsColorSchemeComplete(ColorScheme cScheme)
	{
		Dark1Color dark1Color = cScheme.Dark1Color;
		Dark2Color dark2Color = cScheme.Dark2Color;
		Light1Color light1Color = cScheme.Light1Color;
		Light2Color light2Color = cScheme.Light2Color;
		Accent1Color accent1Color = cScheme.Accent1Color;
		Accent2Color accent2Color = cScheme.Accent2Color;
		Accent3Color accent3Color = cScheme.Accent3Color;
		Accent4Color accent4Color = cScheme.Accent4Color;
		Accent5Color accent5Color = cScheme.Accent5Color;
		Accent6Color accent6Color = cScheme.Accent6Color;
		DocumentFormat.OpenXml.Drawing.Hyperlink hyperlink = cScheme.Hyperlink;
		FollowedHyperlinkColor followedHyperlinkColor = cScheme.FollowedHyperlinkColor;
		return dark1Color != null && dark2Color != null && light1Color != null && light2Color != null && accent1Color != null && accent2Color != null && accent3Color != null && accent4Color != null && accent5Color != null && accent6Color != null && hyperlink != null && followedHyperlinkColor != null;
	}

	/// <summary>
	/// Reaches the settings part through the main document part and its Document element. Returns
	/// false, and leaves the ref argument unchanged, when either is missing. Once both exist, the
	/// ref is assigned even if no settings part exists, and false is then returned.
	/// </summary>
	internal static bool GetDocumentSettingsPart(ref DocumentSettingsPart docSettingsPart)
	{
		MainDocumentPart mainDocumentPart = openxmlapi.XMLWordRef.GetMainDocumentPart();
		bool result;
		if (mainDocumentPart == null)
		{
			result = false;
		}
		else if (mainDocumentPart.Document == null)
		{
			result = false;
		}
		else
		{
			DocumentSettingsPart documentSettingsPart = mainDocumentPart.DocumentSettingsPart;
			docSettingsPart = documentSettingsPart;
			result = (documentSettingsPart != null);
		}
		return result;
	}

	/// <summary>
	/// Maps a Word theme color to a color scheme index. It returns false unless the settings part,
	/// its Settings element and a ColorSchemeMapping child all exist. This holds even for the four
	/// cases that skip the mapping.
	/// </summary>
	internal static bool GetMappedColorSchemeIndex(ThemeColorValues themeValue, ref ColorSchemeIndexValues cSColorValue)
	{
		DocumentSettingsPart documentSettingsPart = null;
		bool result;
		if (!Module1.GetDocumentSettingsPart(ref documentSettingsPart))
		{
			result = false;
		}
		else
		{
			Settings settings = documentSettingsPart.Settings;
			if (settings == null)
			{
				result = false;
			}
			else
			{
				ColorSchemeMapping firstChild = settings.GetFirstChild<ColorSchemeMapping>();
				if (firstChild == null)
				{
					result = false;
				}
				else
				{
					switch (themeValue)
					{
					// Dark1, Light1, Dark2 and Light2 map straight to the same-named index without
					// reading the mapping. The other values take the index stored in the mapping's
					// matching attribute.
					case ThemeColorValues.Dark1:
						cSColorValue = ColorSchemeIndexValues.Dark1;
						break;
					case ThemeColorValues.Light1:
						cSColorValue = ColorSchemeIndexValues.Light1;
						break;
					case ThemeColorValues.Dark2:
						cSColorValue = ColorSchemeIndexValues.Dark2;
						break;
					case ThemeColorValues.Light2:
						cSColorValue = ColorSchemeIndexValues.Light2;
						break;
					case ThemeColorValues.Accent1:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent1;
						break;
					case ThemeColorValues.Accent2:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent2;
						break;
					case ThemeColorValues.Accent3:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent3;
						break;
					case ThemeColorValues.Accent4:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent4;
						break;
					case ThemeColorValues.Accent5:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent5;
						break;
					case ThemeColorValues.Accent6:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent6;
						break;
					case ThemeColorValues.Hyperlink:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Hyperlink;
						break;
					case ThemeColorValues.FollowedHyperlink:
						cSColorValue = (ColorSchemeIndexValues)firstChild.FollowedHyperlink;
						break;
					// None writes nothing to the ref argument, yet the method still returns true.
					// The caller's value stays as it was passed in.
					case ThemeColorValues.None:
						break;
					case ThemeColorValues.Background1:
						cSColorValue = firstChild.Background1.Value;
						break;
					case ThemeColorValues.Text1:
						cSColorValue = firstChild.Text1.Value;
						break;
					case ThemeColorValues.Background2:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Background2;
						break;
					case ThemeColorValues.Text2:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Text2;
						break;
					}
					result = true;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Does the same as the ThemeColorValues overload, but for DrawingML scheme color values. The
	/// preconditions are the same, and so is the direct handling of Dark1, Light1, Dark2 and
	/// Light2.
	/// </summary>
	internal static bool GetMappedColorSchemeIndex(SchemeColorValues sColorValue, ref ColorSchemeIndexValues cSColorValue)
	{
		DocumentSettingsPart documentSettingsPart = null;
		bool result;
		if (!Module1.GetDocumentSettingsPart(ref documentSettingsPart))
		{
			result = false;
		}
		else
		{
			Settings settings = documentSettingsPart.Settings;
			if (settings == null)
			{
				result = false;
			}
			else
			{
				ColorSchemeMapping firstChild = settings.GetFirstChild<ColorSchemeMapping>();
				if (firstChild == null)
				{
					result = false;
				}
				else
				{
					switch (sColorValue)
					{
					case SchemeColorValues.Background1:
						cSColorValue = firstChild.Background1.Value;
						break;
					case SchemeColorValues.Text1:
						cSColorValue = firstChild.Text1.Value;
						break;
					case SchemeColorValues.Background2:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Background2;
						break;
					case SchemeColorValues.Text2:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Text2;
						break;
					case SchemeColorValues.Accent1:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent1;
						break;
					case SchemeColorValues.Accent2:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent2;
						break;
					case SchemeColorValues.Accent3:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent3;
						break;
					case SchemeColorValues.Accent4:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent4;
						break;
					case SchemeColorValues.Accent5:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent5;
						break;
					case SchemeColorValues.Accent6:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Accent6;
						break;
					case SchemeColorValues.Hyperlink:
						cSColorValue = (ColorSchemeIndexValues)firstChild.Hyperlink;
						break;
					case SchemeColorValues.FollowedHyperlink:
						cSColorValue = (ColorSchemeIndexValues)firstChild.FollowedHyperlink;
						break;
					// PhColor leaves the ref argument unchanged and still reports success.
					case SchemeColorValues.PhColor:
						break;
					case SchemeColorValues.Dark1:
						cSColorValue = ColorSchemeIndexValues.Dark1;
						break;
					case SchemeColorValues.Light1:
						cSColorValue = ColorSchemeIndexValues.Light1;
						break;
					case SchemeColorValues.Dark2:
						cSColorValue = ColorSchemeIndexValues.Dark2;
						break;
					case SchemeColorValues.Light2:
						cSColorValue = ColorSchemeIndexValues.Light2;
						break;
					}
					result = true;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Resolves a theme color into the struct in two steps. First the value is mapped through the
	/// settings color mapping, then the resulting slot is read from the theme's color scheme.
	/// Returns false if the theme or its elements are missing, if the mapping fails, or if the
	/// scheme lacks any of its twelve slots.
	/// </summary>
	internal unsafe static bool GetThemeColor(openxmlapi.XMLRGBAColor* theColor, ThemeColorValues themeColorValue)
	{
		Theme theme = openxmlapi.XMLWordRef.GetTheme();
		bool result;
		if (theme == null)
		{
			result = false;
		}
		else
		{
			ThemeElements themeElements = theme.ThemeElements;
			if (themeElements == null)
			{
				result = false;
			}
			else
			{
				ColorScheme colorScheme = themeElements.ColorScheme;
				Dark1Color dark1Color = colorScheme.Dark1Color;
				Dark2Color dark2Color = colorScheme.Dark2Color;
				Light1Color light1Color = colorScheme.Light1Color;
				Light2Color light2Color = colorScheme.Light2Color;
				Accent1Color accent1Color = colorScheme.Accent1Color;
				Accent2Color accent2Color = colorScheme.Accent2Color;
				Accent3Color accent3Color = colorScheme.Accent3Color;
				Accent4Color accent4Color = colorScheme.Accent4Color;
				Accent5Color accent5Color = colorScheme.Accent5Color;
				Accent6Color accent6Color = colorScheme.Accent6Color;
				DocumentFormat.OpenXml.Drawing.Hyperlink hyperlink = colorScheme.Hyperlink;
				FollowedHyperlinkColor followedHyperlinkColor = colorScheme.FollowedHyperlinkColor;
				// None returns true without writing to the color struct, so the caller keeps
				// whatever color it already held.
				if (themeColorValue == ThemeColorValues.None)
				{
					result = true;
				}
				else
				{
					ColorSchemeIndexValues value = default(ColorSchemeIndexValues);
					if (!Module1.GetMappedColorSchemeIndex(themeColorValue, ref value))
					{
						result = false;
					}
					else if (!Module1.IsColorSchemeComplete(colorScheme))
					{
						result = false;
					}
					else
					{
						// Dark and light slots, and both hyperlink slots, each have their own
						// calculate helper. The six accents share GetColorByColorStructure. A
						// helper that fails falls through to the false result.
						switch (value)
						{
						case ColorSchemeIndexValues.Dark1:
							if (dark1Color != null)
							{
								if (Module1.calculateDark1Color(theColor, dark1Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Light1:
							if (light1Color != null)
							{
								if (Module1.calculateLight1Color(theColor, light1Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Dark2:
							if (dark2Color != null)
							{
								if (Module1.calculateDark2Color(theColor, dark2Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Light2:
							if (light2Color != null)
							{
								if (Module1.calculateLight2Color(theColor, light2Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent1:
							if (accent1Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent1Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent2:
							if (accent2Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent2Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent3:
							if (accent3Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent3Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent4:
							if (accent4Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent4Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent5:
							if (accent5Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent5Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent6:
							if (accent6Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent6Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Hyperlink:
							if (hyperlink != null)
							{
								if (Module1.calculateHyperlink(theColor, hyperlink))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.FollowedHyperlink:
							if (followedHyperlinkColor != null)
							{
								if (Module1.calculateFollowedHyperlinkColor(theColor, followedHyperlinkColor))
								{
									return true;
								}
							}
							break;
						}
					}
					result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Works like the ThemeColorValues overload, keyed by a scheme color value. The mapping goes
	/// through the SchemeColorValues overload of GetMappedColorSchemeIndex.
	/// </summary>
	internal unsafe static bool GetThemeColor(openxmlapi.XMLRGBAColor* theColor, SchemeColorValues schemeColorValue)
	{
		Theme theme = openxmlapi.XMLWordRef.GetTheme();
		bool result;
		if (theme == null)
		{
			result = false;
		}
		else
		{
			ThemeElements themeElements = theme.ThemeElements;
			if (themeElements == null)
			{
				result = false;
			}
			else
			{
				ColorScheme colorScheme = themeElements.ColorScheme;
				Dark1Color dark1Color = colorScheme.Dark1Color;
				Dark2Color dark2Color = colorScheme.Dark2Color;
				Light1Color light1Color = colorScheme.Light1Color;
				Light2Color light2Color = colorScheme.Light2Color;
				Accent1Color accent1Color = colorScheme.Accent1Color;
				Accent2Color accent2Color = colorScheme.Accent2Color;
				Accent3Color accent3Color = colorScheme.Accent3Color;
				Accent4Color accent4Color = colorScheme.Accent4Color;
				Accent5Color accent5Color = colorScheme.Accent5Color;
				Accent6Color accent6Color = colorScheme.Accent6Color;
				DocumentFormat.OpenXml.Drawing.Hyperlink hyperlink = colorScheme.Hyperlink;
				FollowedHyperlinkColor followedHyperlinkColor = colorScheme.FollowedHyperlinkColor;
				// PhColor returns true without writing to the color struct.
				if (schemeColorValue == SchemeColorValues.PhColor)
				{
					result = true;
				}
				else
				{
					ColorSchemeIndexValues value = default(ColorSchemeIndexValues);
					if (!Module1.GetMappedColorSchemeIndex(schemeColorValue, ref value))
					{
						result = false;
					}
					else if (!Module1.IsColorSchemeComplete(colorScheme))
					{
						result = false;
					}
					else
					{
						switch (value)
						{
						case ColorSchemeIndexValues.Dark1:
							if (dark1Color != null)
							{
								if (Module1.calculateDark1Color(theColor, dark1Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Light1:
							if (light1Color != null)
							{
								if (Module1.calculateLight1Color(theColor, light1Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Dark2:
							if (dark2Color != null)
							{
								if (Module1.calculateDark2Color(theColor, dark2Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Light2:
							if (light2Color != null)
							{
								if (Module1.calculateLight2Color(theColor, light2Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent1:
							if (accent1Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent1Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent2:
							if (accent2Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent2Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent3:
							if (accent3Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent3Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent4:
							if (accent4Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent4Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent5:
							if (accent5Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent5Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Accent6:
							if (accent6Color != null)
							{
								if (Module1.GetColorByColorStructure(theColor, accent6Color))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.Hyperlink:
							if (hyperlink != null)
							{
								if (Module1.calculateHyperlink(theColor, hyperlink))
								{
									return true;
								}
							}
							break;
						case ColorSchemeIndexValues.FollowedHyperlink:
							if (followedHyperlinkColor != null)
							{
								if (Module1.calculateFollowedHyperlinkColor(theColor, followedHyperlinkColor))
								{
									return true;
								}
							}
							break;
						}
					}
					result = false;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Resolves the scheme slot through GetThemeColor, then applies the element's color transforms
	/// and then its alpha transforms. For PhColor, GetThemeColor succeeds without writing, so the
	/// transforms act on the color already in the struct.
	/// </summary>
	internal unsafe static bool GetSchemeColor(openxmlapi.XMLRGBAColor* rgbColors, SchemeColor sColor)
	{
		bool result;
		if (sColor == null)
		{
			result = false;
		}
		else
		{
			SchemeColorValues schemeColorValues = (SchemeColorValues)sColor.Val;
			if (Module1.GetThemeColor(rgbColors, schemeColorValues))
			{
				Module1.ApplyColorTransforms(sColor, rgbColors);
				Module1.ApplyAlphaTransforms(sColor, rgbColors);
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Parses the element's hex value into the struct with GetHexColor, then applies color
	/// transforms and then alpha transforms. Returns false for a null element, a missing value or a
	/// value the parser rejects.
	/// </summary>
	internal unsafe static bool GetRgbHexColor(openxmlapi.XMLRGBAColor* rgbColors, RgbColorModelHex rgbHex)
	{
		bool result;
		if (rgbHex == null)
		{
			result = false;
		}
		else
		{
			HexBinaryValue val = rgbHex.Val;
			string value = val.Value;
			if (value == null)
			{
				result = false;
			}
			else if (Module1.GetHexColor(rgbColors, value))
			{
				Module1.ApplyColorTransforms(rgbHex, rgbColors);
				Module1.ApplyAlphaTransforms(rgbHex, rgbColors);
				result = true;
			}
			else
			{
				result = false;
			}
		}
		return result;
	}

	/// <summary>
	/// Looks up the relationship id on the main document part. The cast with "as" yields null when
	/// the part found is not an ImagePart, and the method then returns false. The ref argument is
	/// overwritten in every case.
	/// </summary>
	internal static bool GetWordImagePart(string blipEmbed, ref ImagePart imagePart)
	{
		imagePart = openxmlapi.XMLWordRef.GetMainDocumentPart().GetPartById(blipEmbed) as ImagePart;
		return imagePart != null;
	}
}
