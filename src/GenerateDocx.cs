/*
 * Fills the package at strOut with the body of the document at strContent. Execute first has
 * CDocxTemplet create the package at strOut, reads the top-level body elements of the content
 * document, then reopens both files and, at each text run holding {{Content}}, inserts copies of
 * those elements with their pictures, adds a page break after and clears the placeholder.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using D = DocumentFormat.OpenXml.Drawing;
using DC = DocumentFormat.OpenXml.Drawing.Charts;
using DDW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using Vml = DocumentFormat.OpenXml.Vml;

namespace BridaBex
{
    class GenerateDocx
    {
        /// <summary>
        /// Set anew on each Execute call; only CreatePackage is used on it here.
        /// </summary>
        private CDocxTemplet tpl;

        public void Execute(string strContent,string strOut)
        {
            tpl = new CDocxTemplet();
            tpl.CreatePackage(strOut);

            //获取要复制的内容
            List<OpenXmlElement> lstSrcChild = new List<OpenXmlElement>();
            // The source is opened read-only; the list keeps its element references after the
            // package is closed and they serve as originals for cloning.
            using (WordprocessingDocument wdSrc = WordprocessingDocument.Open(strContent, false))
            {
                foreach (OpenXmlElement element in wdSrc.MainDocumentPart.Document.Body.Elements())
                {
                    lstSrcChild.Add(element);
                }
                wdSrc.Close();
            }

            // The content is opened again so that its pictures can be copied into the output.
            using (WordprocessingDocument wdDest = WordprocessingDocument.Open(strOut, true), wdSrc = WordprocessingDocument.Open(strContent, false))
            {
                Body docBody = wdDest.MainDocumentPart.Document.Body;
                // Every Text in every Run of every paragraph is checked, so a placeholder in any
                // paragraph, including nested ones such as table cells, gets its own copy of the
                // content.
                foreach (Paragraph paragraph in docBody.Descendants<Paragraph>())
                {
                    foreach (Run run in paragraph.Descendants<Run>())
                    {
                        foreach (Text text in run.Descendants<Text>())
                        {
                            if (text.Text.Contains("{{Content}}"))
                            {
                                foreach (OpenXmlElement cloneElement in lstSrcChild)//复制模板修改后的文档
                                {
                                    // Content goes before the placeholder paragraph, so the order
                                    // of the source elements is kept. Each picture is copied and
                                    // the clone relinked to its id in the output.
                                    OpenXmlElement newElement = cloneElement.CloneNode(true);
                                    foreach (D.Blip blip in newElement.Descendants<D.Blip>())
                                    {
                                        blip.Embed = wdDest.CopyImage(blip.Embed, wdSrc);
                                    }
                                    foreach (Vml.ImageData imageData in newElement.Descendants<Vml.ImageData>())
                                    {
                                        imageData.RelationshipId = wdDest.CopyImage(imageData.RelationshipId, wdSrc);
                                    }
                                    paragraph.InsertBeforeSelf(newElement);
                                }
                                //复制模板后增加分页符
                                Paragraph p = new Paragraph(new Run(
                                                                new Break() { Type = BreakValues.Page },
                                                                new Text("")));
                                // The page-break paragraph goes right after the placeholder
                                // paragraph, which stays, with the placeholder text removed,
                                // between the copied content and the break.
                                paragraph.InsertAfterSelf(p.CloneNode(true));//分页符放在后面

                                text.Text = text.Text.Replace("{{Content}}", "");
                                // break leaves only the Text loop of this run; later runs in the
                                // same paragraph are still searched.
                                break;
                            }
                        }
                    }
                }
                wdDest.Close();
            }
        }
    }
}
