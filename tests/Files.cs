/*
 * Builds the inputs that the tests feed to the program and reads back what it writes. Each test
 * first takes a fresh temporary folder from NewDir, then writes .docx files into it through Docx.
 * Their body XML is put together from the Paragraphs, Picture, OleEquation and EqField fragments,
 * and their pictures come from Png. Log and ReadLog point a CLog at test.log in that folder and
 * read it afterwards. Paper and Json lay out the folders and the JSON data file for the download
 * jobs, Start runs the built executable under mono, and Bytes and OpenChunk copy part streams out
 * so results can be compared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Xunit;

// The jobs share the default log, the renderer's port and, for mathml, the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BridaBex.Tests
{
    /// <summary>
    /// Makes the input files of the jobs and reads their output.
    /// </summary>
    static class Files
    {
        /// <summary>
        /// Declares every prefix the body fragments below use, so a fragment can write w:, r:, m:,
        /// v:, o:, wp:, a: and pic: without declaring them itself; Docx puts this on the root
        /// w:document element.
        /// </summary>
        const string Namespaces = "xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main' xmlns:r='http://schemas.openxmlformats.org/officeDocument/2006/relationships' xmlns:m='http://schemas.openxmlformats.org/officeDocument/2006/math' xmlns:v='urn:schemas-microsoft-com:vml' xmlns:o='urn:schemas-microsoft-com:office:office' xmlns:wp='http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing' xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main' xmlns:pic='http://schemas.openxmlformats.org/drawingml/2006/picture'";

        /// <summary>
        /// A paragraph with the text a, followed by an eq field whose instruction draws the
        /// fraction 1 over 2, made of begin, instruction and end runs with no result run between
        /// them.
        /// </summary>
        public const string EqField = "<w:p><w:r><w:t>a</w:t></w:r><w:r><w:fldChar w:fldCharType='begin'/></w:r><w:r><w:instrText xml:space='preserve'> eq \\f(1,2)</w:instrText></w:r><w:r><w:fldChar w:fldCharType='end'/></w:r></w:p>";

        public static string NewDir()
        {
            // The Guid in N format (32 hex digits, no dashes) keeps each test's folder apart. The
            // trailing slash matters because callers build paths by plain concatenation, as in
            // strDir + "in.docx".
            string strDir = Path.Combine(Path.GetTempPath(), "bridabex-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        public static CLog Log(string strDir)
        {
            // The log goes inside the test's own folder, so ReadLog finds it and one test never
            // sees another's entries.
            return new CLog() { LogFile = strDir + "test.log" };
        }

        public static string ReadLog(string strDir)
        {
            // An empty string when nothing was logged yet, so a Contains assertion fails instead
            // of throwing on a missing file.
            return File.Exists(strDir + "test.log") ? File.ReadAllText(strDir + "test.log") : "";
        }

        public static byte[] Png(int nWidth, int nHeight, Color color)
        {
            using (Bitmap bmp = new Bitmap(nWidth, nHeight))
            using (MemoryStream ms = new MemoryStream())
            {
                // Fills every pixel with one colour; for example Png(5, 5, Green) gives a 5 by 5
                // green image whose bytes the Combine test compares.
                using (Graphics graph = Graphics.FromImage(bmp)) graph.Clear(color);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        // A .docx whose body is bodyXml, with the given parts under their relationship ids.
        public static string Docx(string strPath, string bodyXml, params (string id, string contentType, byte[] data)[] parts)
        {
            // The folder is made first because creating the package in a missing directory fails;
            // Paper relies on this for workdir/docx/temp.
            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
            using (WordprocessingDocument doc = WordprocessingDocument.Create(strPath, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart mainPart = doc.AddMainDocumentPart();
                foreach (var part in parts)
                {
                    // Each tuple becomes an image part under the given relationship id, so a
                    // fragment can refer to it through Picture's r:embed or OleEquation's r:id.
                    // The content type is passed through as given, so image/x-wmf with a one-byte
                    // payload is accepted.
                    ImagePart imagePart = mainPart.AddImagePart(part.contentType, part.id);
                    imagePart.FeedData(new MemoryStream(part.data));
                }
                // The body string is wrapped in a root that declares all the prefixes; the package
                // is written to strPath when the using block disposes it.
                mainPart.Document = new DocumentFormat.OpenXml.Wordprocessing.Document("<w:document " + Namespaces + "><w:body>" + bodyXml + "</w:body></w:document>");
            }
            return strPath;
        }

        public static string Paragraphs(params string[] texts)
        {
            // Each text becomes one paragraph with one run, and xml:space='preserve' keeps leading
            // and trailing spaces. Texts are inserted without escaping, so they must not contain <
            // or &.
            return string.Concat(texts.Select(t => "<w:p><w:r><w:t xml:space='preserve'>" + t + "</w:t></w:r></w:p>"));
        }

        public static string Picture(string strRelId, long nCx = 381000, long nCy = 285750)
        {
            // Extents are in EMU, at 12700 per point, so the defaults give 30 by 22.5 points, the
            // same 4:3 shape as the 40 by 30 QR image. The r:embed id must match one passed to
            // Docx.
            return "<w:r><w:drawing><wp:inline><wp:extent cx='" + nCx + "' cy='" + nCy + "'/><wp:docPr id='1' name='p'/><a:graphic><a:graphicData uri='http://schemas.openxmlformats.org/drawingml/2006/picture'><pic:pic><pic:nvPicPr><pic:cNvPr id='0' name='p.png'/><pic:cNvPicPr/></pic:nvPicPr><pic:blipFill><a:blip r:embed='" + strRelId + "'/></pic:blipFill><pic:spPr/></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r>";
        }

        public static string OleEquation(string strProgId, string strImageRelId)
        {
            // An embedded OLE object whose preview is a VML image under strImageRelId; the tests
            // change only the ProgID to see how HasEqCode treats it.
            return "<w:r><w:object><v:shape id='eq1' style='width:20pt;height:15pt'><v:imagedata r:id='" + strImageRelId + "' o:title=''/></v:shape><o:OLEObject Type='Embed' ProgID='" + strProgId + "' ShapeID='eq1' DrawAspect='Content' ObjectID='_1'/></w:object></w:r>";
        }

        // The paper of the download jobs: every field set, content.docx put into workdir as the
        // host app does, and the QR picture beside it.
        public static Dictionary<string, string> Paper(string strDir, string contentBodyXml)
        {
            // workdir sits one level under strDir, so the workdir + "../" that Json uses leads
            // back to strDir.
            string strWorkdir = strDir + "work/";
            Docx(strWorkdir + "docx/temp/content.docx", contentBodyXml);
            // The QR picture is written beside workdir, and its absolute path is what the qrcode
            // entry carries.
            File.WriteAllBytes(strDir + "qr.png", Png(40, 30, Color.Blue));
            // Every value is a string, numbers such as type, total_scores and total_time included;
            // output and log both point into strDir.
            return new Dictionary<string, string>
            {
                { "grade", "七年级" }, { "school", "第一中学" }, { "teacher", "王老师" }, { "date", "2026-12-13" },
                { "title", "期末考试" }, { "qrcode", strDir + "qr.png" }, { "type", "2" }, { "output", strDir + "out.docx" },
                { "workdir", strWorkdir }, { "log", strDir + "test.log" }, { "total_scores", "100" }, { "total_time", "90" },
                { "descrip", "请用黑色笔作答" }
            };
        }

        public static string Json(Dictionary<string, string> data)
        {
            // With workdir set to strDir + "work/", the file is strDir/work/../data.json, which is
            // strDir/data.json, beside out.docx and qr.png.
            string strPath = data["workdir"] + "../data.json";
            File.WriteAllText(strPath, JsonConvert.SerializeObject(data));
            return strPath;
        }

        // The .docx held by an altChunk part, opened from a copy of its bytes.
        public static WordprocessingDocument OpenChunk(AlternativeFormatImportPart part)
        {
            // The MemoryStream is left open because the returned document reads from it for as
            // long as it is used. The part's own stream is closed once its bytes are copied, and
            // the copy is opened read-only.
            MemoryStream ms = new MemoryStream();
            using (Stream stream = part.GetStream()) stream.CopyTo(ms);
            return WordprocessingDocument.Open(ms, false);
        }

        public static byte[] Bytes(OpenXmlPart part)
        {
            using (Stream stream = part.GetStream())
            using (MemoryStream ms = new MemoryStream())
            {
                // Copies the whole part, so tests can compare bytes with Assert.Equal.
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        // Runs the program's start as a user does and returns its exit code.
        public static int Start(out string strOutput, params string[] args)
        {
            // Each argument is wrapped in double quotes so a path with spaces stays one argument;
            // quotes inside an argument are not escaped. The executable is taken from beside the
            // test assembly.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BridaBex.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process process = Process.Start(psi))
            {
                // All output is read before WaitForExit, because waiting first can block once the
                // child fills the redirected pipe.
                strOutput = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode;
            }
        }
    }
}
