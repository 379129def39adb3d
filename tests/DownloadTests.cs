/*
 * Checks DownloadDocx and DownloadDocx2 end to end, using paper data from Files.Paper passed as
 * JSON. DownloadDocx yields a cover whose body holds only the cover lines. The content document is
 * an altChunk of that cover, and the back page is an altChunk nested inside the content.
 * DownloadDocx2 puts the time, score, note and QR code on the cover itself. The return code tells
 * which stage failed, and the log holds a message.
 */
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace BridaBex.Tests
{
    public class DownloadTests
    {
        [Fact]
        public void DownloadJoinsCoverContentAndBackPage()
        {
            string strDir = Files.NewDir();
            // The content is a single paragraph; the data also names the QR picture, the output
            // path and the work directory used below.
            var data = Files.Paper(strDir, Files.Paragraphs("第一题"));

            Assert.Equal(0, new CWordImpl(Files.Log(strDir)).DownloadDocx(Files.Json(data)));

            using (WordprocessingDocument doc = WordprocessingDocument.Open(data["output"], false))
            {
                Body body = doc.MainDocumentPart.Document.Body;
                var lines = body.Elements<Paragraph>().Select(p => p.InnerText).ToList();
                // The body holds exactly the five cover lines, because the content is not merged
                // into it but held in an altChunk.
                Assert.Equal(new[] { "期末考试", "年级：七年级", "学校：第一中学", "教师：王老师", "日期：2026-12-13" }, lines);
                // type 2: A3 landscape
                PageSize pageSize = body.GetFirstChild<SectionProperties>().GetFirstChild<PageSize>();
                Assert.Equal(PageOrientationValues.Landscape, pageSize.Orient.Value);
                Assert.Equal(23811U, pageSize.Width.Value);

                using (WordprocessingDocument content = Files.OpenChunk(doc.MainDocumentPart.AlternativeFormatImportParts.Single()))
                {
                    Assert.Contains("第一题", content.MainDocumentPart.Document.Body.InnerText);
                    using (WordprocessingDocument tail = Files.OpenChunk(content.MainDocumentPart.AlternativeFormatImportParts.Single()))
                    {
                        ImagePart qr = tail.MainDocumentPart.ImageParts.Single();
                        Assert.Equal(File.ReadAllBytes(data["qrcode"]), Files.Bytes(qr));
                        // The picture's embed id must name the image part in the back page's own
                        // package.
                        Assert.Equal(tail.MainDocumentPart.GetIdOfPart(qr), tail.MainDocumentPart.Document.Descendants<DocumentFormat.OpenXml.Drawing.Blip>().Single().Embed.Value);
                    }
                }
            }
        }

        [Fact]
        public void DownloadWithoutTitleLeavesTheTitleLineOut()
        {
            string strDir = Files.NewDir();
            var data = Files.Paper(strDir, Files.Paragraphs("第一题"));
            data["title"] = "";
            data["type"] = "1";

            Assert.Equal(0, new CWordImpl(Files.Log(strDir)).DownloadDocx(Files.Json(data)));

            using (WordprocessingDocument doc = WordprocessingDocument.Open(data["output"], false))
            {
                Body body = doc.MainDocumentPart.Document.Body;
                Assert.Equal("年级：七年级", body.Elements<Paragraph>().First().InnerText);
                // No Bold appears anywhere, since only the title paragraph is bold.
                Assert.Empty(body.Descendants<Bold>());
                // any other type: A4 portrait
                PageSize pageSize = body.GetFirstChild<SectionProperties>().GetFirstChild<PageSize>();
                // Only type 2 sets Orient, so an A4 page leaves it unset.
                Assert.Null(pageSize.Orient);
                Assert.Equal(11906U, pageSize.Width.Value);
            }
        }

        [Fact]
        public void BackPageWithoutQrcodeHasNoPictureAndAMissingOneFails()
        {
            string strDir = Files.NewDir();
            var data = Files.Paper(strDir, Files.Paragraphs("第一题"));
            data["qrcode"] = "";

            Assert.Equal(0, new CWordImpl(Files.Log(strDir)).DownloadDocx(Files.Json(data)));
            using (WordprocessingDocument doc = WordprocessingDocument.Open(data["output"], false))
            using (WordprocessingDocument content = Files.OpenChunk(doc.MainDocumentPart.AlternativeFormatImportParts.Single()))
            using (WordprocessingDocument tail = Files.OpenChunk(content.MainDocumentPart.AlternativeFormatImportParts.Single()))
            {
                Assert.Empty(tail.MainDocumentPart.ImageParts);
                // Without a QR code the back page keeps a single paragraph and adds no picture.
                Assert.Single(tail.MainDocumentPart.Document.Body.Elements<Paragraph>());
            }

            data["qrcode"] = strDir + "missing.png";
            // A QR path that does not exist makes the back page fail, and the job returns 2.
            Assert.Equal(2, new CWordImpl(Files.Log(strDir)).DownloadDocx(Files.Json(data)));
            Assert.Contains("封底生成失败", Files.ReadLog(strDir));

            // content that cannot be merged fails the job rather than leaving it out
            File.WriteAllText(data["workdir"] + "docx/temp/content.docx", "not a docx");
            // The QR code is cleared so that only the unreadable content can fail this run, which
            // returns 3.
            data["qrcode"] = "";
            Assert.Equal(3, new CWordImpl(Files.Log(strDir)).DownloadDocx(Files.Json(data)));
            Assert.Contains("合成docx下载文件失败", Files.ReadLog(strDir));
        }

        [Fact]
        public void Download2PutsCleanedContentAfterTheNewCover()
        {
            string strDir = Files.NewDir();
            // The "??" paragraph checks the cleaning that DownloadDocx2 applies to the content.
            var data = Files.Paper(strDir, Files.Paragraphs("第一题", "??"));

            Assert.Equal(0, new CWordImpl(Files.Log(strDir)).DownloadDocx2(Files.Json(data)));

            using (WordprocessingDocument doc = WordprocessingDocument.Open(data["output"], false))
            {
                var lines = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Select(p => p.InnerText).ToList();
                Assert.Equal("期末考试", lines[0]);
                Assert.Contains("考试时间：90分钟", lines[5]);
                Assert.Contains("满分：100分", lines[5]);
                Assert.Equal("请用黑色笔作答", lines[6]);
                // Here the QR picture is in the cover's own main part, not in a back page.
                ImagePart qr = doc.MainDocumentPart.ImageParts.Single();
                Assert.Equal(File.ReadAllBytes(data["qrcode"]), Files.Bytes(qr));

                using (WordprocessingDocument content = Files.OpenChunk(doc.MainDocumentPart.AlternativeFormatImportParts.Single()))
                {
                    var texts = content.MainDocumentPart.Document.Descendants<Text>().Select(t => t.Text).ToList();
                    // Each of the two question marks became a space.
                    Assert.Equal(new[] { "第一题", "  " }, texts);
                }
            }
        }

        [Fact]
        public void Download2LeavesAnEmptyTimeOut()
        {
            string strDir = Files.NewDir();
            var data = Files.Paper(strDir, Files.Paragraphs("第一题"));
            data["total_time"] = "";

            Assert.Equal(0, new CWordImpl(Files.Log(strDir)).DownloadDocx2(Files.Json(data)));

            using (WordprocessingDocument doc = WordprocessingDocument.Open(data["output"], false))
            {
                string strCover = doc.MainDocumentPart.Document.Body.InnerText;
                // Only the time part is dropped, and the score is still written on the cover.
                Assert.DoesNotContain("考试时间", strCover);
                Assert.Contains("满分：100分", strCover);
            }
        }
    }
}
