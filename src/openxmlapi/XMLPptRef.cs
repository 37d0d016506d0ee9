/*
 * Holds an open presentation read-only and records it in a static field as the current one, which
 * the static accessors, and through them Module1, read. Opening a new XMLPptRef replaces the
 * current one. SelectSlide then picks which slide GetCurrentSlideId reports. Dispose closes the
 * package, and it clears the static field only if this instance is still the current one.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace openxmlapi
{
    /// <summary>An open .pptx and its selected slide; the last one opened is the current one that Module1's PowerPoint functions read.</summary>
    internal sealed class XMLPptRef : IDisposable
    {
        /// <summary>
        /// This is shared by every instance. Only the most recently constructed XMLPptRef is
        /// visible to the static accessors.
        /// </summary>
        private static XMLPptRef current;
        private PresentationDocument document;
        private P.SlideId slideId;

        public XMLPptRef(string path)
        {
            // The second argument opens the package read-only.
            document = PresentationDocument.Open(path, false);
            current = this;
        }

        /// <summary>Selects slide <paramref name="index"/> (0-based); false when there is none.</summary>
        public bool SelectSlide(int index)
        {
            P.SlideIdList slideIds = document.PresentationPart?.Presentation?.SlideIdList;
            // ElementAtOrDefault yields null past the last slide, and a negative index is turned
            // into null here, so both cases return false and clear any earlier selection.
            slideId = (slideIds == null || index < 0) ? null : slideIds.Elements<P.SlideId>().ElementAtOrDefault(index);
            return slideId != null;
        }

        public static PresentationPart GetPresentationPart()
        {
            return current?.document?.PresentationPart;
        }

        public static P.SlideId GetCurrentSlideId()
        {
            return current?.slideId;
        }

        public static A.Theme GetTheme()
        {
            SlideMasterPart master = null;
            // The master is read only when GetSlideMasterPart returns true. Otherwise, or when the
            // master has no theme part, the result is null.
            return Module1.GetSlideMasterPart(ref master) ? master.ThemePart?.Theme : null;
        }

        public void Dispose()
        {
            document?.Dispose();
            document = null;
            // This guard means that disposing an older instance does not clear a newer one that
            // has since become current.
            if (current == this)
            {
                current = null;
            }
        }
    }
}
