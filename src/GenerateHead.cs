/*
 * Builds a cover page as a Word package from values set beforehand: an optional bold, centred
 * title, then the grade, school, teacher and date lines, on A4 portrait or, for type 2, A3
 * landscape. The setters only store strings in fields, so they must all be called before
 * CreatePackage, which reads the fields while it builds. CreateParts adds the main part and its
 * styles part, then calls the virtual GenerateMainDocumentPart1Content. A derived cover overrides
 * that method and reuses AppendHeadParagraphs, GenerateParagraph and GenerateSectionProperties.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BridaBex
{
    /// <summary>
    /// 封面：标题，年级、学校、教师、日期各一行
    /// </summary>
    public partial class GenerateHead
    {
        /// <summary>
        /// Every field starts empty, so an unset grade, school, teacher or date still prints its
        /// label with nothing after it; only the title line is dropped when empty.
        /// </summary>
        protected string strTitle = "";
        protected string strGrade = "";
        protected string strSchool = "";
        protected string strTeacher = "";
        protected string strDate = "";
        /// <summary>
        /// The default of 1 gives A4 portrait; GenerateSectionProperties changes the page only for
        /// 2.
        /// </summary>
        protected int nDocxType = 1;

        public void SetTitleData(string strData)
        {
            strTitle = strData;
        }
        public void SetGradeData(string strData)
        {
            strGrade = strData;
        }
        public void SetSchoolData(string strData)
        {
            strSchool = strData;
        }
        public void SetTeacherData(string strData)
        {
            strTeacher = strData;
        }
        public void SetDateData(string strData)
        {
            strDate = strData;
        }
        public void SetDocxType(int nType)
        {
            nDocxType = nType;
        }

        // Creates a WordprocessingDocument.
        public void CreatePackage(string filePath)
        {
            using (WordprocessingDocument package = WordprocessingDocument.Create(filePath, WordprocessingDocumentType.Document))
            {
                CreateParts(package);
            }
        }

        // Adds child parts and generates content of the specified part.
        private void CreateParts(WordprocessingDocument document)
        {
            // The main part must exist first, because the styles part is added as its child and
            // the body generated later attaches any pictures to it.
            MainDocumentPart mainDocumentPart1 = document.AddMainDocumentPart();

            // The styles part takes rId1 before the body adds any picture part with a generated id.
            StylesWithEffectsPart stylesWithEffectsPart1 = mainDocumentPart1.AddNewPart<StylesWithEffectsPart>("rId1");
            GenerateStylesWithEffectsPart1Content(stylesWithEffectsPart1);

            GenerateMainDocumentPart1Content(mainDocumentPart1);
        }

        // Generates content of mainDocumentPart1.
        protected virtual void GenerateMainDocumentPart1Content(MainDocumentPart mainDocumentPart1)
        {
            Body body1 = new Body();
            AppendHeadParagraphs(body1);
            body1.Append(GenerateSectionProperties());
            mainDocumentPart1.Document = new Document(body1);
        }

        // Appends the title (when set) and the grade, school, teacher and date lines.
        protected void AppendHeadParagraphs(Body body1)
        {
            // The title must not be null, since its Length is read here. The other fields may be
            // null, because a label concatenated with null is just the label.
            if (strTitle.Length > 0)
            {
                // In half-points, 44 is 22 pt for the title and 24 is 12 pt for each following
                // line.
                body1.Append(GenerateParagraph(strTitle, JustificationValues.Center, "44", true));
            }
            body1.Append(GenerateParagraph("年级：" + strGrade, JustificationValues.Left, "24", false));
            body1.Append(GenerateParagraph("学校：" + strSchool, JustificationValues.Left, "24", false));
            body1.Append(GenerateParagraph("教师：" + strTeacher, JustificationValues.Left, "24", false));
            body1.Append(GenerateParagraph("日期：" + strDate, JustificationValues.Left, "24", false));
        }

        // Generates one paragraph of a single run; the font size is in half-points.
        protected Paragraph GenerateParagraph(string strText, JustificationValues justification, string strFontSize, bool bBold)
        {
            ParagraphProperties paragraphProperties1 = new ParagraphProperties(new Justification() { Val = justification });
            RunProperties runProperties1 = new RunProperties();
            if (bBold)
            {
                runProperties1.Append(new Bold());
            }
            runProperties1.Append(new FontSize() { Val = strFontSize });
            // Preserve keeps the text's leading and trailing spaces, which Word may otherwise
            // drop.
            Run run1 = new Run(runProperties1, new Text(strText) { Space = SpaceProcessingModeValues.Preserve });
            return new Paragraph(paragraphProperties1, run1);
        }

        // Type 2 is printed two pages to a sheet on A3 landscape; any other type is A4 portrait.
        protected SectionProperties GenerateSectionProperties()
        {
            // Both sizes share the 16838 height, so the A3 width of 23811 is about two A4 widths
            // of 11906 side by side.
            PageSize pageSize1 = nDocxType == 2
                ? new PageSize() { Width = 23811U, Height = 16838U, Orient = PageOrientationValues.Landscape }
                : new PageSize() { Width = 11906U, Height = 16838U };
            PageMargin pageMargin1 = new PageMargin() { Top = 1440, Right = 1800U, Bottom = 1440, Left = 1800U, Header = 851U, Footer = 992U, Gutter = 0U };
            return new SectionProperties(pageSize1, pageMargin1);
        }
    }
}
