namespace BridaBex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
    using System.Xml;
    using System.Xml.Xsl;
    using System.IO;
    using X = DocumentFormat.OpenXml.Math;
    using W = DocumentFormat.OpenXml.Wordprocessing;
    using Vml = DocumentFormat.OpenXml.Vml;
    using System.Net;
    using System.Drawing;
    using System.Threading;
    using System.Text.RegularExpressions;
    using GemBox.Document;
    using System.Runtime.InteropServices;
    using System.Drawing.Imaging;
    using DocumentFormat.OpenXml.Wordprocessing;
    using Newtonsoft.Json;

    using A = DocumentFormat.OpenXml.Drawing;
    using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
    using WP = DocumentFormat.OpenXml.Drawing.Wordprocessing;

    class CWordImpl
    {
        /// <summary>
        /// The class's only state. Most methods report failures through this logger and return a
        /// status code or an empty result instead of throwing; the exceptions are noted where they
        /// occur.
        /// </summary>
        CLog _log = null;
        /// <summary>
        /// Shares an existing logger. DownloadDocx uses this so that the merge steps write to the
        /// log file named in the job JSON rather than to a default file.
        /// </summary>
        public CWordImpl(CLog log)
        {
            _log = log;
        }
        public CWordImpl()
        {
            // Without a logger argument, the log goes to a fixed subfolder of the current user's
            // roaming application-data folder. The resolved path is printed to the console so the
            // file can be located.
            _log = new CLog();
            _log.LogFile = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\KoclaSyllabus\docx.log";
            Console.Out.WriteLine(_log.LogFile);
        }
        /// <summary>
        /// Sequential layout with Pack = 1 puts the fields back to back with no padding: 2 + 4 + 2
        /// + 4 + 4 × 4 = 28 bytes. Demo copies exactly that many bytes from the start of each
        /// embedded object part before marshalling them into this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct EQNOLEFILEHDR
        {
            public UInt16 cbHdr;
            public UInt32 version;
            public UInt16 format;
            public UInt32 size;
            public UInt32 reserved1;
            public UInt32 reserved2;
            public UInt32 reserved3;
            public UInt32 reserved4;
        }
        /// <summary>
        /// 合并文档
        /// </summary>
        /// <param name="fileList">要合并文件列表将要合并的文件按照顺序防止列表中，列表的第一个作为载体</param>
        /// <param name="outPath">生成的输出路径</param>
        public void Combine(List<string> fileList, string outPath)
        {
            // The first path is copied over outPath and opened for writing, so the result keeps
            // that file's styles, settings and section layout. Every later file contributes only
            // the children of its body. An empty list does nothing and logs nothing, and a
            // one-item list is a plain copy. Any failure outside the per-picture relinking is
            // logged and ends the merge without throwing.
            try
            {
                int nFileCount = fileList.Count();
                if (nFileCount > 0)
                {
                    File.Copy(fileList[0], outPath, true); //拷贝源文档给目标路径，并且重名覆盖.
                    if (nFileCount > 1)
                    {
                        using (WordprocessingDocument desDoc = WordprocessingDocument.Open(outPath, true)) //以可写方式打开文档.
                        {
                            for (int i = 1; i < nFileCount; ++i) //从第二个开始
                            {
                                //在文档结尾处插入分页符
                                var breakPara = new W.Paragraph(
                                    new W.Run(new W.Break() { Type = W.BreakValues.Page })
                                    );

                                // Before each further file, a paragraph holding only a page break
                                // is placed after the body's current last child, so every appended
                                // file starts on a new page. For example, three files give two
                                // breaks.
                                desDoc.MainDocumentPart.Document.Body.InsertAfter(
                                    breakPara.CloneNode(true), desDoc.MainDocumentPart.Document.Body.LastChild
                                    );

                                // The source is opened read-only. Each body element is
                                // deep-cloned, so the source tree is never changed and the clone
                                // can take a new parent in the target package.
                                using (WordprocessingDocument srcDoc = WordprocessingDocument.Open(fileList[i], false))
                                {
                                    foreach (OpenXmlElement element in srcDoc.MainDocumentPart.Document.Body.Elements())
                                    {
                                        OpenXmlElement cloneElement = element.CloneNode(true);
                                        // A cloned picture still carries a relationship id that is
                                        // only valid in the source package. Each A.Blip id is
                                        // therefore passed, together with both documents, to
                                        // ExternClass.CopyImage, and replaced by the id it
                                        // returns. A failed copy is logged, and the element is
                                        // still appended with its old id.
                                        var blipList = cloneElement.Descendants<A.Blip>().ToList();
                                        blipList.ForEach(delegate (A.Blip blip)
                                        {
                                            try
                                            {
                                                string strNewImgId = ExternClass.CopyImage(desDoc, blip.Embed, srcDoc);
                                                blip.Embed = strNewImgId;
                                            }
                                            catch (Exception ex)
                                            {
                                                this._log.Write(string.Format("拷贝图像失败，原因：{0}", ex.Message));
                                            }
                                        });
                                        // The same relinking for VML pictures, whose id is held in
                                        // ImageData.RelationshipId instead of Blip.Embed.
                                        var imageList = cloneElement.Descendants<Vml.ImageData>().ToList();
                                        imageList.ForEach(delegate (Vml.ImageData imageData)
                                        {
                                            try
                                            {
                                                string strNewImgId = ExternClass.CopyImage(desDoc, imageData.RelationshipId, srcDoc);
                                                imageData.RelationshipId = strNewImgId;
                                            }
                                            catch (Exception e)
                                            {
                                                this._log.Write(string.Format("拷贝图像失败，原因：{0}", e.Message));
                                            }
                                        });
                                        // Source elements land at the end of the target body in
                                        // the order the source lists them, after the page break
                                        // added for this file.
                                        desDoc.MainDocumentPart.Document.Body.Append(cloneElement);
                                    }
                                    srcDoc.Close();
                                }
                            }
                            desDoc.Close();
                        }
                    }
                    this._log.Write("文档生成成功.");
                }
            }
            catch (Exception ex)
            {
                this._log.Write(string.Format("合并生成最终文档出错，原因：{0}", ex.Message));
                return;
            }
        }
        /// <summary>
        /// 设置文档中所有段落对齐方式为居中对齐
        /// </summary>
        /// <param name="filePath">要保存的文件path</param>
        public void SetParagraphAlignCenter(string filePath)
        {
            // Every paragraph in the body, including those inside tables, gets a w:textAlignment
            // of center. This is the vertical alignment of text within a line, not horizontal
            // justification. Missing paragraph properties are created first. Errors are only
            // logged, so callers such as DownloadDocx cannot see a failure.
            try
            {
                using (WordprocessingDocument document = WordprocessingDocument.Open(filePath, true))
                {
                    W.Body body = document.MainDocumentPart.Document.Body;
                    foreach (W.Paragraph para in body.Descendants<W.Paragraph>())
                    {
                        // A new element is built for each paragraph because an OpenXmlElement can
                        // belong to only one parent, and appending one already attached elsewhere
                        // throws.
                        W.TextAlignment ta = new W.TextAlignment() { Val = W.VerticalTextAlignmentValues.Center };
                        if (para.ParagraphProperties == null)
                        {
                            para.ParagraphProperties = new W.ParagraphProperties();
                        }
                        para.ParagraphProperties.TextAlignment = ta;
                    }
                    document.Close();
                }
            }
            catch (Exception ex)
            {
                _log.Write("设置段落居中对齐失败，原因：" + ex.Message);
            }
        }
        /// <summary>
        /// 检查文档中是否含有eq代码
        /// </summary>
        public int HasEqCode(string strPath)
        {
            // Returns 1 on the first hit, 0 when the whole body has none, and -1 when the file
            // cannot be opened or walked. Two things count as a hit: an OLE object in a run whose
            // ProgId is anything other than Equation.DSMT4, and a field code whose text contains
            // the lowercase substring eq, such as ' eq \f(1,2) '. OLE objects with that exact
            // ProgId are passed over. An OLE object without a ProgId makes the walk throw, which
            // gives -1.
            try
            {
                using (WordprocessingDocument wordDocument = WordprocessingDocument.Open(strPath, false))
                {

                    _log.Write("开始检测是否含有eq代码.");
                    W.Body body = wordDocument.MainDocumentPart.Document.Body;
                    // Descendant paragraphs and runs are walked, so content in tables is checked
                    // too. Only direct children of each run are inspected for embedded objects and
                    // field codes.
                    foreach (W.Paragraph paragraph in body.Descendants<W.Paragraph>())
                    {
                        foreach (W.Run run in paragraph.Descendants<W.Run>())
                        {
                            foreach (OpenXmlElement element in run.ChildElements)
                            {
                                if (element is W.EmbeddedObject)
                                {
                                    foreach (OpenXmlElement element1 in element.ChildElements)
                                    {
                                        if (element1 is Vml.Office.OleObject)
                                        {
                                            Vml.Office.OleObject oo = (Vml.Office.OleObject)element1;
                                            if (!oo.ProgId.InnerText.Equals("Equation.DSMT4"))
                                            {
                                                wordDocument.Close();
                                                _log.Write("检测完毕，文档中包含非MathType公式.");
                                                return 1;
                                            }
                                        }
                                    }
                                }
                                else if (element is W.FieldCode)
                                {
                                    W.FieldCode fc = (W.FieldCode)element;
                                    if (fc.Text.Contains("eq"))
                                    {
                                        wordDocument.Close();
                                        _log.Write("检测完毕，文档中包含eq代码.");
                                        return 1;
                                    }
                                }
                            }
                        }
                    }
                    wordDocument.Close();
                }
            }
            catch (Exception ex)
            {
                _log.Write("文件[" + strPath + "]读取失败: " + ex.Message);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Runs a fixed MathML-to-TeX style sheet over a fixed MathML input and writes a fixed .tex
        /// path. Nothing is returned, and a missing file or style sheet throws to the caller.
        /// </summary>
        public void ParseML()
        {
            // Load the MathML XSL style sheet.
            System.Xml.Xsl.XslCompiledTransform xslTLM = new System.Xml.Xsl.XslCompiledTransform();
            xslTLM.Load(@"E:\devuser\Project\Demo\ralnovex\RalnovexOffice\BridaBex\bin\Release\xsltml_2.1.2\mmltex.xsl");
            // Transform it and save the result into a *.tex file, so that we can take a look at that new file.
            xslTLM.Transform(@"E:\devuser\Project\Demo\ralnovex\RalnovexOffice\BridaBex\bin\Release\myMMLfile.mml", @"E:\devuser\Project\Demo\ralnovex\RalnovexOffice\BridaBex\bin\Release\outputTeXfile.tex");
        }
        /// <summary>
        /// 在检测完文档中不含有MathType公式后调用
        /// 转换公式为MathML的字符串
        /// </summary>
        public string GetWordDocumentAsMathML(string docFilePath, string officeVersion = "14")
        {
            // Each body paragraph's XML is transformed separately and the fragments are joined in
            // document order, so paragraphs without math still add whatever the style sheet emits
            // for them. Nothing is caught here: an unreadable document or missing style sheet
            // throws to the caller.
            _log.Write("解决公式.....");
            string strMML = string.Empty;
            using (WordprocessingDocument myDoc = WordprocessingDocument.Open(docFilePath, false))
            {
                W.Body body = myDoc.MainDocumentPart.Document.Body;
                foreach (W.Paragraph para in body.Descendants<W.Paragraph>())
                {
                    // Each paragraph's full XML is run through the transform, and the results of
                    // all paragraphs are returned in order.
                    string strOfficeMath = para.OuterXml;
                    XslCompiledTransform transform = new XslCompiledTransform();
                    // The style sheet path is built from officeVersion: the default "14" gives
                    // c:\Program Files\Microsoft Office\Office14\OMML2MML.XSL. The sheet is loaded
                    // again for every paragraph.
                    transform.Load(@"c:\Program Files\Microsoft Office\Office" + officeVersion + "\\OMML2MML.XSL"); //loads the conversion  
                    using (TextReader tr = new StringReader(strOfficeMath))
                    {
                        using (XmlReader reader = XmlReader.Create(tr)) //Create an XML reader for this  
                        {
                            using (MemoryStream memoryStream = new MemoryStream())
                            {  // Create an output memory stream and writer   
                                var settings = transform.OutputSettings.Clone();
                                // Fragment conformance lets the writer accept output with several
                                // top-level elements or none. Omitting the XML declaration keeps
                                // each fragment joinable into one string.
                                settings.ConformanceLevel = ConformanceLevel.Fragment;
                                settings.OmitXmlDeclaration = true;
                                XmlWriter xw = XmlWriter.Create(memoryStream, settings); //Create an XmlWriter  
                                transform.Transform(reader, xw); //Do the transform to MathML  
                                // Rewinds so the reader starts at the first byte the writer
                                // produced, not at the end of the stream.
                                memoryStream.Seek(0, SeekOrigin.Begin);
                                using (var sr = new StreamReader(memoryStream, System.Text.Encoding.UTF8))
                                {
                                    string strParaMML = sr.ReadToEnd();
                                    strMML += strParaMML;
                                    Console.Out.WriteLine(strParaMML);
                                    _log.Write(strParaMML);
                                }
                            }
                        }
                    }
                }
            }
            return strMML;
        }
        public List<string> ParseOfficeMathText(string docFilePath)
        {
            // Collects the plain text of OfficeMath elements that are direct children of a
            // paragraph, one entry per element in document order. Math nested inside runs or other
            // wrappers is not seen, and OLE objects in runs are only printed to the console. The
            // file is opened for writing but left unchanged. On failure, the entries gathered so
            // far are returned.
            List<string> offceOmmlList = new List<string>();
            try
            {
                using (WordprocessingDocument myDoc = WordprocessingDocument.Open(docFilePath, true))
                {
                    W.Body body = myDoc.MainDocumentPart.Document.Body;

                    foreach (W.Paragraph para in body.Descendants<W.Paragraph>())
                    {
                        foreach (OpenXmlElement childElement in para.ChildElements)
                        {
                            if (childElement is X.OfficeMath)
                            {
                                Console.Out.WriteLine(childElement.InnerText);
                                offceOmmlList.Add(childElement.InnerText);
                            }
                            else if (childElement is W.Run)
                            {
                                foreach (OpenXmlElement element in childElement.ChildElements)
                                {
                                    if (element is W.EmbeddedObject)
                                    {
                                        foreach (OpenXmlElement element1 in element.ChildElements)
                                        {
                                            if (element1 is Vml.Office.OleObject)
                                            {
                                                Console.Out.WriteLine(element1.OuterXml);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Write("Parse error: " + ex.Message);
            }
            return offceOmmlList;
        }
        public int ParseDocxFile(string docFilePath, string strDir)
        {
            // Builds a plain HTML fragment of div and table elements, with no html or body
            // wrapper, from the body's top-level paragraphs and tables. Pictures and equation WMF
            // files are extracted into strDir\docx\temp\, and the result is written there as
            // doc.html. Returns 0 on success and -1 otherwise. Only picture and equation errors
            // are caught locally; any other exception, such as a table cell with no width, aborts
            // the whole conversion, and no doc.html is written.
            try
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(docFilePath, true))
                {
                    string strOutputHtml = "";
                    W.Body body = doc.MainDocumentPart.Document.Body;
                    MainDocumentPart mainPart = doc.MainDocumentPart;
                    // One counter names every extracted file, pictures and WMF files alike. The
                    // first file is image_1001, and each later one takes the next number.
                    int nFileIdx = 1000;
                    MTSDKImpl mi = new MTSDKImpl();
                    ConvertEquation ce = new ConvertEquation();
                    // For example, strDir C:\work gives the folder C:\work\docx\temp\, which is
                    // created when missing.
                    string strTempDir = strDir + @"\docx\temp\";
                    if (!Directory.Exists(strTempDir))
                    {
                        Directory.CreateDirectory(strTempDir);
                    }

                    //清空缓存目录
                    var strFiles = Directory.GetFileSystemEntries(strTempDir);
                    // Clears files left by an earlier run. Any file whose full path contains one
                    // of these extensions as a substring is deleted. Subfolders fail File.Exists
                    // and are left alone.
                    strFiles.ToList().ForEach(f =>
                    {
                        if (File.Exists(f))
                        {
                            if (f.Contains(".png") || f.Contains(".gif") || f.Contains(".jpg") || f.Contains(".bmp")
                            || f.Contains(".html"))
                            {
                                File.Delete(f);
                            }
                        }
                    });

                    Thread.Sleep(1000);
                    // Only direct children of the body are converted: paragraphs become divs and
                    // tables become tables. Anything else, such as section properties or content
                    // controls, produces no output.
                    body.ChildElements.ToList().ForEach(bce =>
                    {
                        if (bce is W.Paragraph)
                        {
                            // Justification is read first and TextAlignment second, so when both
                            // are present TextAlignment wins. The values print as their document
                            // text; a centered paragraph yields text-align:center;.
                            string strParaStyle = "";
                            W.ParagraphProperties pp = ((W.Paragraph)bce).ParagraphProperties;
                            if (!object.Equals(pp, null))
                            {
                                if (!object.Equals(pp.Justification, null))
                                {
                                    strParaStyle = String.Format("text-align:{0};", pp.Justification.Val.ToString());
                                }
                                if (!object.Equals(pp.TextAlignment, null))
                                {
                                    strParaStyle = String.Format("text-align:{0};", pp.TextAlignment.Val.ToString());
                                }
                            }

                            if (strParaStyle.Length > 0)
                            {
                                // line-height:150% is added only together with an alignment.
                                // Paragraphs with no alignment get a bare div.
                                strOutputHtml += String.Format("<div style='line-height:150%;{0}'>", strParaStyle);
                            }
                            else
                            {
                                strOutputHtml += String.Format("<div>");
                            }
                            // Descendant runs are used, so runs inside hyperlinks or other
                            // wrappers within the paragraph are included in order.
                            bce.Descendants<W.Run>().ToList().ForEach(run =>
                            {
                                // Each run's CSS comes from its own direct properties only; styles
                                // inherited from the paragraph or the style definitions are not
                                // resolved. For bold and underline only the presence of the
                                // element is checked, not its value.
                                string strRunStyle = "";
                                bool bUnderline = false;
                                var rPr = run.RunProperties;
                                if (!object.Equals(rPr, null))
                                {
                                    if (!object.Equals(rPr.Color, null))
                                    {
                                        // The stored hex value is used as is, so a run colored
                                        // FF0000 gives color:#FF0000;.
                                        strRunStyle += string.Format("color:#{0};", rPr.Color.Val.ToString());
                                    }
                                    if (!object.Equals(rPr.Bold, null))
                                    {
                                        strRunStyle += string.Format("font-weight:{0};", "bold");
                                    }
                                    if (!object.Equals(rPr.FontSize, null))
                                    {
                                        // Word stores font size in half-points, so size 24 is
                                        // 12pt.
                                        strRunStyle += string.Format("font-size:{0}pt;", int.Parse(rPr.FontSize.Val.ToString()) / 2);
                                    }
                                    if (!object.Equals(rPr.RunFonts, null))
                                    {
                                        W.RunFonts rf = rPr.RunFonts;
                                        // Only the East Asian font becomes the font family. The
                                        // ASCII and other script fonts of the run are not used.
                                        if (rf.EastAsia != null)
                                        {
                                            strRunStyle += string.Format("font-family:'{0}';", rPr.RunFonts.EastAsia.Value);
                                        }
                                    }
                                    if (!object.Equals(rPr.Underline, null))
                                    {
                                        bUnderline = true;
                                    }
                                }
                                string strRunHtml = "";
                                // The run's children are converted in order into strRunHtml, which
                                // is added to the page once every child has been handled.
                                run.ChildElements.ToList().ForEach(rc =>
                                {
                                    if (rc is DocumentFormat.OpenXml.Wordprocessing.Drawing)
                                    {
                                        // Each picture's bytes are written under the temp folder
                                        // with an extension chosen from the image part's content
                                        // type. A content type other than png, jpeg, bmp or gif
                                        // leaves the name empty, File.Create then throws, and the
                                        // picture is logged and skipped.
                                        var blipList = rc.Descendants<A.Blip>().ToList();
                                        blipList.ForEach(delegate (A.Blip blip)
                                        {
                                            try
                                            {
                                                // The counter is incremented before the write, so a
                                                // number is never reused, even when the write fails.
                                                ++nFileIdx;
                                                string strFileName = "";
                                                ImagePart part = (ImagePart)mainPart.GetPartById(blip.Embed);
                                                if (part.ContentType.Equals("image/png"))
                                                {
                                                    strFileName = strTempDir + "image_" + nFileIdx + ".png";
                                                }
                                                else if (part.ContentType.Equals("image/jpeg"))
                                                {
                                                    strFileName = strTempDir + "image_" + nFileIdx + ".jpg";
                                                }
                                                else if (part.ContentType.Equals("image/bmp"))
                                                {
                                                    strFileName = strTempDir + "image_" + nFileIdx + ".bmp";
                                                }
                                                else if (part.ContentType.Equals("image/gif"))
                                                {
                                                    strFileName = strTempDir + "image_" + nFileIdx + ".gif";
                                                }

                                                Stream stream = part.GetStream();
                                                FileStream fs = File.Create(strFileName);
                                                stream.Seek(0, SeekOrigin.Begin);
                                                stream.CopyTo(fs);
                                                fs.Close();

                                                // Width and height come from the inline extent in
                                                // EMUs. A drawing without an Inline element makes
                                                // this throw after its file has already been
                                                // written; the picture is then logged and left out
                                                // of the HTML.
                                                DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline iDrawingObj = ((DocumentFormat.OpenXml.Wordprocessing.Drawing)rc).Inline;

                                                DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent picExtent = iDrawingObj.Extent;

                                                // The src is the local file path, so the HTML only
                                                // resolves on a machine that has that file. The "0."
                                                // format rounds each pixel size to a whole number.
                                                strRunHtml += string.Format("<img src='{0}' style='display: inline-block; vertical-align: middle;' width='{1}' height='{2}'/>", strFileName,
                                                                    ImageExtent.EMU_TO_PX(picExtent.Cx.Value).ToString("0."),
                                                                    ImageExtent.EMU_TO_PX(picExtent.Cy.Value).ToString("0."));

                                                String strUri = part.Uri.ToString();
                                                Console.Out.Write(" 图片: " + strUri);
                                            }
                                            catch (Exception ex)
                                            {
                                                this._log.Write(string.Format("拷贝图像失败，原因：{0}", ex.Message));
                                            }
                                        });
                                    }
                                    else if (rc is DocumentFormat.OpenXml.Wordprocessing.EmbeddedObject)
                                    {
                                        // For OLE objects whose ProgId is Equation.DSMT4, every
                                        // WMF image inside the same embedded object is saved as
                                        // image_N.wmf and passed to MTSDKImpl.GetTexStringFromWMF.
                                        // The returned string goes into the HTML without encoding.
                                        // Other ProgIds and other image types add nothing.
                                        var embeddedObjList = rc.Descendants<Vml.Office.OleObject>().ToList();
                                        embeddedObjList.ForEach(delegate (Vml.Office.OleObject oo)
                                        {
                                            if (oo.ProgId.ToString().Equals("Equation.DSMT4"))
                                            {
                                                var imageList = rc.Descendants<Vml.ImageData>().ToList();
                                                imageList.ForEach(delegate (Vml.ImageData img)
                                                {
                                                    ImagePart imgPart = (ImagePart)doc.MainDocumentPart.GetPartById(img.RelationshipId);
                                                    if (imgPart.ContentType.Equals("image/x-wmf"))
                                                    {
                                                        ++nFileIdx;
                                                        string strFileName1 = strTempDir + "image_" + nFileIdx + ".wmf";
                                                        Stream stream1 = imgPart.GetStream();
                                                        // A failed WMF write or conversion is logged and
                                                        // that equation is left out of the HTML. The rest of
                                                        // the run still converts.
                                                        try
                                                        {
                                                            FileStream fs1 = File.Create(strFileName1);
                                                            stream1.Seek(0, SeekOrigin.Begin);
                                                            stream1.CopyTo(fs1);
                                                            fs1.Close();
                                                            string strLatex = mi.GetTexStringFromWMF(ce, strFileName1);
                                                            strRunHtml += strLatex;
                                                            Console.Out.WriteLine(strLatex);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            this._log.Write("转换公式对象失败，原因：" + ex.Message);
                                                        }
                                                    }
                                                });
                                            }
                                        });
                                    }
                                    else if (rc is W.Text)
                                    {
                                        string strText = WebUtility.HtmlEncode(rc.InnerText);
                                        if (rc.InnerText.Contains(" "))
                                        {
                                            strText = strText.Replace(" ", "&nbsp;");
                                            strText = strText.Replace("　", "&nbsp;&nbsp;");
                                        }
                                        // Underlined text gets both a u element and CSS underline.
                                        // The style string is HTML-encoded because it sits in a
                                        // single-quoted attribute; font-family:'X' becomes
                                        // font-family:&#39;X&#39;.
                                        if (bUnderline)
                                        {
                                            if (strRunStyle.Length > 0)
                                            {
                                                strRunHtml += string.Format("<u><span style='{0};text-decoration:underline;text-underline:single;'>{1}</span></u>", WebUtility.HtmlEncode(strRunStyle), strText);
                                            }
                                            else
                                            {
                                                strRunHtml += "<u><span style='text-decoration:underline;text-underline:single;'>" + strText + "</span></u>";
                                            }
                                        }
                                        else
                                        {
                                            if (strRunStyle.Length > 0)
                                            {
                                                strRunHtml += string.Format("<span style='{0}'>{1}</span>", WebUtility.HtmlEncode(strRunStyle), strText);
                                            }
                                            else
                                            {
                                                strRunHtml += strText;
                                            }
                                        }

                                        Console.Out.Write(rc.InnerText);
                                    }
                                    else if (rc is W.TabChar)
                                    {
                                        // A tab becomes eight non-breaking spaces, whatever the
                                        // paragraph's tab stops are.
                                        strRunHtml += "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                                    }
                                });

                                strOutputHtml += strRunHtml;
                            });
                            strOutputHtml += "</div>";
                        }
                        else if (bce is W.Table)
                        {
                            // Borders default to width 0 and white. Every TableBorders element
                            // below the table is visited, including those of nested tables and row
                            // exceptions, and the last one visited sets all four sides to 1px in
                            // its colors.
                            string strTopBorderColor = "FFFFFF";
                            string strBottomBorderColor = "FFFFFF";
                            string strLeftBorderColor = "FFFFFF";
                            string strRightBorderColor = "FFFFFF";
                            uint nTopBorderSize = 0;
                            uint nBottomBorderSize = 0;
                            uint nLeftBorderSize = 0;
                            uint nRightBorderSize = 0;
                            bce.Descendants<W.TableBorders>().ToList().ForEach(tbs =>
                            {
                                // The four sides are read without null checks. A TableBorders
                                // element lacking any side throws and ends the whole conversion
                                // with -1.
                                strTopBorderColor = WebUtility.HtmlEncode(tbs.TopBorder.Color);
                                strBottomBorderColor = WebUtility.HtmlEncode(tbs.BottomBorder.Color);
                                strLeftBorderColor = WebUtility.HtmlEncode(tbs.LeftBorder.Color);
                                strRightBorderColor = WebUtility.HtmlEncode(tbs.RightBorder.Color);
                                nTopBorderSize = 1;
                                nBottomBorderSize = 1;
                                nLeftBorderSize = 1;
                                nRightBorderSize = 1;
                            });
                            // A border color of auto is written as black, so auto gives #000000.
                            // Other values are used as stored.
                            strOutputHtml += string.Format("<table style='border-collapse:collapse;border-top:{0}px solid #{1};border-bottom:{2}px solid #{3};border-left:{4}px solid #{5};border-right:{6}px solid #{7};'>"
                                , nTopBorderSize, strTopBorderColor.ToString() == "auto" ? "000000" : strTopBorderColor.ToString()
                                , nBottomBorderSize, strBottomBorderColor.ToString() == "auto" ? "000000" : strBottomBorderColor.ToString()
                                , nLeftBorderSize, strLeftBorderColor.ToString() == "auto" ? "000000" : strLeftBorderColor.ToString()
                                , nRightBorderSize, strRightBorderColor.ToString() == "auto" ? "000000" : strRightBorderColor.ToString());
                            // Descendant rows are used, so rows of nested tables are emitted into
                            // this table as well.
                            bce.Descendants<W.TableRow>().ToList().ForEach(tr =>
                            {
                                string strTrStyle = "";
                                string strTrBorder = "";
                                // A row's border exceptions become one border style that is copied
                                // onto every cell of that row, with 1px on each side and auto
                                // mapped to black.
                                W.TablePropertyExceptions tPe = tr.TablePropertyExceptions;
                                if (tPe != null)
                                {
                                    if (tPe.TableBorders != null)
                                    {
                                        strTrBorder += WebUtility.HtmlEncode(string.Format("border-top:{0}px solid #{1};border-bottom:{2}px solid #{3};border-left:{4}px solid #{5};border-right:{6}px solid #{7};"
                                        , 1, tPe.TableBorders.TopBorder.Color.ToString() == "auto" ? "000000" : tPe.TableBorders.TopBorder.Color.ToString()
                                        , 1, tPe.TableBorders.BottomBorder.Color.ToString() == "auto" ? "000000" : tPe.TableBorders.BottomBorder.Color.ToString()
                                        , 1, tPe.TableBorders.LeftBorder.Color.ToString() == "auto" ? "000000" : tPe.TableBorders.LeftBorder.Color.ToString()
                                        , 1, tPe.TableBorders.RightBorder.Color.ToString() == "auto" ? "000000" : tPe.TableBorders.RightBorder.Color.ToString()));
                                    }
                                }
                                W.TableRowProperties trp = tr.TableRowProperties;
                                if (trp != null)
                                {
                                    trp.ChildElements.ToList().ForEach(trprc =>
                                    {
                                        if (trprc is W.TableJustification)
                                        {
                                            // Row justification becomes text-align on the tr. The
                                            // row height is divided by 15, which turns twips into
                                            // pixels at 96 DPI: 300 becomes height:20px;.
                                            strTrStyle += string.Format("text-align: {0};", ((W.TableJustification)trprc).Val.ToString());
                                        }

                                        if (trprc is W.TableRowHeight)
                                        {
                                            strTrStyle += string.Format("height:{0}px;", ((W.TableRowHeight)trprc).Val.Value / 15);
                                        }
                                    });
                                }
                                if (strTrStyle.Length > 0)
                                {
                                    strOutputHtml += string.Format("<tr style='{0}'>", strTrStyle);
                                }
                                else
                                {
                                    strOutputHtml += "<tr>";
                                }

                                tr.Descendants<W.TableCell>().ToList().ForEach(tc =>
                                {
                                    W.TableCellProperties tcPr = tc.TableCellProperties;
                                    // The cell width must be present and numeric. It is divided by
                                    // 15 with integer division, so 2000 gives 133px. A missing
                                    // width throws and ends the conversion with -1.
                                    int nTdWidth = int.Parse(tcPr.TableCellWidth.Width) / 15;
                                    // One opening tag per cell, aligned as its first paragraph.
                                    tc.Descendants<W.Paragraph>().Take(1).ToList().ForEach(tcp =>
                                    {
                                        W.ParagraphProperties ppp = tcp.ParagraphProperties;
                                        // Cells default to left. The first paragraph's
                                        // justification, when present, replaces that value.
                                        string strTdTextAlignment = "left";
                                        if (ppp != null && ppp.Justification != null)
                                        {
                                            strTdTextAlignment = ppp.Justification.Val.ToString();
                                        }
                                        if (strTrBorder.Length > 0)
                                        {
                                            strOutputHtml += string.Format("<td style='text-align:{0};width:{1}px;{2}'>", strTdTextAlignment, nTdWidth, strTrBorder);
                                        }
                                        else
                                        {
                                            strOutputHtml += string.Format("<td style='text-align:{0};width:{1}px;'>", strTdTextAlignment, nTdWidth);
                                        }
                                    });
                                    // Cell content is flattened to the encoded text of all its
                                    // Text elements, with no separator between paragraphs and no
                                    // run styles, pictures or equations.
                                    tc.Descendants<W.Text>().ToList().ForEach(tct =>
                                    {
                                        strOutputHtml += WebUtility.HtmlEncode(tct.InnerText);
                                    });
                                    strOutputHtml += "</td>";
                                });
                                strOutputHtml += "</tr>";
                            });
                            strOutputHtml += "</table>";
                        }
                    });
                    doc.Close();

                    //生成html临时文件
                    byte[] byteArray = Encoding.Default.GetBytes(strOutputHtml); //Get the char per string.  
                    MemoryStream mStream = new MemoryStream(byteArray); //Create the stream.    
                    StreamReader sr = new StreamReader(mStream); //Use it in StreamReader.
                    // doc.html is created anew on every call, replacing any earlier copy in the
                    // temp folder.
                    FileStream outStream = File.Create(strTempDir + "doc.html"); //Create a file to write to.    
                    sr.BaseStream.Seek(0, SeekOrigin.Begin);
                    sr.BaseStream.CopyTo(outStream); //Copy it to the file.
                    outStream.Close();
                }
            }
            catch (Exception ex)
            {
                _log.Write("文档打开失败，原因：" + ex.Message);
                return -1;
            }
            return 0;
        }
        private string ConvertToLatex(XmlWriterSettings settings, Stream ms)
        {
            XslCompiledTransform xct = new XslCompiledTransform();

            return "";
        }
        private Stream ConvertToMathML(XmlDocument xmlDocument, XmlWriterSettings settings)
        {
            MemoryStream msOutPut = new MemoryStream();

            return msOutPut;
        }
        /// <summary>
        /// Works on fixed paths. It converts a MathML file to OMML with a style sheet, creates a
        /// one-paragraph document, and appends the converted math to that paragraph.
        /// </summary>
        public void MathML2Word()
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(@"E:\devuser\Project\Demo\ralnovex\RalnovexOffice\BridaBex\bin\Release\MML2OMML.xsl");

            using (XmlReader reader = XmlReader.Create(File.Open(@"E:\devuser\Project\Demo\ralnovex\RalnovexOffice\BridaBex\bin\Release\test.xml", FileMode.Open)))
            {

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    var settings = xslt.OutputSettings.Clone();
                    settings.ConformanceLevel = ConformanceLevel.Fragment;
                    // Fragment output without a declaration lets the transformed text be parsed
                    // directly as an element below.
                    settings.OmitXmlDeclaration = true;

                    XmlWriter xw = XmlWriter.Create(memoryStream, settings);
                    xslt.Transform(reader, xw);

                    memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    StreamReader sr = new StreamReader(memoryStream, System.Text.Encoding.UTF8);
                    string ss = sr.ReadToEnd();
                    Console.Out.WriteLine(ss);

                    // The transformed text is parsed through the element's outer-XML constructor,
                    // so the style sheet output must be a single m:oMath element.
                    X.OfficeMath officeMath = new X.OfficeMath(ss);

                    using (WordprocessingDocument wdDoc = WordprocessingDocument.Create(@"E:\devuser\Project\Demo\ralnovex\RalnovexOffice\BridaBex\bin\Release\template.docx", DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                    {
                        // The document is first written with a two-space text run, so that it has
                        // a paragraph to receive the math when it is reopened below.
                        wdDoc.AddMainDocumentPart();
                        wdDoc.MainDocumentPart.Document = new W.Document(
                            new W.Body(
                                new W.Paragraph(
                                    new W.Run(
                                        new W.Text
                                        {
                                            Text = "  "
                                        }))));
                        wdDoc.MainDocumentPart.Document.Save();
                    }

                    using (WordprocessingDocument wdDoc = WordprocessingDocument.Open(@"E:\devuser\Project\Demo\ralnovex\RalnovexOffice\BridaBex\bin\Release\template.docx", true))
                    {
                        W.Paragraph para = wdDoc.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().FirstOrDefault();

                        //使用样式
                        foreach (X.Run run in officeMath.Descendants<X.Run>())
                        {
                            W.RunProperties mrp = new W.RunProperties();
                            run.InsertAt(mrp, 0);
                        }
                        // The math is appended after the existing run. The change is saved when
                        // the editable package is disposed.
                        para.Append(officeMath);
                    }
                }
            }
        }
        /// <summary>
        /// Reads each embedded-object part of the main document into a byte array and marshals its
        /// first 28 bytes into an EQNOLEFILEHDR. A part shorter than 28 bytes makes Marshal.Copy
        /// throw, and nothing here catches it.
        /// </summary>
        public void Demo(string strPath)
        {
            using (WordprocessingDocument document = WordprocessingDocument.Open(strPath, true))
            {
                foreach (EmbeddedObjectPart part in document.MainDocumentPart.EmbeddedObjectParts)
                {
                    System.IO.Stream stream = part.GetStream();
                    long length = stream.Length;
                    // The length is narrowed to int through a string round trip, so int.Parse
                    // throws for parts of 2 GB or more.
                    byte[] oleData = new byte[int.Parse(length.ToString())];
                    using (BinaryReader br = new BinaryReader(stream))
                    {
                        br.Read(oleData, 0, int.Parse(stream.Length.ToString()));
                    }

                    GCHandle hOleData = GCHandle.Alloc(oleData, GCHandleType.Pinned);
                    IntPtr pContent = Marshal.AllocHGlobal(oleData.Length);
                    // Only the header size, Marshal.SizeOf of the packed struct, is copied into a
                    // new unmanaged block, which is freed as soon as the struct has been read from
                    // it.
                    Marshal.Copy(oleData, 0, pContent, Marshal.SizeOf(typeof(EQNOLEFILEHDR)));
                    EQNOLEFILEHDR fileHeader = (EQNOLEFILEHDR)Marshal.PtrToStructure(pContent, typeof(EQNOLEFILEHDR));
                    Marshal.FreeHGlobal(pContent);
                    hOleData.Free();
                }
            }
        }
        /// <summary>
        /// Builds the result in three passes. First, the body file fileList[1] gets a trailing
        /// page-break paragraph. Next, the tail file fileList[2] is embedded after that body's last
        /// paragraph. Finally, the result is embedded after the last paragraph of a copy of the
        /// head file fileList[0]. The list must hold at least three paths.
        /// </summary>
        public void Combine2(List<string> fileList, string outPath)
        {
            // The folder is cut off without its trailing separator before the names are added:
            // C:\w\docx\temp\head.docx gives C:\w\docx\temptemp.docx and
            // C:\w\docx\tempdowload.docx.
            string strTemp = fileList[0].Substring(0, fileList[0].LastIndexOf("\\")) + "temp.docx";
            string strOutFile = fileList[0].Substring(0, fileList[0].LastIndexOf("\\")) + "dowload.docx";
            if (File.Exists(strTemp))
            {
                File.Delete(strTemp);
            }
            // A copy without overwrite; any earlier temp file was deleted just above, so a
            // leftover file does not make it fail.
            File.Copy(fileList[1], strTemp);
            try
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(strTemp, true))
                {
                    W.Body body1 = doc.MainDocumentPart.Document.Body;
                    // A page break plus a single-space text is appended so that the tail embedded
                    // later starts on a new page. A failure here is only logged, and the merge
                    // continues without the break.
                    W.Paragraph blankPara = new W.Paragraph(
                         new W.Run(new W.Break() { Type = W.BreakValues.Page }, new W.Text(" "))
                         );
                    body1.Append(blankPara);
                    doc.MainDocumentPart.Document.Save();
                    doc.Close();
                }
            }
            catch (Exception ex)
            {
                this._log.Write("添加空白页失败：" + ex.Message);
            }
            //生成临时文件
            try
            {
                // An altChunk refers to a whole .docx stored as an AlternativeFormatImportPart,
                // and Word merges that content at the altChunk's position when it opens the file.
                // This code does not expand the tail into the body itself.
                using (WordprocessingDocument doc = WordprocessingDocument.Open(strTemp, true))
                {
                    string altChunkId1 = "AltChunkId1";
                    MainDocumentPart mainPart = doc.MainDocumentPart;

                    // Add a new AlternativeFormatImportPart.
                    AlternativeFormatImportPart chunk = mainPart.AddAlternativeFormatImportPart(
                        AlternativeFormatImportPartType.WordprocessingML, altChunkId1);

                    // Feed the chunk data to the AlternativeFormatImportPart.
                    using (FileStream fileStream = File.Open(fileList[2], FileMode.Open))
                        chunk.FeedData(fileStream);

                    // Create the AltChunk element that references the alternative format part.
                    // This element marks the place where the WordprocessingML document should be inserted.
                    AltChunk altChunk = new AltChunk();
                    altChunk.Id = altChunkId1;

                    // Insert the AltChunk after the last Paragraph. Then save the modified document.
                    mainPart.Document.Body.InsertAfter(altChunk, mainPart.Document.Body.Elements<W.Paragraph>().Last());
                    mainPart.Document.Save();
                    doc.Close();
                }
            }
            catch (Exception ex)
            {
                this._log.Write("合并内容封底文件失败：" + ex.Message);
                // Rethrowing hands the failure to the caller. DownloadDocx turns it into return
                // code 3.
                throw;
            }
            if (File.Exists(strOutFile))
            {
                File.Delete(strOutFile);
            }
            // The head copy becomes the container, so the output keeps the head file's styles,
            // settings and section layout, with body and tail added as one nested altChunk.
            File.Copy(fileList[0], strOutFile);
            try
            {
                using (WordprocessingDocument doc = WordprocessingDocument.Open(strOutFile, true))
                {
                    string altChunkId1 = "AltChunkId2";
                    MainDocumentPart mainPart = doc.MainDocumentPart;

                    // Add a new AlternativeFormatImportPart.
                    AlternativeFormatImportPart chunk = mainPart.AddAlternativeFormatImportPart(
                        AlternativeFormatImportPartType.WordprocessingML, altChunkId1);

                    // Feed the chunk data to the AlternativeFormatImportPart.
                    using (FileStream fileStream = File.Open(strTemp, FileMode.Open))
                        chunk.FeedData(fileStream);

                    // Create the AltChunk element that references the alternative format part.
                    // This element marks the place where the WordprocessingML document should be inserted.
                    AltChunk altChunk = new AltChunk();
                    altChunk.Id = altChunkId1;

                    // Insert the AltChunk after the last Paragraph. Then save the modified document.
                    mainPart.Document.Body.InsertAfter(altChunk, mainPart.Document.Body.Elements<W.Paragraph>().Last());
                    mainPart.Document.Save();
                    doc.Close();
                }
            }
            catch (Exception ex)
            {
                this._log.Write("合并Final文件失败：" + ex.Message);
                throw;
            }
            // outPath is replaced, and then both work files are removed. When a pass throws,
            // control never reaches this point and the work files remain.
            if (File.Exists(outPath))
            {
                File.Delete(outPath);
            }
            File.Copy(strOutFile, outPath);
            if (File.Exists(strTemp))
            {
                File.Delete(strTemp);
            }
            if (File.Exists(strOutFile))
            {
                File.Delete(strOutFile);
            }
            _log.Write("文件下载成功：" + outPath);
        }
        /// <summary>
        /// Builds an inline DrawingML picture that refers to an image part already added under
        /// relationshipId, and appends it to the run. Sizes are pixels converted to EMUs: px ÷
        /// 3.7795275590551185 (pixels per mm at 96 DPI) ÷ 10 × 360000 (EMU per cm). That is about
        /// 9525 EMU per pixel, so 40 px gives about 381000 before the cast truncates. A zero size
        /// selects the fixed defaults of 990000 by 792000.
        /// </summary>
        internal static void AddImageToRun(W.Run run, string relationshipId, int idx, int width = 0, int height = 0)
        {
            // idx + 1 numbers the names: idx 3 gives 'Picture 4' and 'Image4.jpg'. Callers pass
            // the image-part count taken before adding the part.
            int nPictureId = idx + 1;
            string name = string.Format("Picture {0}", nPictureId);
            string strFileName = string.Format("Image{0}.jpg", nPictureId);
            long nCx = 0;
            long nCy = 0;
            if (width == 0)
            {
                nCx = 990000L;
            }
            else
            {
                nCx = (long)(width / 3.7795275590551185 / 10.0 * 360000.0);
            }
            if (height == 0)
            {
                nCy = 792000L;
            }
            else
            {
                nCy = (long)(height / 3.7795275590551185 / 10.0 * 360000.0);
            }
            // Every picture gets docPr id 1 and the same edit id, with no distance to surrounding
            // text. The extent is written twice, on the inline frame and on the shape transform,
            // and both must change together.
            W.Drawing drawing = new W.Drawing(
                new WP.Inline(
                    new WP.Extent(){ Cx = nCx, Cy = nCy},
                    new WP.EffectExtent(){ LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L,BottomEdge = 0L},
                    new WP.DocProperties(){ Id = 1U,Name = name},
                    new WP.NonVisualGraphicFrameDrawingProperties(// 显示对象的非可视属性
                        new A.GraphicFrameLocks{// 锁定画布项
                            NoChangeAspect = true
                        }),
                    new A.Graphic(
                        new A.GraphicData(
                            new Pic.Picture(
                                new Pic.NonVisualPictureProperties(
                                    new Pic.NonVisualDrawingProperties(){ Id = 0U, Name = strFileName},
                                    new Pic.NonVisualPictureDrawingProperties()// 图像的非可视属性。 这包括程序可用于更改图像的属性，以及程序用于设置图像用途的属性
                                ),
                                new Pic.BlipFill(
                                    new A.Blip(
                                        new A.BlipExtensionList(// 表示具有备用命名空间的扩展对象
                                            new A.BlipExtension()
                                            {
                                                Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                            }
                                        )
                                    ){
                                        Embed = relationshipId,
                                        CompressionState = A.BlipCompressionValues.Print
                                    },
                                    new A.Stretch(new A.FillRectangle())
                                ),
                                new Pic.ShapeProperties(// 形状属性
                                    new A.Transform2D(
                                        new A.Offset{ X = 0L, Y = 0L},
                                        new A.Extents{ Cx = nCx, Cy = nCy}
                                    ),
                                    new A.PresetGeometry(
                                        new A.AdjustValueList() // 图形调整值列表
                                    ){
                                        Preset = A.ShapeTypeValues.Rectangle
                                    }
                                )
                            )
                        )
                        {
                            Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"// 复杂图形绘制对象
                        }
                    )
                )
                {
                    DistanceFromTop = 0U,
                    DistanceFromBottom = 0U,
                    DistanceFromLeft = 0U,
                    DistanceFromRight = 0U,
                    EditId = "50D07946"
                }
            );
            run.Append(drawing);
        }
        /// <summary>
        /// Builds the same picture markup as AddImageToRun but places it as the previous sibling of
        /// oxe instead of inside a run. ConvertMathML2Tex uses it on a paragraph child, so the
        /// drawing becomes a direct child of the paragraph just before the math element is removed.
        /// </summary>
        protected static void InsertImage(OpenXmlElement oxe, string relationshipId, int idx, int width = 0, int height = 0)
        {
            int nPictureId = idx + 1;
            string name = string.Format("Picture {0}", nPictureId);
            string strFileName = string.Format("Image{0}.jpg", nPictureId);
            long nCx = 0;
            long nCy = 0;
            if (width == 0)
            {
                nCx = 990000L;
            }
            else
            {
                nCx = (long)(width / 3.7795275590551185 / 10.0 * 360000.0);
            }
            if (height == 0)
            {
                nCy = 792000L;
            }
            else
            {
                nCy = (long)(height / 3.7795275590551185 / 10.0 * 360000.0);
            }
            W.Drawing drawing = new W.Drawing(
                new WP.Inline(
                    new WP.Extent(){ Cx = nCx, Cy = nCy},
                    new WP.EffectExtent(){ LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L,BottomEdge = 0L},
                    new WP.DocProperties(){ Id = 1U,Name = name},
                    new WP.NonVisualGraphicFrameDrawingProperties(// 显示对象的非可视属性
                        new A.GraphicFrameLocks{// 锁定画布项
                            NoChangeAspect = true
                        }),
                    new A.Graphic(
                        new A.GraphicData(
                            new Pic.Picture(
                                new Pic.NonVisualPictureProperties(
                                    new Pic.NonVisualDrawingProperties(){ Id = 0U, Name = strFileName},
                                    new Pic.NonVisualPictureDrawingProperties()// 图像的非可视属性。 这包括程序可用于更改图像的属性，以及程序用于设置图像用途的属性
                                ),
                                new Pic.BlipFill(
                                    new A.Blip(
                                        new A.BlipExtensionList(// 表示具有备用命名空间的扩展对象
                                            new A.BlipExtension()
                                            {
                                                Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                            }
                                        )
                                    ){
                                        Embed = relationshipId,
                                        CompressionState = A.BlipCompressionValues.Print
                                    },
                                    new A.Stretch(new A.FillRectangle())
                                ),
                                new Pic.ShapeProperties(// 形状属性
                                    new A.Transform2D(
                                        new A.Offset{ X = 0L, Y = 0L},
                                        new A.Extents{ Cx = nCx, Cy = nCy}
                                    ),
                                    new A.PresetGeometry(
                                        new A.AdjustValueList() // 图形调整值列表
                                    ){
                                        Preset = A.ShapeTypeValues.Rectangle
                                    }
                                )
                            )
                        )
                        {
                            Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"// 复杂图形绘制对象
                        }
                    )
                )
                {
                    DistanceFromTop = 0U,
                    DistanceFromBottom = 0U,
                    DistanceFromLeft = 0U,
                    DistanceFromRight = 0U,
                    EditId = "50D07946"
                }
            );
            oxe.InsertBeforeSelf(drawing);
        }
        /// <summary>
        /// Returns a new bitmap of the requested size, drawn from the whole source with
        /// high-quality bicubic scaling, or null if anything fails; a width of 0, for example,
        /// makes the Bitmap constructor throw. The source bitmap is not disposed and stays owned by
        /// the caller.
        /// </summary>
        public Bitmap zoomImage(Bitmap bgimage, int newWidth, int newHeight)
        {
            try
            {
                Bitmap pic = new Bitmap(newWidth, newHeight);
                Graphics bigG = Graphics.FromImage(pic);

                bigG.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                bigG.DrawImage(bgimage, new Rectangle(0, 0, newWidth, newHeight), new Rectangle(0, 0, bgimage.Width, bgimage.Height), GraphicsUnit.Pixel);
                bigG.Dispose();
                return pic;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Rewrites the document at strTemp in place. Each paragraph child containing OfficeMath
        /// becomes a GIF picture rendered by MTSDKImpl. Each run holding an Equation.DSMT4 object
        /// with a WMF image becomes $TeX$ text or, when TeX conversion fails, a PNG scaled from the
        /// WMF. Returns -1 if the temp folder cannot be cleared, -2 if the document cannot be
        /// processed, and 0 otherwise. A single equation that fails is logged and left as it was.
        /// </summary>
        protected int ConvertMathML2Tex(string strTemp, string strTempDir)
        {
            // One counter for GIF, WMF and PNG outputs gives each equation a distinct image_N
            // name, starting at image_1001.
            int nMathIndex = 1000;
            MTSDKImpl mi = new MTSDKImpl();
            ConvertEquation ce = new ConvertEquation();
            string strWMF = "";
            string strImg = "";
            string strmathType = "";
            string strTex = "";
            try
            {
                string[] strFiles = Directory.GetFileSystemEntries(strTempDir);
                strFiles.ToList().ForEach(f =>
                {
                    if (File.Exists(f))
                    {
                        // Unlike in ParseDocxFile, .wmf files are cleared too, because this method
                        // writes them.
                        if (f.Contains(".png") || f.Contains(".gif") || f.Contains(".jpg") || f.Contains(".bmp") || f.Contains(".wmf") || f.Contains(".html"))
                        {
                            File.Delete(f);
                        }
                    }
                });

                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                this._log.Write(string.Format("清空缓存目录（{0}）文件失败：{1}", strTempDir, ex.Message));
                return -1;
            }
            try
            {
                using (WordprocessingDocument document = WordprocessingDocument.Open(strTemp, true))
                {
                    MainDocumentPart mp = document.MainDocumentPart;
                    W.Document doc = mp.Document;
                    // Changes are collected first and applied after the scan, so the walk over
                    // paragraphs never sees the tree being changed under it. mr and strMrTxt grow
                    // together, as do me and strMrImg, so index i pairs a run or element with its
                    // result.
                    List<W.Run> mr = new List<W.Run>();
                    List<OpenXmlElement> me = new List<OpenXmlElement>();

                    List<string> strMrImg = new List<string>();
                    List<string> strMrTxt = new List<string>();

                    List<string> listFloats = new List<string>();
                    foreach (W.Paragraph p in doc.Descendants<W.Paragraph>())
                    {
                        foreach (OpenXmlElement oxe in p.Elements())
                        {
                            string strOuterXml = oxe.OuterXml;
                            // Any paragraph child whose XML contains the substring oMath is
                            // treated as math, which covers m:oMath and m:oMathPara. The element's
                            // whole XML is passed on for rendering.
                            if (strOuterXml.Contains("oMath"))
                            {
                                //进行OfficeMath元素转换
                                Console.Out.WriteLine(strOuterXml);
                                ++nMathIndex;
                                strImg = strTempDir + "image_" + nMathIndex + ".gif";
                                // Only successful renders are recorded. When the call returns
                                // false, the element stays in the document untouched.
                                if (mi.GetGifFromMathML(ce, strOuterXml, strImg, "MathML.txt") == true)
                                {
                                    //表示解决成功，将解决好的数据写到对应的元素位置
                                    me.Add(oxe);
                                    strMrImg.Add(strImg);
                                }
                            }
                            else if (oxe is W.Run)
                            {
                                W.Run wrun = (W.Run)oxe;
                                foreach (W.EmbeddedObject eEbj in wrun.Descendants<W.EmbeddedObject>())
                                {
                                    foreach (Vml.Office.OleObject ole in eEbj.Descendants<Vml.Office.OleObject>())
                                    {
                                        if (ole.ProgId.ToString().Equals("Equation.DSMT4"))
                                        {
                                            // Every WMF image in the run is processed with its own
                                            // number, and the run is recorded once per image.
                                            foreach (Vml.ImageData imgData in wrun.Descendants<Vml.ImageData>())
                                            {
                                                ImagePart imgPart = (ImagePart)mp.GetPartById(imgData.RelationshipId);
                                                if (imgPart.ContentType.Equals("image/x-wmf"))
                                                {
                                                    //从装载的Word文件中取出图片,保存至Img文件中
                                                    ++nMathIndex;
                                                    strWMF = strTempDir + "image_" + nMathIndex + ".wmf";
                                                    strImg = strTempDir + "image_" + nMathIndex + ".png";
                                                    strmathType = "";
                                                    try
                                                    {
                                                        Stream stream1 = imgPart.GetStream();
                                                        FileStream fs1 = File.Create(strWMF);
                                                        stream1.Seek(0, SeekOrigin.Begin);
                                                        stream1.CopyTo(fs1);
                                                        fs1.Close();
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        this._log.Write(string.Format("生成WMF文件({0})失败：{1}", strWMF, ex.Message));
                                                        // continue moves on to the next image in this run,
                                                        // and the run is not recorded for this image.
                                                        continue;
                                                    }
                                                    try
                                                    {
                                                        strTex = mi.GetTexStringFromWMF(ce, strWMF);
                                                        // On success the TeX is wrapped in dollar signs, so
                                                        // x^2 becomes $x^2$. The later pass uses the dollar
                                                        // at either end to tell text from a picture path.
                                                        strmathType += "$";
                                                        strmathType += strTex;
                                                        strmathType += "$";
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        this._log.Write(string.Format("转换WMF({0})至latex失败：{1}", strWMF, ex.Message));
                                                        try
                                                        {
                                                            // Fallback rendering: the WMF is drawn on white at a
                                                            // scale of DpiX ÷ 96. The bitmap is ratio × size ÷
                                                            // DPI × 100 pixels, so at 96 DPI a width of 960
                                                            // gives 1000 px, and the saved PNG is cut to a
                                                            // tenth, 100 px.
                                                            using (Metafile wmf = new Metafile(strWMF))
                                                            {
                                                                var head = wmf.GetMetafileHeader();
                                                                var ratio = head.DpiX / 96;

                                                                using (Bitmap img = new Bitmap((int)(ratio * wmf.Width / head.DpiX * 100), (int)(ratio * wmf.Height / head.DpiY * 100)))
                                                                {
                                                                    using (Graphics graph = Graphics.FromImage(img))
                                                                    {
                                                                        graph.Clear(System.Drawing.Color.White);
                                                                        graph.ScaleTransform(ratio, ratio);
                                                                        graph.DrawImage(wmf, 0, 0);
                                                                    }

                                                                    int nWidth = (int)(img.Width * 0.1);
                                                                    int nHeight = (int)(img.Height * 0.1);
                                                                    Bitmap bitMap = zoomImage(img, nWidth, nHeight);
                                                                    bitMap.Save(strImg, ImageFormat.Png);
                                                                    // The result becomes 'path,WxH' instead of TeX, for
                                                                    // example C:\t\image_1002.png,100x40, which is split
                                                                    // apart again when the picture is inserted.
                                                                    strmathType = strImg + string.Format(",{0}x{1}", nWidth, nHeight);
                                                                }
                                                            }
                                                        }
                                                        catch (Exception ex_temp)
                                                        {
                                                            this._log.Write(string.Format("转换WMF({0})至PNG图片失败：{1}", strWMF, ex_temp.Message));
                                                            continue;
                                                        }
                                                    }
                                                    strMrTxt.Add(strmathType);
                                                    mr.Add(wrun);
                                                    Console.Out.WriteLine(strmathType);
                                                    _log.Write(string.Format("转换WMF({0})至laTex({1})成功.", strWMF, strmathType));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Each recorded run is emptied first, which also drops its run properties, and
                    // is then refilled with a picture or text.
                    for (int i = 0; i < mr.Count; ++i)
                    {
                        //获取节点WMF图片的宽高信息，转换为Latex时，可根据宽高信息来制作LatexImage
                        mr[i].RemoveAllChildren();
                        // A result that neither starts nor ends with $ is a 'path,WxH' picture.
                        // The PNG is added as a new image part, and an inline picture sized from W
                        // and H is placed in the run. Anything else is written as literal text.
                        if (!strMrTxt[i][0].Equals('$') && !strMrTxt[i][strMrTxt[i].Length - 1].Equals('$'))
                        {
                            // The image count taken before the part is added feeds the picture
                            // name; with three existing images this one is named Picture 4.
                            int nMathImgCount = mp.ImageParts.Count();
                            string[] strTxtArr = strMrTxt[i].Split(',');
                            string[] strImgSize = strTxtArr[1].Split('x');
                            //创建图片对象并写入文档
                            ImagePart ipImg = mp.AddImagePart(ImagePartType.Png);
                            //将图片流写入文档
                            FileStream wmfStream = File.Open(strTxtArr[0], FileMode.Open);
                            wmfStream.Seek(0, SeekOrigin.Begin);
                            ipImg.FeedData(wmfStream);
                            wmfStream.Close();
                            AddImageToRun(mr[i], mp.GetIdOfPart(ipImg), nMathImgCount, int.Parse(strImgSize[0]), int.Parse(strImgSize[1]));
                        }
                        else
                        {
                            mr[i].Append(new W.Text(strMrTxt[i]));
                        }
                    }

                    // Each rendered math element gets a GIF image part and is preceded by a
                    // picture sized from the GIF's own pixel dimensions. The element is then
                    // emptied and removed, so the picture takes its place in the paragraph.
                    for (int i = 0; i < me.Count; ++i)
                    {
                        //获取节点图片的宽高信息，转换为Latex时，可根据宽高信息来制作LatexImage
                        int nMathImgCount = mp.ImageParts.Count();
                        ImagePart ipImg = mp.AddImagePart(ImagePartType.Gif);

                        //将图片流写入文档
                        FileStream wmfStream = File.Open(strMrImg[i], FileMode.Open);
                        wmfStream.Seek(0, SeekOrigin.Begin);
                        ipImg.FeedData(wmfStream);
                        wmfStream.Close();
                        // The image is loaded from the file only to read its size, and is disposed
                        // right after so that the file is released.
                        System.Drawing.Image pImgWmf = System.Drawing.Image.FromFile(strMrImg[i]);
                        InsertImage(me[i], mp.GetIdOfPart(ipImg), nMathImgCount, pImgWmf.Width, pImgWmf.Height);
                        pImgWmf.Dispose();

                        me[i].RemoveAllChildren();
                        me[i].Parent.RemoveChild<OpenXmlElement>(me[i]);
                    }

                    doc.Save();
                    document.Close();
                }
            }
            catch (Exception ex)
            {
                this._log.Write(string.Format("文档（{0}）打开失败：{1}", strTemp, ex.Message));
                return -2;
            }
            return 0;
        }
        /// <summary>
        /// Prepares a document for HTML output by rewriting strTemp in place. eq fields become
        /// LaTeX text runs. Equation objects with ProgId Equation.DSMT4 or Equation.3 that convert
        /// to MathML become {image_N} tokens whose MathML is in image_N.txt in strTempDir. Objects
        /// that fail become small PNG pictures, and paragraph-level math becomes tokens too.
        /// Returns -1 when the temp folder cannot be cleared, -2 when the document cannot be
        /// processed, and 0 otherwise.
        /// </summary>
        protected int ConvertMathML2Tex2(string strTemp, string strTempDir)
        {
            int nMathIndex = 1000;
            MTSDKImpl mi = new MTSDKImpl();
            ConvertEquation ce = new ConvertEquation();
            string strWMF = "";
            string strImg = "";
            string strmathType = "";
            string strTex = "";
            string strMathML = "";
            try
            {
                string[] strFiles = Directory.GetFileSystemEntries(strTempDir);
                strFiles.ToList().ForEach(f =>
                {
                    if (File.Exists(f))
                    {
                        // .txt is cleared as well, because this method writes its MathML files
                        // there and ReplaceMathML looks up each token by that file name.
                        if (f.Contains(".png") || f.Contains(".gif") || f.Contains(".jpg") || f.Contains(".bmp") || f.Contains(".wmf") || f.Contains(".html") || f.Contains(".txt"))
                        {
                            File.Delete(f);
                        }
                    }
                });

                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                this._log.Write(string.Format("清空缓存目录（{0}）文件失败：{1}", strTempDir, ex.Message));
                return -1;
            }
            try
            {
                using (WordprocessingDocument document = WordprocessingDocument.Open(strTemp, true))
                {
                    MainDocumentPart mp = document.MainDocumentPart;
                    W.Document doc = mp.Document;
                    List<W.Run> mr = new List<W.Run>();
                    // Parallel lists: mr pairs with strMrT_MathML (token runs), mrr with strMrTxt
                    // (picture runs), me with strMrImg (math elements), and wrs with wrsType
                    // (field runs and their code text). Each pair is appended together, so index i
                    // lines up.
                    List<W.Run> mrr = new List<W.Run>();
                    List<OpenXmlElement> me = new List<OpenXmlElement>();
                    List<string> strMrImg = new List<string>();
                    List<string> strMrTxt = new List<string>();
                    List<string> strMrT_MathML = new List<string>();
                    List<List<W.Run>> wrs = new List<List<W.Run>>();
                    List<string> wrsType = new List<string>();
                    foreach (W.Paragraph p in doc.Descendants<W.Paragraph>())
                    {
                        // Field tracking is per paragraph. runList and runType are reset for each
                        // paragraph, so a field that starts in one paragraph and ends in another
                        // is closed with only the runs of the paragraph where it ends.
                        string runType = ""; //如果有Run，存储runtype的属性
                        List<W.Run> runList = new List<W.Run>();
                        foreach (OpenXmlElement oxe in p.Elements())
                        {
                            string strOuterXml = oxe.OuterXml;
                            if (strOuterXml.Contains("oMath"))
                            {
                                //进行OfficeMath元素转换
                                Console.Out.WriteLine(strOuterXml);
                                ++nMathIndex;
                                strImg = strTempDir + "image_" + nMathIndex + ".gif";
                                // This name is passed without a folder, while the WMF branch below
                                // writes its .txt into strTempDir.
                                strMathML = "image_" + nMathIndex + ".txt";
                                if (mi.GetGifFromMathML(ce, strOuterXml, strImg, strMathML) == true)
                                {
                                    me.Add(oxe);
                                    strMrImg.Add(strImg);
                                }
                            }
                            else if (oxe is W.Run)
                            {
                                W.Run wrun = (W.Run)oxe;
                                //查找Run节点是否是域代码
                                foreach (OpenXmlElement oxr in wrun.ChildElements)
                                {
                                    if (oxr is W.FieldChar)
                                    {
                                        W.FieldChar fc = (W.FieldChar)oxr; //取出域标识
                                        // A begin mark adds its run to the current list and clears
                                        // the collected code text, but it does not start a new
                                        // list. The list is recorded with its code text and
                                        // replaced only at an end mark. Runs holding a separate
                                        // mark or only result text are never added, so they remain
                                        // in the document when the field is replaced.
                                        if (fc.FieldCharType == W.FieldCharValues.Begin)
                                        {
                                            runList.Add(wrun);
                                            runType = "";
                                        }
                                        else if (fc.FieldCharType == W.FieldCharValues.End)
                                        {
                                            runList.Add(wrun);
                                            wrs.Add(runList);
                                            wrsType.Add(runType);
                                            runList = new List<W.Run>();
                                        }
                                    }
                                    else if (oxr is W.FieldCode)
                                    {
                                        W.FieldCode fCode = (W.FieldCode)oxr; //域代码
                                        // Code text from several runs is joined, so ' eq \f('
                                        // followed by '1,2)' gives ' eq \f(1,2)'.
                                        runType += fCode.Text;
                                        runList.Add(wrun);
                                    }
                                    else if (oxr is W.EmbeddedObject)
                                    {
                                        W.EmbeddedObject eEbj = (W.EmbeddedObject)oxr;
                                        foreach (Vml.Office.OleObject ole in eEbj.Descendants<Vml.Office.OleObject>())
                                        {
                                            if (ole.ProgId.ToString().Equals("Equation.DSMT4")
                                            || ole.ProgId.ToString().Equals("Equation.3"))
                                            {
                                                foreach (Vml.ImageData imgData in wrun.Descendants<Vml.ImageData>())
                                                {
                                                    ImagePart imgPart = (ImagePart)mp.GetPartById(imgData.RelationshipId);
                                                    if (imgPart.ContentType.Equals("image/x-wmf"))
                                                    {
                                                        //从装载的Word文件中取出图片,保存至Img文件中
                                                        ++nMathIndex;
                                                        strWMF = strTempDir + "image_" + nMathIndex + ".wmf";
                                                        strImg = strTempDir + "image_" + nMathIndex + ".png";
                                                        strmathType = "";
                                                        try
                                                        {
                                                            Stream stream1 = imgPart.GetStream();
                                                            FileStream fs1 = File.Create(strWMF);
                                                            stream1.Seek(0, SeekOrigin.Begin);
                                                            stream1.CopyTo(fs1);
                                                            fs1.Close();
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            this._log.Write(string.Format("生成WMF文件({0})失败：{1}", strWMF, ex.Message));
                                                            continue;
                                                        }
                                                        try
                                                        {
                                                            strTex = mi.GetTexStringFromWMF(ce, strWMF);
                                                            // An empty TeX string counts as failure. A non-empty
                                                            // one only opens the way: the WMF is converted
                                                            // again, to MathML text with the named translator,
                                                            // and only that file is used later. Any failure
                                                            // drops to the picture fallback below.
                                                            if (strTex.Length > 0)
                                                            {
                                                                strMathML = strTempDir + "image_" + nMathIndex + ".txt";
                                                                //判断是否转换为MathML
                                                                if (ce.Convert(new EquationInputFileWMF(strWMF), new
                                                                    EquationOutputFileText(strMathML, "MathML2 (m namespace).tdl")))
                                                                {
                                                                    // The WMF path is stored, not the .txt path. The
                                                                    // token later takes its file stem, which names the
                                                                    // .txt written beside it.
                                                                    strMrT_MathML.Add(strWMF);
                                                                    mr.Add(wrun);
                                                                }
                                                                else
                                                                {
                                                                    throw new Exception("无效的转换.");
                                                                }
                                                            }
                                                            else
                                                            {
                                                                throw new Exception("无效的转换.");
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            this._log.Write(string.Format("转换WMF({0})至MathML失败：{1}", strWMF, ex.Message));

                                                            try
                                                            {
                                                                using (Metafile wmf = new Metafile(strWMF))
                                                                {
                                                                    var head = wmf.GetMetafileHeader();
                                                                    var ratio = head.DpiX / 96;

                                                                    using (Bitmap img = new Bitmap((int)(ratio * wmf.Width / head.DpiX * 100), (int)(ratio * wmf.Height / head.DpiY * 100)))
                                                                    {
                                                                        using (Graphics graph = Graphics.FromImage(img))
                                                                        {
                                                                            graph.Clear(System.Drawing.Color.White);
                                                                            graph.ScaleTransform(ratio, ratio);
                                                                            graph.DrawImage(wmf, 0, 0);
                                                                        }

                                                                        // The same rendering as in ConvertMathML2Tex, but
                                                                        // shrunk to 4%, so the 1000 px example becomes 40
                                                                        // px.
                                                                        int nWidth = (int)(img.Width * 0.04);
                                                                        int nHeight = (int)(img.Height * 0.04);
                                                                        Bitmap bitMap = zoomImage(img, nWidth, nHeight);
                                                                        bitMap.Save(strImg, ImageFormat.Png);
                                                                        strmathType = strImg + string.Format(",{0}x{1}", nWidth, nHeight);
                                                                        strMrTxt.Add(strmathType);
                                                                        mrr.Add(wrun);
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception ex_temp)
                                                            {
                                                                this._log.Write(string.Format("转换WMF({0})至PNG图片失败：{1}", strWMF, ex_temp.Message));
                                                                continue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Fields are handled first. Only code text containing the lowercase substring
                    // eq is converted; other fields keep their runs unchanged.
                    for (int i = 0; i < wrs.Count; ++i)
                    {
                        try
                        {
                            if (wrsType[i].Contains("eq"))
                            {
                                string strLatex = EqToLatex.ParseToLatex(wrsType[i]);

                                // The LaTeX run goes in front of the field's first run: after the
                                // nearest earlier sibling run if there is one, otherwise directly
                                // before the first run. Every collected run of the field is then
                                // emptied and removed.
                                W.Run prevSibling = wrs[i][0].PreviousSibling<W.Run>();
                                W.Run latexRun = new W.Run(new W.Text() { Text = strLatex });
                                if (prevSibling != null)
                                {
                                    prevSibling.InsertAfterSelf(latexRun);
                                }
                                else
                                {
                                    wrs[i][0].InsertBeforeSelf(latexRun);
                                }
                                for (int j = 0; j < wrs[i].Count; ++j)
                                {
                                    wrs[i][j].RemoveAllChildren();
                                    wrs[i][j].Parent.RemoveChild<W.Run>(wrs[i][j]);
                                }
                            }
                        } catch (Exception erWrs)
                        {
                            // A failing field is logged and the remaining fields are still
                            // processed.
                            _log.Write(string.Format("处理eq域公式Run节点失败：{0}.", erWrs.Message));
                        }
                    }

                    for (int i = 0; i < mrr.Count; ++i)
                    {
                        try
                        {
                            //获取节点WMF图片的宽高信息，转换为Latex时，可根据宽高信息来制作LatexImage
                            mrr[i].RemoveAllChildren();

                            // The same picture insertion as in ConvertMathML2Tex, sized from the
                            // 'path,WxH' string.
                            int nMathImgCount = mp.ImageParts.Count();
                            string[] strTxtArr = strMrTxt[i].Split(',');
                            string[] strImgSize = strTxtArr[1].Split('x');
                            //创建图片对象并写入文档
                            ImagePart ipImg = mp.AddImagePart(ImagePartType.Png);
                            //将图片流写入文档
                            FileStream wmfStream = File.Open(strTxtArr[0], FileMode.Open);
                            wmfStream.Seek(0, SeekOrigin.Begin);
                            ipImg.FeedData(wmfStream);
                            wmfStream.Close();
                            AddImageToRun(mrr[i], mp.GetIdOfPart(ipImg), nMathImgCount, int.Parse(strImgSize[0]), int.Parse(strImgSize[1]));
                        }
                        catch (Exception erMrr)
                        {
                            _log.Write(string.Format("插入公式图片失败：{0}.", erMrr.Message));
                        }
                    }

                    for (int i = 0; i < mr.Count; ++i)
                    {
                        try
                        {
                            // The run keeps only a {stem} token taken from the WMF name.
                            // C:\t\image_1003.wmf gives '\image_1003.wmf'; dropping the leading
                            // separator and the four-character extension leaves {image_1003}.
                            mr[i].RemoveAllChildren();
                            int nFineIdx = strMrT_MathML[i].LastIndexOf("\\");
                            string strFileName = strMrT_MathML[i].Substring(nFineIdx);
                            mr[i].Append(new W.Text(@"{" + strFileName.Substring(1, strFileName.Length - 5) + "}"));
                        }
                        catch (Exception erMrt)
                        {
                            _log.Write(string.Format("写入公式图片或Latex失败：{0}.", erMrt.Message));
                        }
                    }

                    for (int i = 0; i < me.Count; ++i)
                    {
                        try
                        {
                            int nFineIdx = strMrImg[i].LastIndexOf("\\");
                            string strFileName = strMrImg[i].Substring(nFineIdx);

                            // For math elements, the token comes from the GIF name in the same way
                            // and goes into a new run after the element, which is then removed;
                            // image_1001.gif gives {image_1001}.
                            me[i].Parent.InsertAfter(new W.Run(
                                new W.Text(@"{" + strFileName.Substring(1, strFileName.Length - 5) + "}")), me[i]);

                            me[i].RemoveAllChildren();
                            me[i].Parent.RemoveChild<OpenXmlElement>(me[i]);
                        }
                        catch (Exception erMe)
                        {
                            _log.Write(string.Format("写入公式格式MathML失败：{0}.", erMe.Message));
                        }
                    }
                    doc.Save();
                    document.Close();
                }
            }
            catch (Exception ex)
            {
                _log.Write(string.Format("文档（{0}）打开失败：{1}", strTemp, ex.Message));
                return -2;
            }
            return 0;
        }
        /// <summary>
        /// 将docx格式文件转换为html格式文件（借助Gembox）
        /// </summary>
        public int SaveAsHtml(string docFilePath, string strDir)
        {
            //准备临时目录
            string strTemp = strDir + @"\docx\temp\";
            string strtempDocxFile = strTemp + "\\temp.docx";
            string strOutputHtml = strTemp + "doc.html";
            // Returns -1 if the temp folder cannot be created, passes on -1 or -2 from
            // ConvertMathML2Tex2, returns -2 if GemBox.Document cannot load or save, and returns 0
            // once doc.html has been written and its tokens replaced. The delete and copy steps
            // are outside any try, so a locked or missing file throws to the caller.
            try
            {
                if (!Directory.Exists(strTemp))
                {
                    Directory.CreateDirectory(strTemp);
                }
            }
            catch (Exception ex)
            {
                _log.Write(string.Format("创建临时目录({0})失败：{1}", strTemp, ex.Message));
                return -1;
            }
            if (File.Exists(strtempDocxFile))
            {
                File.Delete(strtempDocxFile);
            }
            // All conversion works on this copy, so the caller's document is not modified.
            File.Copy(docFilePath, strtempDocxFile, true);
            //在已复制临时文件中，将MathML格式转Latex
            int nRt = ConvertMathML2Tex2(strtempDocxFile, strTemp);
            // HTML is produced only after every equation in the copy has been turned into a token,
            // picture or text.
            if (nRt.Equals(0))
            {
                try
                {
                    // The GemBox.Document license must be set before DocumentModel.Load is called.
                    ComponentInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");

                    //HTML格式转换
                    var doc = DocumentModel.Load(strtempDocxFile);
                    //Save document as HTML file.
                    var options = new HtmlSaveOptions()
                    {
                        HtmlType = HtmlType.Html,
                        EmbedImages = true,
                        UseSemanticElements = true,
                        IgnoreStyles = false//表示解析样式
                    };
                    // Images are embedded in the HTML itself, so doc.html needs no picture files
                    // beside it. The {image_N} tokens pass through as ordinary text.
                    doc.Save(strOutputHtml, options);
                    // doc.html is in the same folder as the image_N.txt files written above, and
                    // ReplaceMathML finds that folder from the HTML path.
                    ReplaceMathML(strOutputHtml);
                    return 0;
                }
                catch (Exception ex)
                {
                    _log.Write(string.Format("生成HTML文件({0})失败：{1}", strOutputHtml, ex.Message));
                    return -2;
                }
            }
            else
            {
                return nRt;
            }
        }
        public void ReplaceMathML(string htmlFile)
        {
            // Replaces each {image_NNNN} token in an HTML file with the MathML held in the
            // same-named .txt file in the HTML file's folder, then rewrites the file as UTF-8. The
            // pattern requires exactly four digits, which holds for the numbers 1001 to 9999 that
            // the converters produce.
            string content = File.ReadAllText(htmlFile);

            int nIndex = htmlFile.LastIndexOf("\\");
            // htmlFile must contain a backslash. The folder is everything before the last one,
            // with the separator added back.
            string strTemp = htmlFile.Substring(0, nIndex) + "\\";
            string tempFile1 = "";
            string pattern = @"\{image_\d{4}\}";
            string strReplace = "";
            string strExistHtml = content;

            string strEndFlag = "</m:annotation>";
            string strReplaceTmp1 = "";
            int nPos1 = 0, nPos2 = 0;
            // Matches are taken from the original text while replacements go into a copy, so
            // inserted MathML is never searched for tokens. Replace swaps every copy of a token at
            // once, and a repeated match then finds nothing left to change.
            foreach (System.Text.RegularExpressions.Match match1 in System.Text.RegularExpressions.Regex.Matches(content, pattern))
            {
                Console.WriteLine(match1.Value);
                try
                {
                    // {image_1003} becomes image_1003.txt in the HTML folder. A missing or
                    // unreadable file is logged, and that token stays in the HTML.
                    tempFile1 = match1.Value.Substring(1, match1.Value.Length - 2) + ".txt";
                    tempFile1 = strTemp + tempFile1;
                    strReplace = File.ReadAllText(tempFile1);
                    // Namespace declarations and mml prefixes are stripped so that the MathML can
                    // be placed inside HTML.
                    strReplace = strReplace.Replace("xmlns:m=\"http://schemas.openxmlformats.org/officeDocument/2006/math\"", "");
                    strReplace = strReplace.Replace("mml:", "");
                    strReplace = strReplace.Replace(":mml", "");

                    // Everything from the first <m:annotation to the end of the last
                    // </m:annotation> is cut out. Only when both are found are the two translator
                    // comments removed, every m: prefix dropped and block display changed: <m:math
                    // display='block'><m:mi>x</m:mi></m:math> becomes <math
                    // display='INNER'><mi>x</mi></math>. Without an annotation, the prefixed text
                    // is inserted as it is.
                    nPos1 = strReplace.IndexOf("<m:annotation");
                    nPos2 = strReplace.LastIndexOf("</m:annotation>");
                    if (nPos1 > -1 && nPos2 > -1)
                    {
                        strReplaceTmp1 = strReplace.Substring(nPos1, nPos2 - nPos1 + strEndFlag.Length);
                        strReplace = strReplace.Replace(strReplaceTmp1, "");
                        strReplace = strReplace.Replace("<!-- MathType@Translator@5@5@MathML2 (m namespace).tdl@MathML 2.0 (m namespace)@ -->", "");
                        strReplace = strReplace.Replace("<!-- MathType@End@5@5@ -->", "");
                        strReplace = strReplace.Replace("m:", "");
                        strReplace = strReplace.Replace("math display='block'", "math display='INNER'");
                    }

                    strExistHtml = strExistHtml.Replace(match1.Value, strReplace);
                }
                catch (Exception ex)
                {
                    _log.Write(string.Format("读取({0})MathML内容到html失败：{1}", tempFile1, ex.Message));
                    continue;
                }
            }
            try
            {
                // The file is deleted and then rewritten because File.OpenWrite does not truncate,
                // and an existing longer file would otherwise keep trailing bytes.
                File.Delete(htmlFile);
                using (FileStream file = File.OpenWrite(htmlFile))
                {
                    byte[] buffer = Encoding.UTF8.GetBytes(strExistHtml);
                    file.Write(buffer, 0, buffer.Length);
                }
            }
            catch (Exception e)
            {
                _log.Write(string.Format("刷新html内容失败：{0}", e.Message));
            }
        }
        /// <summary>
        /// 新模板-下载docx-封面+正文+封底
        /// 通过html，在Word文档内容是Altchunk这形式替代
        /// </summary>
        public int DownloadDocx(string dataFile)
        {
            // Reads the job JSON and builds a cover into head.docx and a back page into tail.docx
            // under Workdir\docx\temp\. It then merges cover, content.docx and back page into
            // Output. Returns 1 if the cover fails, 2 if the back page fails, 3 if the merge
            // throws, and 0 otherwise, including when Output is empty and no merge is done.
            // content.docx must already exist in that folder.
            List<string> fileList = new List<string>();
            string strJsonData = File.ReadAllText(dataFile, Encoding.UTF8);
            DowLoadDataStruct pDowLoadDataStruct = JsonConvert.DeserializeObject<DowLoadDataStruct>(strJsonData);
            // A logger bound to the job's log file. The merge below runs on a new CWordImpl that
            // shares it, so those steps log there and not to this instance's log.
            CLog log = new CLog();
            log.LogFile = pDowLoadDataStruct.Log;
            // Workdir is concatenated directly and must end with a separator; C:\w\ gives
            // C:\w\docx\temp\head.docx.
            string strHead = pDowLoadDataStruct.Workdir + "docx\\temp\\head.docx";
            string strContent = pDowLoadDataStruct.Workdir + "docx\\temp\\content.docx";
            string strTail = pDowLoadDataStruct.Workdir + "docx\\temp\\tail.docx";
            fileList.Add(strHead);
            fileList.Add(strContent);
            fileList.Add(strTail);
            //生成并输出封面文档
            GenerateHead gh = new GenerateHead();
            int nDocxType = 1;
            // The fields are read through Length before any try, so a null field throws to the
            // caller. int.TryParse sets nDocxType to 0 when Type is not a number, so 'abc' gives
            // 0, while an empty Type keeps 1.
            if (pDowLoadDataStruct.Type.Length > 0) int.TryParse(pDowLoadDataStruct.Type, out nDocxType);
            // Each setter runs only for a non-empty field; empty fields are not passed to the
            // generator.
            if (pDowLoadDataStruct.Title.Length > 0) gh.SetTitleData(pDowLoadDataStruct.Title);
            if (pDowLoadDataStruct.Grade.Length > 0) gh.SetGradeData(pDowLoadDataStruct.Grade);
            if (pDowLoadDataStruct.Teacher.Length > 0) gh.SetTeacherData(pDowLoadDataStruct.Teacher);
            if (pDowLoadDataStruct.School.Length > 0) gh.SetSchoolData(pDowLoadDataStruct.School);
            if (pDowLoadDataStruct.Date.Length > 0) gh.SetDateData(pDowLoadDataStruct.Date);
            try
            {
                gh.SetDocxType(nDocxType);
                gh.CreatePackage(fileList[0]);
            }
            catch (Exception ex_head)
            {
                log.Write("封面生成失败：" + ex_head.Message);
                return 1;
            }

            //生成并输出封底文档
            GenerateTail gt = new GenerateTail();
            try
            {
                if (pDowLoadDataStruct.Qrcode.Length > 0) gt.SetQrcodePicture(pDowLoadDataStruct.Qrcode);
                gt.CreatePackage(fileList[2]);
            }
            catch (Exception ex_tail)
            {
                log.Write("封底生成失败：" + ex_tail.Message);
                return 2;
            }

            //最后生成文档下载.
            if (pDowLoadDataStruct.Output.Length > 0)
            {
                CWordImpl csp = new CWordImpl(log);
                try
                {
                    //文档设置居中对齐和分页符
                    csp.SetParagraphAlignCenter(fileList[1]);
                    // SetParagraphAlignCenter logs its own errors and never throws. Only Combine2
                    // failures, including its unguarded file copies and deletes, reach the catch
                    // and give 3.
                    csp.Combine2(fileList, pDowLoadDataStruct.Output);
                }
                catch (Exception ex)
                {
                    log.Write("合成docx下载文件失败：" + ex.Message);
                    return 3;
                }
            }
            return 0;
        }
        /// <summary>
        /// 新模板-下载docx
        /// 通过html，在Word文档内容是Run节点替代
        /// </summary>
        public int DownloadDocx2(string dataFile)
        {
            // A variant without a back page. The cover from GenerateHeadNew also takes the QR
            // code, scores and time, and description. content.docx is cleaned by ReBuild, and a
            // copy of the cover receives content.docx as one altChunk after its last paragraph
            // before being copied to Output. Returns 1 if the cover fails, 2 if the merge fails,
            // and 0 otherwise.
            List<string> fileList = new List<string>();
            string strJsonData = File.ReadAllText(dataFile, Encoding.UTF8);
            DowLoadDataStruct pDowLoadDataStruct = JsonConvert.DeserializeObject<DowLoadDataStruct>(strJsonData);
            CLog log = new CLog();
            log.LogFile = pDowLoadDataStruct.Log;
            string strHead = pDowLoadDataStruct.Workdir + "docx\\temp\\head.docx";
            string strContent = pDowLoadDataStruct.Workdir + "docx\\temp\\content.docx";
            fileList.Add(strHead);
            fileList.Add(strContent);
            //生成并输出封面文档
            GenerateHeadNew ghn = new GenerateHeadNew();
            int nDocxType = 1;
            if (pDowLoadDataStruct.Type.Length > 0) int.TryParse(pDowLoadDataStruct.Type, out nDocxType);
            if (pDowLoadDataStruct.Title.Length > 0) ghn.SetTitleData(pDowLoadDataStruct.Title);
            if (pDowLoadDataStruct.Grade.Length > 0) ghn.SetGradeData(pDowLoadDataStruct.Grade);
            if (pDowLoadDataStruct.Teacher.Length > 0) ghn.SetTeacherData(pDowLoadDataStruct.Teacher);
            if (pDowLoadDataStruct.School.Length > 0) ghn.SetSchoolData(pDowLoadDataStruct.School);
            if (pDowLoadDataStruct.Date.Length > 0) ghn.SetDateData(pDowLoadDataStruct.Date);
            if (pDowLoadDataStruct.Qrcode.Length > 0) ghn.SetQrcodePicture(pDowLoadDataStruct.Qrcode);
            // Scores and time are passed together, time first, whenever either of them is
            // non-empty.
            if (pDowLoadDataStruct.Total_Scores.Length > 0 || pDowLoadDataStruct.Total_Time.Length > 0) ghn.SetScorceAndTime(pDowLoadDataStruct.Total_Time, pDowLoadDataStruct.Total_Scores);
            if (pDowLoadDataStruct.Descrip.Length > 0) ghn.SetDescription(pDowLoadDataStruct.Descrip);

            try
            {
                ghn.CreatePackage(fileList[0]);
            }
            catch (Exception ex_head)
            {
                log.Write("封面生成失败：" + ex_head.Message);
                return 1;
            }

            //清理正文内容中的??符号
            ReBuild(fileList[1]);

            //最后生成文档下载.
            if (pDowLoadDataStruct.Output.Length > 0)
            {
                // The same work folder as the inputs. temp.docx is the cover copy that becomes the
                // output.
                string strWorkDir = pDowLoadDataStruct.Workdir + "docx\\temp\\";
                string strTemp = strWorkDir + "temp.docx";
                if (File.Exists(strTemp))
                {
                    File.Delete(strTemp);
                }
                // This copy is outside the try, so a missing cover file throws to the caller.
                File.Copy(fileList[0], strTemp, true);
                try
                {
                    using (WordprocessingDocument doc = WordprocessingDocument.Open(strTemp, true))
                    {
                        string altChunkId1 = "AltChunkId1";
                        MainDocumentPart mainPart = doc.MainDocumentPart;

                        // Add a new AlternativeFormatImportPart.
                        AlternativeFormatImportPart chunk = mainPart.AddAlternativeFormatImportPart(
                            AlternativeFormatImportPartType.WordprocessingML, altChunkId1);

                        // Feed the chunk data to the AlternativeFormatImportPart.
                        using (FileStream fileStream = File.Open(fileList[1], FileMode.Open))
                            chunk.FeedData(fileStream);

                        // Create the AltChunk element that references the alternative format part.
                        // This element marks the place where the WordprocessingML document should be inserted.
                        AltChunk altChunk = new AltChunk();
                        altChunk.Id = altChunkId1;

                        // Insert the AltChunk after the last Paragraph. Then save the modified document.
                        mainPart.Document.Body.InsertAfter(altChunk, mainPart.Document.Body.Elements<W.Paragraph>().Last());
                        mainPart.Document.Save();
                        // The package is closed before copying so that the saved parts are on disk
                        // and the file is no longer held open. The using block's later dispose
                        // then acts on a closed package.
                        doc.Close();
                        //下载文档拷贝到指定目录
                        if (File.Exists(pDowLoadDataStruct.Output))
                        {
                            File.Delete(pDowLoadDataStruct.Output);
                        }
                        File.Copy(strTemp, pDowLoadDataStruct.Output);
                        if (File.Exists(strTemp))
                        {
                            File.Delete(strTemp);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged through this instance's logger, not the job log created above.
                    this._log.Write(string.Format("生成下载文件({0})失败：{1}", strTemp, ex.Message));
                    return 2;
                }
            }
            return 0;
        }
        /// <summary>
        /// 新模板-下载docx
        /// 通过html，在Word文档内容是Run节点替代
        /// </summary>
        public int DownloadDocx3(string dataFile,string htmlFile)
        {
            // Converts htmlFile to a .docx beside it with CreateDocxFromHtml, uses that as
            // content.docx, and then follows DownloadDocx2 without the description field. Returns
            // 3 if the converted file does not appear, 1 if the cover fails, 2 if the merge fails,
            // and 0 otherwise. Every '.html' in the path is replaced, so C:\w\page.html gives
            // C:\w\page.docx.
            string strDocxFile = htmlFile.Replace(".html", ".docx");
            if (File.Exists(strDocxFile))
            {
                // Deleting the file first means the existence check below only sees a file
                // produced by this call.
                File.Delete(strDocxFile);
            }

            List<string> fileList = new List<string>();
            string strJsonData = File.ReadAllText(dataFile, Encoding.UTF8);
            DowLoadDataStruct pDowLoadDataStruct = JsonConvert.DeserializeObject<DowLoadDataStruct>(strJsonData);
            //先将HTML转换为Docx
            CreateDocxFromHtml(htmlFile, pDowLoadDataStruct.Workdir + "docx\\temp\\");
            if (!File.Exists(strDocxFile))
            {
                return 3;
            }
            CLog log = new CLog();
            log.LogFile = pDowLoadDataStruct.Log;
            string strHead = pDowLoadDataStruct.Workdir + "docx\\temp\\head.docx";
            string strContent = pDowLoadDataStruct.Workdir + "docx\\temp\\content.docx";
            fileList.Add(strHead);
            fileList.Add(strContent);
            // Overwrites any earlier content.docx with the converted document.
            File.Copy(strDocxFile, strContent, true);
            //生成并输出封面文档
            GenerateHeadNew ghn = new GenerateHeadNew();
            int nDocxType = 1;
            if (pDowLoadDataStruct.Type.Length > 0) int.TryParse(pDowLoadDataStruct.Type, out nDocxType);
            if (pDowLoadDataStruct.Title.Length > 0) ghn.SetTitleData(pDowLoadDataStruct.Title);
            if (pDowLoadDataStruct.Grade.Length > 0) ghn.SetGradeData(pDowLoadDataStruct.Grade);
            if (pDowLoadDataStruct.Teacher.Length > 0) ghn.SetTeacherData(pDowLoadDataStruct.Teacher);
            if (pDowLoadDataStruct.School.Length > 0) ghn.SetSchoolData(pDowLoadDataStruct.School);
            if (pDowLoadDataStruct.Date.Length > 0) ghn.SetDateData(pDowLoadDataStruct.Date);
            if (pDowLoadDataStruct.Qrcode.Length > 0) ghn.SetQrcodePicture(pDowLoadDataStruct.Qrcode);
            if (pDowLoadDataStruct.Total_Scores.Length > 0 || pDowLoadDataStruct.Total_Time.Length > 0) ghn.SetScorceAndTime(pDowLoadDataStruct.Total_Time, pDowLoadDataStruct.Total_Scores);

            try
            {
                ghn.CreatePackage(fileList[0]);
            }
            catch (Exception ex_head)
            {
                log.Write("封面生成失败：" + ex_head.Message);
                return 1;
            }

            //清理正文内容中的??符号
            ReBuild(fileList[1]);

            //最后生成文档下载.
            if (pDowLoadDataStruct.Output.Length > 0)
            {
                string strWorkDir = pDowLoadDataStruct.Workdir + "docx\\temp\\";
                string strTemp = strWorkDir + "temp.docx";
                if (File.Exists(strTemp))
                {
                    File.Delete(strTemp);
                }
                File.Copy(fileList[0], strTemp, true);
                try
                {
                    using (WordprocessingDocument doc = WordprocessingDocument.Open(strTemp, true))
                    {
                        string altChunkId1 = "AltChunkId1";
                        MainDocumentPart mainPart = doc.MainDocumentPart;

                        // Add a new AlternativeFormatImportPart.
                        AlternativeFormatImportPart chunk = mainPart.AddAlternativeFormatImportPart(
                            AlternativeFormatImportPartType.WordprocessingML, altChunkId1);

                        // Feed the chunk data to the AlternativeFormatImportPart.
                        using (FileStream fileStream = File.Open(fileList[1], FileMode.Open))
                            chunk.FeedData(fileStream);

                        // Create the AltChunk element that references the alternative format part.
                        // This element marks the place where the WordprocessingML document should be inserted.
                        AltChunk altChunk = new AltChunk();
                        altChunk.Id = altChunkId1;

                        // Insert the AltChunk after the last Paragraph. Then save the modified document.
                        mainPart.Document.Body.InsertAfter(altChunk, mainPart.Document.Body.Elements<W.Paragraph>().Last());
                        mainPart.Document.Save();
                        doc.Close();
                        //下载文档拷贝到指定目录
                        if (File.Exists(pDowLoadDataStruct.Output))
                        {
                            File.Delete(pDowLoadDataStruct.Output);
                        }
                        File.Copy(strTemp, pDowLoadDataStruct.Output);
                        if (File.Exists(strTemp))
                        {
                            File.Delete(strTemp);
                        }
                    }
                }
                catch (Exception ex)
                {
                    this._log.Write(string.Format("生成下载文件({0})失败：{1}", strTemp, ex.Message));
                    return 2;
                }
            }
            return 0;
        }
        /// <summary>
        /// 替换正文内容中??所标识的空格符为转换的内容
        /// </summary>
        protected void ReBuild(string strFile)
        {
            // Works on a copy and replaces the original only after the copy has been saved, so a
            // failure before that point leaves strFile untouched. All errors are logged only. An
            // empty path does nothing.
            if (strFile.Length > 0)
            {
                try
                {
                    int nFineIdx = strFile.LastIndexOf("\\");
                    string strDir = strFile.Substring(0, nFineIdx);
                    // The folder is cut off without its trailing separator, so
                    // C:\w\docx\temp\content.docx gives C:\w\docx\tempcontent_temp.docx.
                    string strTemp = strDir + "content_temp.docx";
                    if (File.Exists(strTemp))
                    {
                        File.Delete(strTemp);
                    }
                    File.Copy(strFile, strTemp, true);

                    using (WordprocessingDocument doc = WordprocessingDocument.Open(strTemp, true))
                    {
                        MainDocumentPart mp = doc.MainDocumentPart;
                        W.Body body = mp.Document.Body;

                        foreach (W.Paragraph para in body.Descendants<W.Paragraph>())
                        {
                            foreach (W.Run run in para.Descendants<W.Run>())
                            {
                                foreach (W.Text t in run.Descendants<W.Text>())
                                {
                                    // A text that is exactly ?? becomes two spaces. Otherwise, a
                                    // text containing '? ?' has every ? turned into a space, so
                                    // 'a? ?b?' becomes 'a   b '. Any other question marks are left
                                    // alone.
                                    if (t.Text.Equals("??"))
                                    {
                                        t.Text = t.Text.Replace("??", "  ");
                                    }
                                    else if (t.Text.Contains("? ?"))
                                    {
                                        t.Text = t.Text.Replace("?", " ");
                                    }
                                }
                            }
                        }
                        mp.Document.Save();
                        doc.Close();
                    }

                    // The original is deleted and the fixed copy is put in its place. The copy
                    // itself stays in the folder.
                    File.Delete(strFile);
                    File.Copy(strTemp, strFile, true);
                } catch (Exception e)
                {
                    _log.Write(string.Format("修正正文内容失败：{0}", e.Message));
                }
            }
        }
        /// <summary>
        /// Downloads the bytes at url, decodes them as an image, and saves a PNG to localPath +
        /// math_{nIndx+1}.png, returning that path; nIndx 1000 gives math_1001.png. Download and
        /// decode errors are not caught. localPath is joined directly, so it must end with a
        /// separator.
        /// </summary>
        private string DownloadImage(string url, int nIndx = 1000, string localPath = "")
        {
            WebClient client = new WebClient();//创建客户端对象
            byte[] imageArray = client.DownloadData(url);//文件传输
            using (MemoryStream pMemoryStream = new MemoryStream(imageArray)) //创建IO流对象
            {
                System.Drawing.Image img = System.Drawing.Image.FromStream(pMemoryStream);//根据指定数据流创建图像对象
                // The file is numbered nIndx + 1, so each caller passes its own nIndx.
                string strTempFileName = localPath + string.Format("math_{0}.png", ++nIndx);
                // Re-encoding through a Bitmap writes PNG whatever format was downloaded.
                Bitmap bmp = new Bitmap(img);
                bmp.Save(strTempFileName, ImageFormat.Png);
                return strTempFileName;
            }
        }
        /// <summary>
        /// 将Html转换为docx文件
        /// </summary>
        /// <param name="htmlFile"></param>
        /// <param name="tempDir"></param>
        public void CreateDocxFromHtml(string htmlFile, string tempDir)
        {
            // Creates a new .docx beside htmlFile whose only body content is an altChunk holding
            // the HTML, so Word imports the HTML when the document is opened. Before the HTML is
            // stored, the star picture path is made absolute under tempDir. Every inline \( \)
            // formula is rendered to a PNG through the configured LaTeX renderer and swapped for
            // an img tag pointing at that file.
            string strDocx = htmlFile.Replace(".html", ".docx");
            MemoryStream memoryStream = new MemoryStream();
            // 1. 根据html创建新的Document
            using (WordprocessingDocument package = WordprocessingDocument.Create(strDocx, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                // Ensure the package has a MainDocumentPart
                MainDocumentPart mainPart = package.MainDocumentPart;

                // A newly created package has no main part, so a document with an empty body is
                // added and saved into it before the chunk part is attached.
                if (mainPart == null)
                {
                    mainPart = package.AddMainDocumentPart();
                    W.Body body = new W.Body();
                    W.Document document = new W.Document(body);
                    document.Save(mainPart);
                }

                string altChunkId = "AltChunkId1";
                // The chunk holds HTML text and is referenced by this id from the altChunk element
                // added at the end.
                AlternativeFormatImportPart chunk = mainPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.Html, altChunkId);

                //由于Html公式格式这是探测不出来，需要进行替换修复为latex格式
                using (var chunkStream = chunk.GetStream(FileMode.Create, FileAccess.Write))
                using (var streamWriter = new StreamWriter(chunkStream))
                {
                    // The HTML is read as UTF-8 and written back through a StreamWriter, whose
                    // default encoding is UTF-8.
                    string line = File.ReadAllText(htmlFile, Encoding.UTF8);
                    line = line.Replace("images/star.png", tempDir + "images/star.png");
                    // This matches inline \( ... \) LaTeX lazily. Each match is sent to the
                    // LaTeX renderer and replaced by a downloaded PNG <img>.
                    string pattern = "\\\\\\(.*?\\\\\\)";
                    int nMathIdx = 1000;
                    foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(line, pattern))
                    {
                        Console.WriteLine(match.Value);

                        // The request URL is the configured renderer address, then a \dpi{100}
                        // prefix, then the escaped formula with its \( \) delimiters included.
                        string strRendererUrl = MtInstallForm.McParamConfig.CfgAccessor.GetLatexRendererUrl() + @"\dpi{100}";
                        string strFormula = match.Value;
                        // Unicode symbols are rewritten as LaTeX commands padded with spaces so
                        // that a command does not merge with the following letters: αx becomes '
                        // \alpha x' and not \alphax.
                        strFormula = strFormula.Replace(@"&#39;", @"'");
                        strFormula = strFormula.Replace(@"▲", @"\blacktriangle");
                        strFormula = strFormula.Replace(@"⊥", @" \bot ");
                        strFormula = strFormula.Replace(@"□", @" \Box ");
                        strFormula = strFormula.Replace(@"∠", @" \angle ");
                        strFormula = strFormula.Replace(@"α", @" \alpha ");
                        strFormula = strFormula.Replace(@"θ", @" \theta ");
                        strFormula = strFormula.Replace(@"ο", @" o ");
                        strFormula = strFormula.Replace(@"υ", @" \upsilon ");
                        strFormula = strFormula.Replace(@"β", @" \beta ");
                        strFormula = strFormula.Replace(@"ϑ", @" \vartheta ");
                        strFormula = strFormula.Replace(@"π", @" \pi ");
                        strFormula = strFormula.Replace(@"ϕ", @" \phi ");
                        strFormula = strFormula.Replace(@"γ", @" \gamma ");
                        strFormula = strFormula.Replace(@"ι", @" \iota ");
                        strFormula = strFormula.Replace(@"ϖ", @" \varpi ");
                        strFormula = strFormula.Replace(@"φ", @" \varphi ");
                        strFormula = strFormula.Replace(@"δ", @" \delta ");
                        strFormula = strFormula.Replace(@"κ", @" \kappa ");
                        strFormula = strFormula.Replace(@"ρ", @" \rho ");
                        strFormula = strFormula.Replace(@"χ", @" \chi ");
                        strFormula = strFormula.Replace(@"ϵ", @" \epsilon ");
                        strFormula = strFormula.Replace(@"λ", @" \lambda ");
                        strFormula = strFormula.Replace(@"ϱ", @" \varrho ");
                        strFormula = strFormula.Replace(@"ε", @" \varepsilon ");
                        strFormula = strFormula.Replace(@"µ", @" \mu ");
                        strFormula = strFormula.Replace(@"σ", @" \sigma ");
                        strFormula = strFormula.Replace(@"ω", @" \omega ");
                        strFormula = strFormula.Replace(@"ζ", @" \zeta ");
                        strFormula = strFormula.Replace(@"ν", @" \nu ");
                        strFormula = strFormula.Replace(@"ς", @" \varsigma ");
                        strFormula = strFormula.Replace(@"η", @" \eta ");
                        strFormula = strFormula.Replace(@"ξ", @" \xi ");
                        strFormula = strFormula.Replace(@"τ", @" \tau ");
                        strFormula = strFormula.Replace(@"Γ", @" \Gamma ");
                        strFormula = strFormula.Replace(@"Λ", @" \Lambda ");
                        strFormula = strFormula.Replace(@"Σ", @" \Sigma ");
                        strFormula = strFormula.Replace(@"Ψ", @" \Psi ");
                        strFormula = strFormula.Replace(@"∆", @" \Delta ");
                        strFormula = strFormula.Replace(@"Ξ", @" \Xi ");
                        strFormula = strFormula.Replace(@"Υ", @" \Upsilon ");
                        strFormula = strFormula.Replace(@"Ω", @" \Omega ");
                        strFormula = strFormula.Replace(@"Θ", @" \Theta ");
                        strFormula = strFormula.Replace(@"Π", @" \Pi ");
                        strFormula = strFormula.Replace(@"Φ", @" \Phi ");
                        strFormula = strFormula.Replace(@"Γ", @" \varGamma ");
                        strFormula = strFormula.Replace(@"Λ", @" \varLambda ");
                        strFormula = strFormula.Replace(@"Σ", @" \varSigma ");
                        strFormula = strFormula.Replace(@"Ψ", @" \varPsi ");
                        strFormula = strFormula.Replace(@"∆", @" \varDelta ");
                        strFormula = strFormula.Replace(@"Ξ", @" \varXi ");
                        strFormula = strFormula.Replace(@"Υ", @" \varUpsilon ");
                        strFormula = strFormula.Replace(@"Ω", @" \varOmega ");
                        strFormula = strFormula.Replace(@"Θ", @" \varTheta ");
                        strFormula = strFormula.Replace(@"Π", @" \varPi ");
                        strFormula = strFormula.Replace(@"Φ", @" \varPhi ");
                        // Operators are spaced in the same way, so a+b becomes 'a + b'.
                        strFormula = strFormula.Replace(@"+", @" + ");
                        strFormula = strFormula.Replace(@"−", @" - ");
                        strFormula = strFormula.Replace(@"±", @" \pm ");
                        strFormula = strFormula.Replace(@"∓", @" \mp ");
                        strFormula = strFormula.Replace(@"◁", @" \triangleleft ");
                        strFormula = strFormula.Replace(@"·", @" \cdot ");
                        strFormula = strFormula.Replace(@"÷", @" \div ");
                        strFormula = strFormula.Replace(@"▷", @" \triangleright ");
                        strFormula = strFormula.Replace(@"×", @" \times ");
                        strFormula = strFormula.Replace(@"∖", @" \setminus ");
                        strFormula = strFormula.Replace(@"⋆", @" \star ");
                        strFormula = strFormula.Replace(@"∪", @" \cup ");
                        strFormula = strFormula.Replace(@"∩", @" \cap ");
                        strFormula = strFormula.Replace(@"∗", @" \ast ");
                        strFormula = strFormula.Replace(@"⊔", @" \sqcup ");
                        strFormula = strFormula.Replace(@"⊓", @" \sqcap ");
                        strFormula = strFormula.Replace(@"◦", @" \circ ");
                        strFormula = strFormula.Replace(@"∨", @" \vee ");
                        strFormula = strFormula.Replace(@"∨", @" \lor ");
                        strFormula = strFormula.Replace(@"∧", @" \wedge ");
                        strFormula = strFormula.Replace(@"•", @" \bullet ");
                        strFormula = strFormula.Replace(@"⊕", @" \oplus ");
                        strFormula = strFormula.Replace(@"⊖", @" \ominus ");
                        strFormula = strFormula.Replace(@"⋄", @" \diamond ");
                        strFormula = strFormula.Replace(@"⊙", @" \odot ");
                        strFormula = strFormula.Replace(@"⊘", @" \oslash ");
                        strFormula = strFormula.Replace(@"⊎", @" \uplus ");
                        strFormula = strFormula.Replace(@"⊗", @" \otimes ");
                        strFormula = strFormula.Replace(@"⨿", @" \amalg ");
                        strFormula = strFormula.Replace(@"△", @" \bigtriangleup ");
                        strFormula = strFormula.Replace(@"▽", @" \bigtriangledown ");
                        strFormula = strFormula.Replace(@"†", @" \dagger ");
                        strFormula = strFormula.Replace(@"✁", @" \lhd ");
                        strFormula = strFormula.Replace(@"✄", @" \rhd ");
                        strFormula = strFormula.Replace(@"‡", @" \ddagger ");
                        strFormula = strFormula.Replace(@"✂", @" \unlhd ");
                        strFormula = strFormula.Replace(@"☎", @" \unrhd ");
                        strFormula = strFormula.Replace(@"≀", @" \wr ");
                        strFormula = strFormula.Replace(@"−", @" - ");
                        //其它文本替换
                        strFormula = strFormula.Replace(@"&nbsp;", @" ");
                        strFormula = strFormula.Replace(@"&lt;", "<");
                        strFormula = strFormula.Replace(@"&gt;", ">");
                        strFormula = strFormula.Replace(@"π", @"\pi");
                        // Escaping makes the formula usable as a URL component; a space becomes
                        // %20 and + becomes %2B.
                        strRendererUrl += Uri.EscapeDataString(strFormula);
                        // The counter starts at 1000 and is passed before it is incremented, so
                        // the first formula is saved as math_1001.png and the next as
                        // math_1002.png. Replace swaps every identical copy of the formula text
                        // for this one tag.
                        string strNewTag = string.Format("<img src=\"{0}\" style=\"display: inline-block; vertical-align: middle;line-height:150%;\" />", DownloadImage(strRendererUrl, nMathIdx++, tempDir));
                        line = line.Replace(match.Value, strNewTag);
                    }

                    streamWriter.Write(line);
                }
                // Insert altChunk at the start of the Document.Body
                W.AltChunk altChunk = new W.AltChunk();
                altChunk.Id = altChunkId;
                // The body is empty at this point, so the altChunk is its only child.
                mainPart.Document.Body.InsertAt(altChunk, 0);
                mainPart.Document.Save();
            }
        }
        public void Test()
        {
        }
    }
}
