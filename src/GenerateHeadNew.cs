/*
 * Extends the cover with an optional time-and-score line, an optional note and an optional QR code
 * picture. Each is added only when its string is non-empty, and all come after the lines the base
 * class writes. The base CreatePackage reaches this body through the overridden virtual method, so
 * the base setters and page rules still apply.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace BridaBex
{
    /// <summary>
    /// 新模板封面：在封面各行之后加考试时间、满分、注意事项及二维码图片
    /// </summary>
    public partial class GenerateHeadNew : GenerateHead
    {
        private string strQrcode = "";
        private string strTime = "";
        private string strScores = "";
        private string strDescrip = "";

        public void SetQrcodePicture(string strPath)
        {
            strQrcode = strPath;
        }
        public void SetScorceAndTime(string strTimeData, string strScoresData)
        {
            strTime = strTimeData;
            strScores = strScoresData;
        }
        public void SetDescription(string strData)
        {
            strDescrip = strData;
        }

        // Generates content of mainDocumentPart1.
        protected override void GenerateMainDocumentPart1Content(MainDocumentPart mainDocumentPart1)
        {
            Body body1 = new Body();
            AppendHeadParagraphs(body1);
            string strTimeAndScores = "";
            if (strTime.Length > 0)
            {
                // The four trailing spaces separate the time from the score. With time 90 and no
                // score, "考试时间：90分钟    " is trimmed to "考试时间：90分钟".
                strTimeAndScores += "考试时间：" + strTime + "分钟    ";
            }
            if (strScores.Length > 0)
            {
                strTimeAndScores += "满分：" + strScores + "分";
            }
            if (strTimeAndScores.Length > 0)
            {
                body1.Append(GenerateParagraph(strTimeAndScores.Trim(), JustificationValues.Center, "24", false));
            }
            if (strDescrip.Length > 0)
            {
                // 21 half-points is 10.5 pt, smaller than the 12 pt cover lines.
                body1.Append(GenerateParagraph(strDescrip, JustificationValues.Left, "21", false));
            }
            if (strQrcode.Length > 0)
            {
                // The main part is passed in so that the picture's image part is added to this
                // same package.
                body1.Append(GenerateTail.GeneratePictureParagraph(mainDocumentPart1, strQrcode));
            }
            // The section properties must be the body's last child, so they are appended after the
            // picture.
            body1.Append(GenerateSectionProperties());
            mainDocumentPart1.Document = new Document(body1);
        }
    }
}
