/*
 * Opens a Word package read-only and stores it in a static field, so the static getters reach its
 * main part and theme without a reference. Opening another instance replaces the current one.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;

namespace openxmlapi
{
    /// <summary>An open .docx; the last one opened is the current one that Module1's Word functions read.</summary>
    internal sealed class XMLWordRef : IDisposable
    {
        private static XMLWordRef current;
        private WordprocessingDocument document;

        public XMLWordRef(string path)
        {
            document = WordprocessingDocument.Open(path, false);
            current = this;
        }

        public static MainDocumentPart GetMainDocumentPart()
        {
            return current?.document?.MainDocumentPart;
        }

        public static A.Theme GetTheme()
        {
            return GetMainDocumentPart()?.ThemePart?.Theme;
        }

        public void Dispose()
        {
            document?.Dispose();
            document = null;
            // Disposing an older instance leaves a newer current document in place.
            if (current == this)
            {
                current = null;
            }
        }
    }
}
