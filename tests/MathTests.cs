/*
 * Checks the equation methods of CWordImpl and the program's command line against small .docx
 * files built by Files. Each test works in its own temporary folder and logs to test.log there.
 * The tests cover the MathML conversion, the listing of OMML text, the detection of eq fields and
 * OLE equations, the merging of documents, and the exit codes and output of the executable.
 * Parallel runs are turned off for the whole assembly, which matters here because the MathML test
 * changes the process's working folder.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;

namespace BridaBex.Tests
{
    public class MathTests
    {
        /// <summary>
        /// x squared plus the fraction one over two in OMML; its run texts in order are x, 2, +, 1,
        /// 2, which is why ParseOfficeMathText gives x2+12.
        /// </summary>
        const string OfficeMath = "<m:oMath><m:sSup><m:e><m:r><m:t>x</m:t></m:r></m:e><m:sup><m:r><m:t>2</m:t></m:r></m:sup></m:sSup><m:r><m:t>+</m:t></m:r><m:f><m:num><m:r><m:t>1</m:t></m:r></m:num><m:den><m:r><m:t>2</m:t></m:r></m:den></m:f></m:oMath>";

        [Fact]
        public void MathMLOfEveryParagraphIsReturned()
        {
            string strDir = Files.NewDir();
            Files.Docx(strDir + "in.docx", "<w:p><w:r><w:t>Eq</w:t></w:r>" + OfficeMath + "</w:p>" + Files.Paragraphs("text"));
            // The code loads Office's c:\Program Files\...\OMML2MML.XSL, which MONO_IOMAP reads
            // under the working folder.
            string strXsl = strDir + "c:/Program Files/Microsoft Office/Office14/";
            Directory.CreateDirectory(strXsl);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OMML2MML.XSL"), strXsl + "OMML2MML.XSL");
            // The working folder belongs to the whole process, so it is put back in finally even
            // when the conversion throws.
            string strCwd = Environment.CurrentDirectory;
            string strMML;
            try
            {
                Environment.CurrentDirectory = strDir;
                strMML = new CWordImpl(Files.Log(strDir)).GetWordDocumentAsMathML(strDir + "in.docx");
            }
            finally
            {
                Environment.CurrentDirectory = strCwd;
            }

            // sSup maps to msup and f to mfrac, with each base, exponent, numerator and
            // denominator wrapped in mrow. Only the equation comes back; the text paragraphs add
            // nothing.
            Assert.Equal("<mml:math xmlns:mml=\"http://www.w3.org/1998/Math/MathML\"><mml:msup><mml:mrow><mml:mi>x</mml:mi></mml:mrow><mml:mrow><mml:mn>2</mml:mn></mml:mrow></mml:msup><mml:mo>+</mml:mo>"
                + "<mml:mfrac><mml:mrow><mml:mn>1</mml:mn></mml:mrow><mml:mrow><mml:mn>2</mml:mn></mml:mrow></mml:mfrac></mml:math>", strMML);
        }

        [Fact]
        public void OfficeMathTextsAreListedInOrder()
        {
            string strDir = Files.NewDir();
            Files.Docx(strDir + "in.docx", "<w:p>" + OfficeMath + "<w:r><w:t>and</w:t></w:r><m:oMath><m:r><m:t>y</m:t></m:r></m:oMath></w:p>");
            CWordImpl wi = new CWordImpl(Files.Log(strDir));

            // Both equations of the one paragraph are listed in document order, and the text "and"
            // between them is left out.
            Assert.Equal(new[] { "x2+12", "y" }, wi.ParseOfficeMathText(strDir + "in.docx"));
            // A missing file gives an empty list instead of an exception, and the failure is
            // written to the log.
            Assert.Empty(wi.ParseOfficeMathText(strDir + "missing.docx"));
            Assert.Contains("Parse error", Files.ReadLog(strDir));
        }

        [Fact]
        public void HasEqCodeFindsEqFieldsAndOtherEquations()
        {
            string strDir = Files.NewDir();
            CWordImpl wi = new CWordImpl(Files.Log(strDir));

            // Expected results: 1 for an eq field or an Equation.3 object, 0 for an Equation.DSMT4
            // object or plain text, and -1 when the file cannot be opened.
            Assert.Equal(1, wi.HasEqCode(Files.Docx(strDir + "eq.docx", Files.EqField)));
            Assert.Equal(1, wi.HasEqCode(Files.Docx(strDir + "ole.docx", "<w:p>" + Files.OleEquation("Equation.3", "rIdWmf") + "</w:p>", ("rIdWmf", "image/x-wmf", new byte[] { 1 }))));
            Assert.Equal(0, wi.HasEqCode(Files.Docx(strDir + "mt.docx", "<w:p>" + Files.OleEquation("Equation.DSMT4", "rIdWmf") + "</w:p>", ("rIdWmf", "image/x-wmf", new byte[] { 1 }))));
            Assert.Equal(0, wi.HasEqCode(Files.Docx(strDir + "plain.docx", Files.Paragraphs("plain"))));
            Assert.Equal(-1, wi.HasEqCode(strDir + "missing.docx"));
        }

        [Fact]
        public void CombineJoinsBodiesWithPageBreaksAndCopiesPictures()
        {
            string strDir = Files.NewDir();
            byte[] png = Files.Png(5, 5, System.Drawing.Color.Green);
            Files.Docx(strDir + "a.docx", Files.Paragraphs("A"));
            Files.Docx(strDir + "b.docx", "<w:p><w:r><w:t>B</w:t></w:r>" + Files.Picture("rIdB") + "</w:p>", ("rIdB", "image/png", png));
            CWordImpl wi = new CWordImpl(Files.Log(strDir));

            wi.Combine(new[] { strDir + "a.docx", strDir + "b.docx" }.ToList(), strDir + "out.docx");

            using (WordprocessingDocument doc = WordprocessingDocument.Open(strDir + "out.docx", false))
            {
                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().ToList();
                // Combine puts a paragraph holding only a page break between the bodies, so two
                // one-paragraph inputs give three paragraphs with the texts A, empty and B.
                Assert.Equal(new[] { "A", "", "B" }, paras.Select(p => p.InnerText));
                Assert.Equal(BreakValues.Page, paras[1].Descendants<Break>().Single().Type.Value);
                // The part is found through the blip's Embed in the output, not by assuming rIdB,
                // and its bytes must equal the original PNG.
                ImagePart part = (ImagePart)doc.MainDocumentPart.GetPartById(paras[2].Descendants<A.Blip>().Single().Embed);
                Assert.Equal(png, Files.Bytes(part));
            }

            // With a single input, the output is the same file, byte for byte.
            wi.Combine(new[] { strDir + "a.docx" }.ToList(), strDir + "one.docx");
            Assert.Equal(File.ReadAllBytes(strDir + "a.docx"), File.ReadAllBytes(strDir + "one.docx"));
        }

        [Fact]
        public void StartRunsACommandAndRefusesAWrongOne()
        {
            string strDir = Files.NewDir();
            string strOutput;

            // The haseq command exits with 1 for a file with an eq field and 255 for a missing
            // file, and its output contains a fixed text.
            Assert.Equal(1, Files.Start(out strOutput, "haseq", Files.Docx(strDir + "eq.docx", Files.EqField)));
            Assert.Contains("KoclaSyllabus", strOutput);
            Assert.Equal(255, Files.Start(out strOutput, "haseq", strDir + "missing.docx"));
            // An unknown command or a missing file argument ends with a non-zero code; for the
            // unknown command the output starts with usage:.
            Assert.NotEqual(0, Files.Start(out strOutput, "convert", strDir + "eq.docx"));
            Assert.StartsWith("usage:", strOutput);
            Assert.NotEqual(0, Files.Start(out strOutput, "haseq"));
        }
    }
}
