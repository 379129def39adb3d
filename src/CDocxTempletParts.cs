/*
 * Writes a new Word package that serves as a template. Its body holds a line before, the
 * {{Content}} placeholder and a line after, on an A4 portrait page, and the package also gets
 * extended, custom and core properties. CreatePackage creates the file and CreateParts adds each
 * part in turn. Disposing the package at the end of the using block saves it.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BridaBex
{
    public partial class CDocxTemplet
    {
        // Creates a WordprocessingDocument.
        public void CreatePackage(string filePath)
        {
            using (WordprocessingDocument package = WordprocessingDocument.Create(filePath, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                CreateParts(package);
            }
        }

        // Adds child parts and generates content of the specified part.
        private void CreateParts(WordprocessingDocument document)
        {
            // The extended and custom properties parts get fixed relationship ids, rId3 and rId4.
            // The main document part added between them takes the id that AddMainDocumentPart
            // assigns.
            ExtendedFilePropertiesPart extendedFilePropertiesPart1 = document.AddNewPart<ExtendedFilePropertiesPart>("rId3");
            GenerateExtendedFilePropertiesPart1Content(extendedFilePropertiesPart1);

            MainDocumentPart mainDocumentPart1 = document.AddMainDocumentPart();
            GenerateMainDocumentPart1Content(mainDocumentPart1);

            CustomFilePropertiesPart customFilePropertiesPart1 = document.AddNewPart<CustomFilePropertiesPart>("rId4");
            GenerateCustomFilePropertiesPart1Content(customFilePropertiesPart1);

            SetPackageProperties(document);
        }

        // Generates content of mainDocumentPart1: the {{Content}} placeholder, in a single Text
        // node, between a line before and a line after it.
        private void GenerateMainDocumentPart1Content(MainDocumentPart mainDocumentPart1)
        {
            // Page sizes and margins are in twentieths of a point. 11906 by 16838 is A4, the 1440
            // top and bottom margins are one inch each, and the 1800 side margins are 1.25 inches
            // each.
            Body body1 = new Body(
                new Paragraph(new Run(new Text("正文开始"))),
                new Paragraph(new Run(new Text("{{Content}}"))),
                new Paragraph(new Run(new Text("正文结束"))),
                new SectionProperties(
                    new PageSize() { Width = 11906U, Height = 16838U },
                    new PageMargin() { Top = 1440, Right = 1800U, Bottom = 1440, Left = 1800U, Header = 851U, Footer = 992U, Gutter = 0U }));
            mainDocumentPart1.Document = new Document(body1);
        }
    }
}
