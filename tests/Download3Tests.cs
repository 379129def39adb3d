/*
 * Runs the renderer program as a separate process shared by the whole test class, and checks both
 * what reaches it and what comes back. DownloadDocx3 must turn each \( \) formula in an HTML page
 * into its own PNG, referenced from the HTML chunk nested in the output. CreateDocxFromHtml must
 * send each formula so that the renderer receives the expected text. The fixture collects the
 * renderer's printed lines, so a test can wait until a given formula has arrived.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace BridaBex.Tests
{
    /// <summary>
    /// Starts the LaTeX renderer stand-in on the port that the tests' App.config names, and
    /// keeps each formula text it prints.
    /// </summary>
    public class RendererFixture : IDisposable
    {
        readonly Process process;
        readonly List<string> lstLines = new List<string>();

        public RendererFixture()
        {
            process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LatexRenderer.exe") + "\" 18123")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output lines arrive on another thread, so every access to the list takes its lock.
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lstLines) lstLines.Add(e.Data); };
            process.BeginOutputReadLine();
            // Waits for the listening line so that no test sends a request before the listener has
            // started.
            WaitFor(lines => lines.Any(l => l.StartsWith("listening")));
        }

        public List<string> WaitFor(Func<List<string>, bool> ready)
        {
            // Polls up to 100 times, 100 ms apart, for about ten seconds. On timeout it returns
            // what it has, so the caller's assertion shows the lines that did arrive.
            for (int i = 0; i < 100; ++i)
            {
                lock (lstLines) if (ready(lstLines)) return lstLines.ToList();
                Thread.Sleep(100);
            }
            lock (lstLines) return lstLines.ToList();
        }

        public void Dispose()
        {
            // The renderer answers requests in an endless loop, so it has to be ended by force.
            process.Kill();
            process.Dispose();
        }
    }

    public class Download3Tests : IClassFixture<RendererFixture>
    {
        readonly RendererFixture renderer;

        public Download3Tests(RendererFixture fixture)
        {
            renderer = fixture;
        }

        [Fact]
        public void Download3MakesThePageADocxWithRenderedFormulas()
        {
            string strDir = Files.NewDir();
            var data = Files.Paper(strDir, "");
            data["qrcode"] = "";
            string strHtml = data["workdir"] + "page.html";
            File.WriteAllText(strHtml, "<html><body><p>求 \\(x^{2}\\) 与 \\(y_{1}\\)</p></body></html>");

            Assert.Equal(0, new CWordImpl(Files.Log(strDir)).DownloadDocx3(Files.Json(data), strHtml));

            using (WordprocessingDocument doc = WordprocessingDocument.Open(data["output"], false))
            {
                Assert.Contains("期末考试", doc.MainDocumentPart.Document.Body.InnerText);
                Assert.Empty(doc.MainDocumentPart.ImageParts);
                using (WordprocessingDocument page = Files.OpenChunk(doc.MainDocumentPart.AlternativeFormatImportParts.Single()))
                {
                    string strChunk = new StreamReader(page.MainDocumentPart.AlternativeFormatImportParts.Single().GetStream()).ReadToEnd();
                    // No \( delimiter may remain, because each formula is replaced by an img
                    // element.
                    Assert.DoesNotContain("\\(", strChunk);
                    var srcs = Regex.Matches(strChunk, "<img src=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
                    Assert.Equal(new[] { data["workdir"] + "docx\\temp\\math_1001.png", data["workdir"] + "docx\\temp\\math_1002.png" }, srcs);
                }
            }
            // Bitmap.Save (native) keeps the backslashes in the file name inside workdir, and
            // only native GDI+ reads such a file back.
            var pngs = Directory.GetFiles(data["workdir"]).Where(f => f.Substring(data["workdir"].Length).StartsWith("docx\\temp\\math_")).OrderBy(f => f)
                .Select(f => new Bitmap(f)).ToList();
            Assert.Equal(2, pngs.Count);
            Assert.True(pngs.All(b => b.RawFormat.Equals(ImageFormat.Png)));
            // The renderer prints each formula after the \dpi{100} prefix, with its \( \)
            // delimiters kept.
            var lines = renderer.WaitFor(l => l.Contains("\\dpi{100}\\(y_{1}\\)"));
            Assert.Contains("\\dpi{100}\\(x^{2}\\)", lines);
            // The two images differ in size or in at least one pixel, so each formula got its own
            // rendering.
            Assert.True(pngs[0].Size != pngs[1].Size || Enumerable.Range(0, pngs[0].Width).Any(x => Enumerable.Range(0, pngs[0].Height).Any(y => pngs[0].GetPixel(x, y) != pngs[1].GetPixel(x, y))));
        }

        [Fact]
        public void FormulaReachesTheRendererIntact()
        {
            string strDir = Files.NewDir();
            File.WriteAllText(strDir + "page.html", "<p>\\(\\frac{a}{b}+α, o\\#\\)</p>");

            new CWordImpl(Files.Log(strDir)).CreateDocxFromHtml(strDir + "page.html", strDir);

            // α arrives as \alpha and + arrives with spaces around it. The renderer decodes + as a
            // space, and # would start a URL fragment, so both survive only if the caller escapes
            // them.
            string strExpected = "\\dpi{100}\\(\\frac{a}{b} +  \\alpha , o\\#\\)";
            Assert.Contains(strExpected, renderer.WaitFor(l => l.Contains(strExpected)));
        }
    }
}
