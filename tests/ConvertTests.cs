/*
 * Runs the document conversions on small generated files. The tests fill the template's
 * placeholder with a content document, parse a document into HTML with extracted images, and
 * convert EQ fields before the HTML step. They also put MathML in place of image markers and
 * translate EQ field codes into LaTeX. Each test works in a fresh directory from Files.NewDir and
 * checks the written files or the log.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace BridaBex.Tests
{
    public class ConvertTests
    {
        [Fact]
        public void TemplatePutsContentAtThePlaceholder()
        {
            string strDir = Files.NewDir();
            byte[] png = Files.Png(4, 3, System.Drawing.Color.Red);
            // The content has two text paragraphs and a third whose picture refers to the PNG
            // under the id rIdPng.
            Files.Docx(strDir + "content.docx", Files.Paragraphs("甲", "乙") + "<w:p>" + Files.Picture("rIdPng") + "</w:p>", ("rIdPng", "image/png", png));

            new GenerateDocx().Execute(strDir + "content.docx", strDir + "out.docx");

            using (WordprocessingDocument doc = WordprocessingDocument.Open(strDir + "out.docx", false))
            {
                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ToList();
                // After 甲, the content paragraphs must follow in order, then one empty paragraph
                // and then one holding a page break.
                int nContent = paras.FindIndex(p => p.InnerText == "甲");
                Assert.Equal("乙", paras[nContent + 1].InnerText);
                string strEmbed = paras[nContent + 2].Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Single().Embed;
                // The embed id is resolved inside the output package, so this shows the image part
                // itself was copied, not only the reference to it.
                Assert.Equal(png, Files.Bytes(doc.MainDocumentPart.GetPartById(strEmbed)));
                Assert.Equal("", paras[nContent + 3].InnerText);
                Assert.Equal(BreakValues.Page, paras[nContent + 4].Descendants<Break>().Single().Type.Value);
                Assert.DoesNotContain("{{Content}}", doc.MainDocumentPart.Document.Body.InnerText);
                Assert.Equal("Normal.dotm", doc.ExtendedFilePropertiesPart.Properties.Template.Text);
            }
        }

        [Fact]
        public void ParseWritesStyledTextTableAndPicture()
        {
            string strDir = Files.NewDir();
            byte[] png = Files.Png(4, 3, System.Drawing.Color.Red);
            // 24 half-points is 12 pt. 914400 by 457200 EMU is one inch by half an inch, which is
            // 96 by 48 pixels at 96 pixels per inch.
            string strBody = "<w:p><w:pPr><w:jc w:val='center'/></w:pPr><w:r><w:rPr><w:b/><w:color w:val='FF0000'/><w:sz w:val='24'/></w:rPr><w:t>Red</w:t></w:r>"
                + Files.Picture("rIdPng", 914400, 457200) + Files.OleEquation("Equation.DSMT4", "rIdWmf") + "</w:p>"
                + "<w:tbl><w:tr><w:tc><w:tcPr><w:tcW w:w='1500' w:type='dxa'/></w:tcPr><w:p><w:pPr><w:jc w:val='left'/></w:pPr><w:r><w:t>Cell</w:t></w:r></w:p><w:p><w:r><w:t>Two</w:t></w:r></w:p></w:tc></w:tr></w:tbl>";
            // ConvertEquation.Convert returns false, so the equation object cannot be converted;
            // the parse still returns 0 and only logs the failure.
            Files.Docx(strDir + "in.docx", strBody, ("rIdPng", "image/png", png), ("rIdWmf", "image/x-wmf", new byte[] { 0xD7, 0xCD, 0xC6, 0x9A, 0, 0 }));

            Assert.Equal(0, new CWordImpl(Files.Log(strDir)).ParseDocxFile(strDir + "in.docx", strDir.TrimEnd('/')));

            string strHtml = File.ReadAllText(strDir + "docx/temp/doc.html");
            Assert.Contains("<div style='line-height:150%;text-align:center;'>", strHtml);
            Assert.Contains("<span style='color:#FF0000;font-weight:bold;font-size:12pt;'>Red</span>", strHtml);
            Assert.Contains("image_1001.png' style='display: inline-block; vertical-align: middle;' width='96' height='48'/>", strHtml);
            Assert.Equal(png, File.ReadAllBytes(strDir + "docx/temp/image_1001.png"));
            // 1500 twentieths of a point is 1500/1440 of an inch, about 100 pixels. The cell's two
            // paragraphs run together as CellTwo.
            Assert.Contains("<tr><td style='text-align:left;width:100px;'>CellTwo</td></tr></table>", strHtml);
            Assert.Contains("转换公式对象失败", Files.ReadLog(strDir));
        }

        [Fact]
        public void HtmlConvertsEqFieldsThenStopsAtTheLicence()
        {
            string strDir = Files.NewDir();
            Files.Docx(strDir + "in.docx", Files.EqField);

            // The EQ fields are converted into temp.docx first. The -2 comes from the later HTML
            // step, where DocumentModel.Load throws a LicenseException.
            Assert.Equal(-2, new CWordImpl(Files.Log(strDir)).SaveAsHtml(strDir + "in.docx", strDir.TrimEnd('/')));

            using (WordprocessingDocument doc = WordprocessingDocument.Open(strDir + "docx/temp/temp.docx", false))
            {
                var runs = doc.MainDocumentPart.Document.Body.Descendants<Run>().Select(r => r.InnerText).ToList();
                // The field's runs collapse into a single run of LaTeX text, no field characters
                // remain, and the plain run keeps its text.
                Assert.Equal(new[] { "a", "$\\frac{1}{2}$" }, runs);
                Assert.Empty(doc.MainDocumentPart.Document.Body.Descendants<FieldChar>());
            }
            string strLog = Files.ReadLog(strDir);
            Assert.Contains("生成HTML文件(", strLog);
            Assert.Contains(")失败：", strLog);
        }

        [Fact]
        public void ReplaceMathMLPutsMathTypeMathMLAtItsMarker()
        {
            string strDir = Files.NewDir();
            File.WriteAllText(strDir + "doc.html", "<p>x = {image_1001}</p>");
            File.WriteAllText(strDir + "image_1001.txt", "<m:math xmlns:m='http://www.w3.org/1998/Math/MathML'><!-- MathType@Translator@5@5@MathML2 (m namespace).tdl@MathML 2.0 (m namespace)@ --><m:semantics><m:mfrac><m:mn>1</m:mn><m:mn>2</m:mn></m:mfrac><m:annotation encoding='MathType-MTEF'>MathType@MTEF@5@5@+=feaaguart1</m:annotation></m:semantics><!-- MathType@End@5@5@ --></m:math>");

            // SaveAsHtml hands it a Windows path; MONO_IOMAP reads the backslash as '/'.
            new CWordImpl(Files.Log(strDir)).ReplaceMathML(strDir.TrimEnd('/') + "\\doc.html");

            // The m: prefixes are removed, the translator comments and the MTEF annotation are
            // dropped, and the xmlns:m declaration stays on the math element.
            Assert.Equal("<p>x = <math xmlns:m='http://www.w3.org/1998/Math/MathML'><semantics><mfrac><mn>1</mn><mn>2</mn></mfrac></semantics></math></p>", File.ReadAllText(strDir + "doc.html"));
        }

        [Fact]
        public void EqFieldsBecomeLatex()
        {
            Assert.Equal("$\\frac{1}{2}$", EqToLatex.ParseToLatex(" eq \\f(1,2)"));
            Assert.Equal("$\\sqrt{x}$", EqToLatex.ParseToLatex("eq \\r(x)"));
            Assert.Equal("$\\sqrt[3]{x}$", EqToLatex.ParseToLatex("eq \\r(3,x)"));
            // Inside \b, the \lc and \rc switches give the left and right delimiters, written
            // after \left and \right.
            Assert.Equal("$\\left (x\\right )$", EqToLatex.ParseToLatex("eq \\b\\lc\\(\\rc\\)(x)"));
            Assert.Equal("$\\left \\{x\\right \\}$", EqToLatex.ParseToLatex("eq \\b\\lc\\{\\rc\\}(x)"));
            Assert.Equal("$\\begin{array}{}a\\\\b\\end{array}$", EqToLatex.ParseToLatex("eq \\a\\al(a,b)"));
            Assert.Equal("$^{x}_{y}$", EqToLatex.ParseToLatex("eq \\o(x,y)"));
            // With two arguments, \o puts the first above and the second below, except that an
            // arrow as the second argument goes above the first.
            Assert.Equal("$_{AB}^{→}$", EqToLatex.ParseToLatex("eq \\o(AB,→)"));
            // Each eq in one field code gives its own $...$ block, and a space after \lc becomes
            // the empty delimiter "\left .".
            Assert.Equal("$\\left |x\\right |$$\\left .y\\right \\}$", EqToLatex.ParseToLatex(" eq \\b\\lc\\|\\rc\\|(x) eq \\b\\lc\\ \\rc\\}(y)"));
            Assert.Equal("$\\begin{array}{}a\\\\b\\end{array}$", EqToLatex.ParseToLatex("eq \\a(a,b)"));
            Assert.Equal("$\\frac{1}{2}$$\\left |x\\right |$", EqToMathML.ParseToLatex("eq \\f(1,2) eq \\b\\lc\\|\\rc\\|(x)"));
        }
    }
}
