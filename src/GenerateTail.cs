/*
 * Builds a Word .docx file whose body holds either one centred inline picture loaded from disk or
 * one empty paragraph, along with a fixed theme part. A caller stores a picture path with
 * SetQrcodePicture and then calls CreatePackage. CreatePackage creates the package, adds the theme
 * under rId1, and then writes the main document. GeneratePictureParagraph reads the image, stores
 * its bytes as an image part, and passes that part's relationship id and pixel size to
 * CWordImpl.AddImageToRun. The stored path is the only state shared between calls, so it must be
 * set before CreatePackage for the picture to appear.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using a = DocumentFormat.OpenXml.Drawing;
using pic = DocumentFormat.OpenXml.Drawing.Pictures;


namespace BridaBex
{
    public partial class GenerateTail
    {
        /// <summary>
        /// Path of the picture to place in the body. The empty default makes
        /// GenerateMainDocumentPart1Content write a bare paragraph instead. The field is read only
        /// when CreatePackage runs, so a later change affects only packages created afterwards.
        /// </summary>
        private string strQrcode = "";

        /// <summary>
        /// Stores the path without checking it, so a missing or unreadable file only shows up when
        /// CreatePackage reads it. A null path makes the Length test in
        /// GenerateMainDocumentPart1Content throw; an empty string is the way to ask for no
        /// picture.
        /// </summary>
        public void SetQrcodePicture(string strPath)
        {
            strQrcode = strPath;
        }

        // Creates a WordprocessingDocument.
        public void CreatePackage(string filePath)
        {
            // All parts must be built inside this block, because the package is saved and closed
            // when it is disposed. Nothing is kept between calls, so each call writes a complete
            // new package to filePath.
            using (WordprocessingDocument package = WordprocessingDocument.Create(filePath, WordprocessingDocumentType.Document))
            {
                // Every part and all content are added here while the package is open for writing.
                CreateParts(package);
            }
        }

        // Adds child parts and generates content of the specified part.
        private void CreateParts(WordprocessingDocument document)
        {
            // The main document part has to exist first, because both the theme part and the image
            // part are added as its children.
            MainDocumentPart mainDocumentPart1 = document.AddMainDocumentPart();

            // The theme part takes rId1 before the body adds the picture part with a generated id.
            ThemePart themePart1 = mainDocumentPart1.AddNewPart<ThemePart>("rId1");
            GenerateThemePart1Content(themePart1);

            // Runs after the theme part is added, so the image part's generated relationship id
            // cannot collide with the rId1 chosen above.
            GenerateMainDocumentPart1Content(mainDocumentPart1);
        }

        // Generates content of mainDocumentPart1: the QR picture, or one empty paragraph.
        private void GenerateMainDocumentPart1Content(MainDocumentPart mainDocumentPart1)
        {
            // Only a non-empty path takes the picture branch. For example, "" yields a Body with
            // one bare Paragraph, while "qr.png" is read by File.ReadAllBytes relative to the
            // process's current directory.
            Body body1 = new Body(strQrcode.Length > 0 ? GeneratePictureParagraph(mainDocumentPart1, strQrcode) : new Paragraph());
            // Setting Document makes body1 the part's root element; it is written out when the
            // package is disposed.
            mainDocumentPart1.Document = new Document(body1);
        }

        // Generates a centred paragraph holding the picture (PNG or JPEG) as an inline drawing
        // (CWordImpl.AddImageToRun), sized from its pixels.
        internal static Paragraph GeneratePictureParagraph(MainDocumentPart mainDocumentPart1, string strPicture)
        {
            // The file is read into memory once, and both the decoder and the image part get their
            // own stream over these bytes. ReadAllBytes throws if the file is missing or
            // unreadable, which happens before any part is added.
            byte[] picture = System.IO.File.ReadAllBytes(strPicture);
            int nWidth, nHeight;
            ImagePartType imagePartType;
            // System.Drawing decodes the bytes only to learn the pixel width, height and format,
            // and the Image is disposed right afterwards. FromStream throws ArgumentException for
            // data it cannot decode as an image, again before an image part is created.
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(new System.IO.MemoryStream(picture)))
            {
                nWidth = img.Width;
                nHeight = img.Height;
                // Only a JPEG source gets the JPEG part type. Every other decoded format, such as
                // PNG, GIF or BMP, gets the PNG part type. The stored bytes are the original file
                // bytes either way.
                imagePartType = img.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg) ? ImagePartType.Jpeg : ImagePartType.Png;
            }
            // AddImagePart creates the part as a child of the main document part and generates its
            // relationship id, which GetIdOfPart reads back below.
            ImagePart imagePart1 = mainDocumentPart1.AddImagePart(imagePartType);
            // A new MemoryStream starting at position zero is passed here, because the decoder has
            // already read the first stream. FeedData copies the original bytes into the part.
            imagePart1.FeedData(new System.IO.MemoryStream(picture));

            // The run starts empty; the picture drawing is added to it by CWordImpl.AddImageToRun.
            Run run1 = new Run();
            // Passes the image part's relationship id, 0, and the pixel dimensions read above. For
            // example, a 300 × 300 pixel QR image passes 300 and 300.
            CWordImpl.AddImageToRun(run1, mainDocumentPart1.GetIdOfPart(imagePart1), 0, nWidth, nHeight);
            // ParagraphProperties comes before the run, as the paragraph schema requires. Centre
            // justification places the picture's run in the middle of the line.
            return new Paragraph(new ParagraphProperties(new Justification() { Val = JustificationValues.Center }), run1);
        }

        // Generates content of themePart1.
        private  void GenerateThemePart1Content(ThemePart themePart1)
        {
            // The theme tree is built bottom-up: each child is created and appended to its parent,
            // and the finished root is attached to the part at the end.
            a.Theme theme1 = new a.Theme(){ Name = "Office 主题\u200B\u200B" };
            // Declaring the DrawingML namespace on the root with prefix a lets every descendant
            // serialise with that prefix instead of redeclaring the namespace.
            theme1.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");

            a.ThemeElements themeElements1 = new a.ThemeElements();

            // The twelve colour slots are appended below in schema order: dk1, lt1, dk2, lt2,
            // accent1 to accent6, hlink, folHlink. Appending them in a different order makes the
            // theme XML invalid against the DrawingML schema.
            a.ColorScheme colorScheme1 = new a.ColorScheme(){ Name = "Office" };

            a.Dark1Color dark1Color1 = new a.Dark1Color();
            // A system colour refers to an operating-system colour by name. LastColor is the
            // cached RGB value a reader can use when it cannot resolve that colour.
            a.SystemColor systemColor1 = new a.SystemColor(){ Val = a.SystemColorValues.WindowText, LastColor = "000000" };

            dark1Color1.Append(systemColor1);

            a.Light1Color light1Color1 = new a.Light1Color();
            a.SystemColor systemColor2 = new a.SystemColor(){ Val = a.SystemColorValues.Window, LastColor = "FFFFFF" };

            light1Color1.Append(systemColor2);

            a.Dark2Color dark2Color1 = new a.Dark2Color();
            // RGB values are six hexadecimal digits, two each for red, green and blue; for
            // example, 1F497D is red 0x1F, green 0x49, blue 0x7D.
            a.RgbColorModelHex rgbColorModelHex1 = new a.RgbColorModelHex(){ Val = "1F497D" };

            dark2Color1.Append(rgbColorModelHex1);

            a.Light2Color light2Color1 = new a.Light2Color();
            a.RgbColorModelHex rgbColorModelHex2 = new a.RgbColorModelHex(){ Val = "EEECE1" };

            light2Color1.Append(rgbColorModelHex2);

            a.Accent1Color accent1Color1 = new a.Accent1Color();
            a.RgbColorModelHex rgbColorModelHex3 = new a.RgbColorModelHex(){ Val = "4F81BD" };

            accent1Color1.Append(rgbColorModelHex3);

            a.Accent2Color accent2Color1 = new a.Accent2Color();
            a.RgbColorModelHex rgbColorModelHex4 = new a.RgbColorModelHex(){ Val = "C0504D" };

            accent2Color1.Append(rgbColorModelHex4);

            a.Accent3Color accent3Color1 = new a.Accent3Color();
            a.RgbColorModelHex rgbColorModelHex5 = new a.RgbColorModelHex(){ Val = "9BBB59" };

            accent3Color1.Append(rgbColorModelHex5);

            a.Accent4Color accent4Color1 = new a.Accent4Color();
            a.RgbColorModelHex rgbColorModelHex6 = new a.RgbColorModelHex(){ Val = "8064A2" };

            accent4Color1.Append(rgbColorModelHex6);

            a.Accent5Color accent5Color1 = new a.Accent5Color();
            a.RgbColorModelHex rgbColorModelHex7 = new a.RgbColorModelHex(){ Val = "4BACC6" };

            accent5Color1.Append(rgbColorModelHex7);

            a.Accent6Color accent6Color1 = new a.Accent6Color();
            a.RgbColorModelHex rgbColorModelHex8 = new a.RgbColorModelHex(){ Val = "F79646" };

            accent6Color1.Append(rgbColorModelHex8);

            a.Hyperlink hyperlink1 = new a.Hyperlink();
            a.RgbColorModelHex rgbColorModelHex9 = new a.RgbColorModelHex(){ Val = "0000FF" };

            hyperlink1.Append(rgbColorModelHex9);

            a.FollowedHyperlinkColor followedHyperlinkColor1 = new a.FollowedHyperlinkColor();
            a.RgbColorModelHex rgbColorModelHex10 = new a.RgbColorModelHex(){ Val = "800080" };

            followedHyperlinkColor1.Append(rgbColorModelHex10);

            colorScheme1.Append(dark1Color1);
            colorScheme1.Append(light1Color1);
            colorScheme1.Append(dark2Color1);
            colorScheme1.Append(light2Color1);
            colorScheme1.Append(accent1Color1);
            colorScheme1.Append(accent2Color1);
            colorScheme1.Append(accent3Color1);
            colorScheme1.Append(accent4Color1);
            colorScheme1.Append(accent5Color1);
            colorScheme1.Append(accent6Color1);
            colorScheme1.Append(hyperlink1);
            colorScheme1.Append(followedHyperlinkColor1);

            // The font scheme holds a major set for headings and a minor set for body text. Each
            // set lists its latin, east Asian and complex-script fonts first, followed by one
            // supplemental entry per script.
            a.FontScheme fontScheme1 = new a.FontScheme(){ Name = "Office" };

            a.MajorFont majorFont1 = new a.MajorFont();
            a.LatinFont latinFont1 = new a.LatinFont(){ Typeface = "Cambria" };
            a.EastAsianFont eastAsianFont1 = new a.EastAsianFont(){ Typeface = "" };
            a.ComplexScriptFont complexScriptFont1 = new a.ComplexScriptFont(){ Typeface = "" };
            // Script takes a four-letter ISO 15924 code, such as Jpan for Japanese or Hang for
            // Hangul, and Typeface names the font used for text in that script.
            a.SupplementalFont supplementalFont1 = new a.SupplementalFont(){ Script = "Jpan", Typeface = "ＭＳ ゴシック" };
            a.SupplementalFont supplementalFont2 = new a.SupplementalFont(){ Script = "Hang", Typeface = "맑은 고딕" };
            a.SupplementalFont supplementalFont3 = new a.SupplementalFont(){ Script = "Hans", Typeface = "宋体" };
            a.SupplementalFont supplementalFont4 = new a.SupplementalFont(){ Script = "Hant", Typeface = "新細明體" };
            a.SupplementalFont supplementalFont5 = new a.SupplementalFont(){ Script = "Arab", Typeface = "Times New Roman" };
            a.SupplementalFont supplementalFont6 = new a.SupplementalFont(){ Script = "Hebr", Typeface = "Times New Roman" };
            a.SupplementalFont supplementalFont7 = new a.SupplementalFont(){ Script = "Thai", Typeface = "Angsana New" };
            a.SupplementalFont supplementalFont8 = new a.SupplementalFont(){ Script = "Ethi", Typeface = "Nyala" };
            a.SupplementalFont supplementalFont9 = new a.SupplementalFont(){ Script = "Beng", Typeface = "Vrinda" };
            a.SupplementalFont supplementalFont10 = new a.SupplementalFont(){ Script = "Gujr", Typeface = "Shruti" };
            a.SupplementalFont supplementalFont11 = new a.SupplementalFont(){ Script = "Khmr", Typeface = "MoolBoran" };
            a.SupplementalFont supplementalFont12 = new a.SupplementalFont(){ Script = "Knda", Typeface = "Tunga" };
            a.SupplementalFont supplementalFont13 = new a.SupplementalFont(){ Script = "Guru", Typeface = "Raavi" };
            a.SupplementalFont supplementalFont14 = new a.SupplementalFont(){ Script = "Cans", Typeface = "Euphemia" };
            a.SupplementalFont supplementalFont15 = new a.SupplementalFont(){ Script = "Cher", Typeface = "Plantagenet Cherokee" };
            a.SupplementalFont supplementalFont16 = new a.SupplementalFont(){ Script = "Yiii", Typeface = "Microsoft Yi Baiti" };
            a.SupplementalFont supplementalFont17 = new a.SupplementalFont(){ Script = "Tibt", Typeface = "Microsoft Himalaya" };
            a.SupplementalFont supplementalFont18 = new a.SupplementalFont(){ Script = "Thaa", Typeface = "MV Boli" };
            a.SupplementalFont supplementalFont19 = new a.SupplementalFont(){ Script = "Deva", Typeface = "Mangal" };
            a.SupplementalFont supplementalFont20 = new a.SupplementalFont(){ Script = "Telu", Typeface = "Gautami" };
            a.SupplementalFont supplementalFont21 = new a.SupplementalFont(){ Script = "Taml", Typeface = "Latha" };
            a.SupplementalFont supplementalFont22 = new a.SupplementalFont(){ Script = "Syrc", Typeface = "Estrangelo Edessa" };
            a.SupplementalFont supplementalFont23 = new a.SupplementalFont(){ Script = "Orya", Typeface = "Kalinga" };
            a.SupplementalFont supplementalFont24 = new a.SupplementalFont(){ Script = "Mlym", Typeface = "Kartika" };
            a.SupplementalFont supplementalFont25 = new a.SupplementalFont(){ Script = "Laoo", Typeface = "DokChampa" };
            a.SupplementalFont supplementalFont26 = new a.SupplementalFont(){ Script = "Sinh", Typeface = "Iskoola Pota" };
            a.SupplementalFont supplementalFont27 = new a.SupplementalFont(){ Script = "Mong", Typeface = "Mongolian Baiti" };
            a.SupplementalFont supplementalFont28 = new a.SupplementalFont(){ Script = "Viet", Typeface = "Times New Roman" };
            a.SupplementalFont supplementalFont29 = new a.SupplementalFont(){ Script = "Uigh", Typeface = "Microsoft Uighur" };
            a.SupplementalFont supplementalFont30 = new a.SupplementalFont(){ Script = "Geor", Typeface = "Sylfaen" };

            // The schema requires latin, east Asian and complex-script entries first and then the
            // supplemental fonts, which is the order appended here; 30 supplemental entries
            // follow.
            majorFont1.Append(latinFont1);
            majorFont1.Append(eastAsianFont1);
            majorFont1.Append(complexScriptFont1);
            majorFont1.Append(supplementalFont1);
            majorFont1.Append(supplementalFont2);
            majorFont1.Append(supplementalFont3);
            majorFont1.Append(supplementalFont4);
            majorFont1.Append(supplementalFont5);
            majorFont1.Append(supplementalFont6);
            majorFont1.Append(supplementalFont7);
            majorFont1.Append(supplementalFont8);
            majorFont1.Append(supplementalFont9);
            majorFont1.Append(supplementalFont10);
            majorFont1.Append(supplementalFont11);
            majorFont1.Append(supplementalFont12);
            majorFont1.Append(supplementalFont13);
            majorFont1.Append(supplementalFont14);
            majorFont1.Append(supplementalFont15);
            majorFont1.Append(supplementalFont16);
            majorFont1.Append(supplementalFont17);
            majorFont1.Append(supplementalFont18);
            majorFont1.Append(supplementalFont19);
            majorFont1.Append(supplementalFont20);
            majorFont1.Append(supplementalFont21);
            majorFont1.Append(supplementalFont22);
            majorFont1.Append(supplementalFont23);
            majorFont1.Append(supplementalFont24);
            majorFont1.Append(supplementalFont25);
            majorFont1.Append(supplementalFont26);
            majorFont1.Append(supplementalFont27);
            majorFont1.Append(supplementalFont28);
            majorFont1.Append(supplementalFont29);
            majorFont1.Append(supplementalFont30);

            a.MinorFont minorFont1 = new a.MinorFont();
            // The minor set repeats the major set's script codes. Several of them get different
            // typefaces, for example Jpan, Arab, Hebr, Thai, Khmr and Viet, as does the latin
            // font.
            a.LatinFont latinFont2 = new a.LatinFont(){ Typeface = "Calibri" };
            a.EastAsianFont eastAsianFont2 = new a.EastAsianFont(){ Typeface = "" };
            a.ComplexScriptFont complexScriptFont2 = new a.ComplexScriptFont(){ Typeface = "" };
            a.SupplementalFont supplementalFont31 = new a.SupplementalFont(){ Script = "Jpan", Typeface = "ＭＳ 明朝" };
            a.SupplementalFont supplementalFont32 = new a.SupplementalFont(){ Script = "Hang", Typeface = "맑은 고딕" };
            a.SupplementalFont supplementalFont33 = new a.SupplementalFont(){ Script = "Hans", Typeface = "宋体" };
            a.SupplementalFont supplementalFont34 = new a.SupplementalFont(){ Script = "Hant", Typeface = "新細明體" };
            a.SupplementalFont supplementalFont35 = new a.SupplementalFont(){ Script = "Arab", Typeface = "Arial" };
            a.SupplementalFont supplementalFont36 = new a.SupplementalFont(){ Script = "Hebr", Typeface = "Arial" };
            a.SupplementalFont supplementalFont37 = new a.SupplementalFont(){ Script = "Thai", Typeface = "Cordia New" };
            a.SupplementalFont supplementalFont38 = new a.SupplementalFont(){ Script = "Ethi", Typeface = "Nyala" };
            a.SupplementalFont supplementalFont39 = new a.SupplementalFont(){ Script = "Beng", Typeface = "Vrinda" };
            a.SupplementalFont supplementalFont40 = new a.SupplementalFont(){ Script = "Gujr", Typeface = "Shruti" };
            a.SupplementalFont supplementalFont41 = new a.SupplementalFont(){ Script = "Khmr", Typeface = "DaunPenh" };
            a.SupplementalFont supplementalFont42 = new a.SupplementalFont(){ Script = "Knda", Typeface = "Tunga" };
            a.SupplementalFont supplementalFont43 = new a.SupplementalFont(){ Script = "Guru", Typeface = "Raavi" };
            a.SupplementalFont supplementalFont44 = new a.SupplementalFont(){ Script = "Cans", Typeface = "Euphemia" };
            a.SupplementalFont supplementalFont45 = new a.SupplementalFont(){ Script = "Cher", Typeface = "Plantagenet Cherokee" };
            a.SupplementalFont supplementalFont46 = new a.SupplementalFont(){ Script = "Yiii", Typeface = "Microsoft Yi Baiti" };
            a.SupplementalFont supplementalFont47 = new a.SupplementalFont(){ Script = "Tibt", Typeface = "Microsoft Himalaya" };
            a.SupplementalFont supplementalFont48 = new a.SupplementalFont(){ Script = "Thaa", Typeface = "MV Boli" };
            a.SupplementalFont supplementalFont49 = new a.SupplementalFont(){ Script = "Deva", Typeface = "Mangal" };
            a.SupplementalFont supplementalFont50 = new a.SupplementalFont(){ Script = "Telu", Typeface = "Gautami" };
            a.SupplementalFont supplementalFont51 = new a.SupplementalFont(){ Script = "Taml", Typeface = "Latha" };
            a.SupplementalFont supplementalFont52 = new a.SupplementalFont(){ Script = "Syrc", Typeface = "Estrangelo Edessa" };
            a.SupplementalFont supplementalFont53 = new a.SupplementalFont(){ Script = "Orya", Typeface = "Kalinga" };
            a.SupplementalFont supplementalFont54 = new a.SupplementalFont(){ Script = "Mlym", Typeface = "Kartika" };
            a.SupplementalFont supplementalFont55 = new a.SupplementalFont(){ Script = "Laoo", Typeface = "DokChampa" };
            a.SupplementalFont supplementalFont56 = new a.SupplementalFont(){ Script = "Sinh", Typeface = "Iskoola Pota" };
            a.SupplementalFont supplementalFont57 = new a.SupplementalFont(){ Script = "Mong", Typeface = "Mongolian Baiti" };
            a.SupplementalFont supplementalFont58 = new a.SupplementalFont(){ Script = "Viet", Typeface = "Arial" };
            a.SupplementalFont supplementalFont59 = new a.SupplementalFont(){ Script = "Uigh", Typeface = "Microsoft Uighur" };
            a.SupplementalFont supplementalFont60 = new a.SupplementalFont(){ Script = "Geor", Typeface = "Sylfaen" };

            minorFont1.Append(latinFont2);
            minorFont1.Append(eastAsianFont2);
            minorFont1.Append(complexScriptFont2);
            minorFont1.Append(supplementalFont31);
            minorFont1.Append(supplementalFont32);
            minorFont1.Append(supplementalFont33);
            minorFont1.Append(supplementalFont34);
            minorFont1.Append(supplementalFont35);
            minorFont1.Append(supplementalFont36);
            minorFont1.Append(supplementalFont37);
            minorFont1.Append(supplementalFont38);
            minorFont1.Append(supplementalFont39);
            minorFont1.Append(supplementalFont40);
            minorFont1.Append(supplementalFont41);
            minorFont1.Append(supplementalFont42);
            minorFont1.Append(supplementalFont43);
            minorFont1.Append(supplementalFont44);
            minorFont1.Append(supplementalFont45);
            minorFont1.Append(supplementalFont46);
            minorFont1.Append(supplementalFont47);
            minorFont1.Append(supplementalFont48);
            minorFont1.Append(supplementalFont49);
            minorFont1.Append(supplementalFont50);
            minorFont1.Append(supplementalFont51);
            minorFont1.Append(supplementalFont52);
            minorFont1.Append(supplementalFont53);
            minorFont1.Append(supplementalFont54);
            minorFont1.Append(supplementalFont55);
            minorFont1.Append(supplementalFont56);
            minorFont1.Append(supplementalFont57);
            minorFont1.Append(supplementalFont58);
            minorFont1.Append(supplementalFont59);
            minorFont1.Append(supplementalFont60);

            // Major must be appended before minor, following the schema's order.
            fontScheme1.Append(majorFont1);
            fontScheme1.Append(minorFont1);

            // The format scheme holds four lists that shape styles pick from by index: fills,
            // lines, effects and background fills. Each list here has three entries.
            a.FormatScheme formatScheme1 = new a.FormatScheme(){ Name = "Office" };

            a.FillStyleList fillStyleList1 = new a.FillStyleList();

            a.SolidFill solidFill1 = new a.SolidFill();
            // PhColor is the placeholder colour: the style that references this fill supplies the
            // actual colour, so one entry serves every theme colour.
            a.SchemeColor schemeColor1 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };

            solidFill1.Append(schemeColor1);

            // With RotateWithShape set to true, the gradient turns with the shape when the shape
            // is rotated.
            a.GradientFill gradientFill1 = new a.GradientFill(){ RotateWithShape = true };

            a.GradientStopList gradientStopList1 = new a.GradientStopList();

            a.GradientStop gradientStop1 = new a.GradientStop(){ Position = 0 };

            a.SchemeColor schemeColor2 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            // Gradient positions and colour modifiers are in thousandths of a percent. Position
            // 35000 on the next stop means 35% along the gradient, Tint 50000 is a 50% tint, and
            // SaturationModulation 300000 multiplies saturation by 3.
            a.Tint tint1 = new a.Tint(){ Val = 50000 };
            a.SaturationModulation saturationModulation1 = new a.SaturationModulation(){ Val = 300000 };

            schemeColor2.Append(tint1);
            schemeColor2.Append(saturationModulation1);

            gradientStop1.Append(schemeColor2);

            a.GradientStop gradientStop2 = new a.GradientStop(){ Position = 35000 };

            a.SchemeColor schemeColor3 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Tint tint2 = new a.Tint(){ Val = 37000 };
            a.SaturationModulation saturationModulation2 = new a.SaturationModulation(){ Val = 300000 };

            schemeColor3.Append(tint2);
            schemeColor3.Append(saturationModulation2);

            gradientStop2.Append(schemeColor3);

            a.GradientStop gradientStop3 = new a.GradientStop(){ Position = 100000 };

            a.SchemeColor schemeColor4 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Tint tint3 = new a.Tint(){ Val = 15000 };
            a.SaturationModulation saturationModulation3 = new a.SaturationModulation(){ Val = 350000 };

            schemeColor4.Append(tint3);
            schemeColor4.Append(saturationModulation3);

            gradientStop3.Append(schemeColor4);

            gradientStopList1.Append(gradientStop1);
            gradientStopList1.Append(gradientStop2);
            gradientStopList1.Append(gradientStop3);
            // Angle is in 60000ths of a degree, so 16200000 is 270°. With Scaled true, the angle
            // scales with the fill region's aspect ratio; the second gradient below sets Scaled to
            // false.
            a.LinearGradientFill linearGradientFill1 = new a.LinearGradientFill(){ Angle = 16200000, Scaled = true };

            gradientFill1.Append(gradientStopList1);
            gradientFill1.Append(linearGradientFill1);

            a.GradientFill gradientFill2 = new a.GradientFill(){ RotateWithShape = true };

            a.GradientStopList gradientStopList2 = new a.GradientStopList();

            a.GradientStop gradientStop4 = new a.GradientStop(){ Position = 0 };

            a.SchemeColor schemeColor5 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            // Shade uses the same units, and lower values are darker. This gradient starts at a
            // 51% shade and moves to 93% and 94%, so it gets lighter toward its end.
            a.Shade shade1 = new a.Shade(){ Val = 51000 };
            a.SaturationModulation saturationModulation4 = new a.SaturationModulation(){ Val = 130000 };

            schemeColor5.Append(shade1);
            schemeColor5.Append(saturationModulation4);

            gradientStop4.Append(schemeColor5);

            a.GradientStop gradientStop5 = new a.GradientStop(){ Position = 80000 };

            a.SchemeColor schemeColor6 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Shade shade2 = new a.Shade(){ Val = 93000 };
            a.SaturationModulation saturationModulation5 = new a.SaturationModulation(){ Val = 130000 };

            schemeColor6.Append(shade2);
            schemeColor6.Append(saturationModulation5);

            gradientStop5.Append(schemeColor6);

            a.GradientStop gradientStop6 = new a.GradientStop(){ Position = 100000 };

            a.SchemeColor schemeColor7 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Shade shade3 = new a.Shade(){ Val = 94000 };
            a.SaturationModulation saturationModulation6 = new a.SaturationModulation(){ Val = 135000 };

            schemeColor7.Append(shade3);
            schemeColor7.Append(saturationModulation6);

            gradientStop6.Append(schemeColor7);

            gradientStopList2.Append(gradientStop4);
            gradientStopList2.Append(gradientStop5);
            gradientStopList2.Append(gradientStop6);
            a.LinearGradientFill linearGradientFill2 = new a.LinearGradientFill(){ Angle = 16200000, Scaled = false };

            gradientFill2.Append(gradientStopList2);
            gradientFill2.Append(linearGradientFill2);

            // Append order fixes each entry's index: solidFill1 is 1, gradientFill1 is 2 and
            // gradientFill2 is 3. Any style that refers to an index picks a different fill if this
            // order changes.
            fillStyleList1.Append(solidFill1);
            fillStyleList1.Append(gradientFill1);
            fillStyleList1.Append(gradientFill2);

            a.LineStyleList lineStyleList1 = new a.LineStyleList();

            // Outline widths are in EMUs, 12700 per point: 9525 is 0.75 pt, 25400 below is 2 pt,
            // and 38100 is 3 pt. Inside an outline, the fill must come before the dash, as
            // appended below.
            a.Outline outline1 = new a.Outline(){ Width = 9525, CapType = a.LineCapValues.Flat, CompoundLineType = a.CompoundLineValues.Single, Alignment = a.PenAlignmentValues.Center };

            a.SolidFill solidFill2 = new a.SolidFill();

            a.SchemeColor schemeColor8 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Shade shade4 = new a.Shade(){ Val = 95000 };
            a.SaturationModulation saturationModulation7 = new a.SaturationModulation(){ Val = 105000 };

            schemeColor8.Append(shade4);
            schemeColor8.Append(saturationModulation7);

            solidFill2.Append(schemeColor8);
            a.PresetDash presetDash1 = new a.PresetDash(){ Val = a.PresetLineDashValues.Solid };

            outline1.Append(solidFill2);
            outline1.Append(presetDash1);

            a.Outline outline2 = new a.Outline(){ Width = 25400, CapType = a.LineCapValues.Flat, CompoundLineType = a.CompoundLineValues.Single, Alignment = a.PenAlignmentValues.Center };

            a.SolidFill solidFill3 = new a.SolidFill();
            a.SchemeColor schemeColor9 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };

            solidFill3.Append(schemeColor9);
            a.PresetDash presetDash2 = new a.PresetDash(){ Val = a.PresetLineDashValues.Solid };

            outline2.Append(solidFill3);
            outline2.Append(presetDash2);

            a.Outline outline3 = new a.Outline(){ Width = 38100, CapType = a.LineCapValues.Flat, CompoundLineType = a.CompoundLineValues.Single, Alignment = a.PenAlignmentValues.Center };

            a.SolidFill solidFill4 = new a.SolidFill();
            a.SchemeColor schemeColor10 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };

            solidFill4.Append(schemeColor10);
            a.PresetDash presetDash3 = new a.PresetDash(){ Val = a.PresetLineDashValues.Solid };

            outline3.Append(solidFill4);
            outline3.Append(presetDash3);

            // The three line styles get indexes 1 to 3 in append order, the thinnest first.
            lineStyleList1.Append(outline1);
            lineStyleList1.Append(outline2);
            lineStyleList1.Append(outline3);

            a.EffectStyleList effectStyleList1 = new a.EffectStyleList();

            a.EffectStyle effectStyle1 = new a.EffectStyle();

            a.EffectList effectList1 = new a.EffectList();

            // BlurRadius and Distance are EMUs, so 40000 is about 3.15 pt of blur and 20000 about
            // 1.57 pt of offset. Direction 5400000 is 90°, which casts the shadow straight down.
            // RotateWithShape false keeps that direction when the shape turns.
            a.OuterShadow outerShadow1 = new a.OuterShadow(){ BlurRadius = 40000L, Distance = 20000L, Direction = 5400000, RotateWithShape = false };

            a.RgbColorModelHex rgbColorModelHex13 = new a.RgbColorModelHex(){ Val = "000000" };
            // Alpha 38000 means 38% opacity, so the black shadow is mostly transparent.
            a.Alpha alpha1 = new a.Alpha(){ Val = 38000 };

            rgbColorModelHex13.Append(alpha1);

            outerShadow1.Append(rgbColorModelHex13);

            effectList1.Append(outerShadow1);

            effectStyle1.Append(effectList1);

            a.EffectStyle effectStyle2 = new a.EffectStyle();

            a.EffectList effectList2 = new a.EffectList();

            // Differs from the first shadow only in offset and opacity: Distance 23000 is about
            // 1.81 pt, and alpha 35000 is 35%.
            a.OuterShadow outerShadow2 = new a.OuterShadow(){ BlurRadius = 40000L, Distance = 23000L, Direction = 5400000, RotateWithShape = false };

            a.RgbColorModelHex rgbColorModelHex14 = new a.RgbColorModelHex(){ Val = "000000" };
            a.Alpha alpha2 = new a.Alpha(){ Val = 35000 };

            rgbColorModelHex14.Append(alpha2);

            outerShadow2.Append(rgbColorModelHex14);

            effectList2.Append(outerShadow2);

            effectStyle2.Append(effectList2);

            a.EffectStyle effectStyle3 = new a.EffectStyle();

            a.EffectList effectList3 = new a.EffectList();

            a.OuterShadow outerShadow3 = new a.OuterShadow(){ BlurRadius = 40000L, Distance = 23000L, Direction = 5400000, RotateWithShape = false };

            a.RgbColorModelHex rgbColorModelHex15 = new a.RgbColorModelHex(){ Val = "000000" };
            a.Alpha alpha3 = new a.Alpha(){ Val = 35000 };

            rgbColorModelHex15.Append(alpha3);

            outerShadow3.Append(rgbColorModelHex15);

            effectList3.Append(outerShadow3);

            a.Scene3DType scene3DType1 = new a.Scene3DType();

            // The third effect style adds a 3D scene: an orthographic front camera with zero
            // rotation.
            a.Camera camera1 = new a.Camera(){ Preset = a.PresetCameraValues.OrthographicFront };
            a.Rotation rotation1 = new a.Rotation(){ Latitude = 0, Longitude = 0, Revolution = 0 };

            camera1.Append(rotation1);

            // A three-point light rig lit from the top. Its Revolution of 1200000 on the next
            // element is 20° in 60000ths of a degree.
            a.LightRig lightRig1 = new a.LightRig(){ Rig = a.LightRigValues.ThreePoints, Direction = a.LightRigDirectionValues.Top };
            a.Rotation rotation2 = new a.Rotation(){ Latitude = 0, Longitude = 0, Revolution = 1200000 };

            lightRig1.Append(rotation2);

            scene3DType1.Append(camera1);
            scene3DType1.Append(lightRig1);

            a.Shape3DType shape3DType1 = new a.Shape3DType();
            // Bevel size is in EMUs: width 63500 is 5 pt and height 25400 is 2 pt.
            a.BevelTop bevelTop1 = new a.BevelTop(){ Width = 63500L, Height = 25400L };

            shape3DType1.Append(bevelTop1);

            // Within an effect style, the effect list must come before the scene and the shape 3D
            // settings, following the schema sequence.
            effectStyle3.Append(effectList3);
            effectStyle3.Append(scene3DType1);
            effectStyle3.Append(shape3DType1);

            effectStyleList1.Append(effectStyle1);
            effectStyleList1.Append(effectStyle2);
            effectStyleList1.Append(effectStyle3);

            // Background fills form a separate list. Fill reference indexes from 1001 upward
            // select from this list instead of from fillStyleList1.
            a.BackgroundFillStyleList backgroundFillStyleList1 = new a.BackgroundFillStyleList();

            a.SolidFill solidFill5 = new a.SolidFill();
            a.SchemeColor schemeColor11 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };

            solidFill5.Append(schemeColor11);

            a.GradientFill gradientFill3 = new a.GradientFill(){ RotateWithShape = true };

            a.GradientStopList gradientStopList3 = new a.GradientStopList();

            a.GradientStop gradientStop7 = new a.GradientStop(){ Position = 0 };

            a.SchemeColor schemeColor12 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Tint tint4 = new a.Tint(){ Val = 40000 };
            a.SaturationModulation saturationModulation8 = new a.SaturationModulation(){ Val = 350000 };

            schemeColor12.Append(tint4);
            schemeColor12.Append(saturationModulation8);

            gradientStop7.Append(schemeColor12);

            a.GradientStop gradientStop8 = new a.GradientStop(){ Position = 40000 };

            a.SchemeColor schemeColor13 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Tint tint5 = new a.Tint(){ Val = 45000 };
            a.Shade shade5 = new a.Shade(){ Val = 99000 };
            a.SaturationModulation saturationModulation9 = new a.SaturationModulation(){ Val = 350000 };

            schemeColor13.Append(tint5);
            schemeColor13.Append(shade5);
            schemeColor13.Append(saturationModulation9);

            gradientStop8.Append(schemeColor13);

            a.GradientStop gradientStop9 = new a.GradientStop(){ Position = 100000 };

            a.SchemeColor schemeColor14 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Shade shade6 = new a.Shade(){ Val = 20000 };
            a.SaturationModulation saturationModulation10 = new a.SaturationModulation(){ Val = 255000 };

            schemeColor14.Append(shade6);
            schemeColor14.Append(saturationModulation10);

            gradientStop9.Append(schemeColor14);

            gradientStopList3.Append(gradientStop7);
            gradientStopList3.Append(gradientStop8);
            gradientStopList3.Append(gradientStop9);
            // A circle path gradient spreads outward from the focus rectangle given by
            // FillToRectangle.
            a.PathGradientFill pathGradientFill1 = new a.PathGradientFill(){ Path = a.PathShadeValues.Circle };
            // The insets are thousandths of a percent of the shape. Left and Right 50000 put the
            // focus at the horizontal centre, while Top -80000 and Bottom 180000 both place its
            // edges 80% above the top, so the circle grows from above the shape.
            a.FillToRectangle fillToRectangle1 = new a.FillToRectangle(){ Left = 50000, Top = -80000, Right = 50000, Bottom = 180000 };

            pathGradientFill1.Append(fillToRectangle1);

            gradientFill3.Append(gradientStopList3);
            gradientFill3.Append(pathGradientFill1);

            a.GradientFill gradientFill4 = new a.GradientFill(){ RotateWithShape = true };

            a.GradientStopList gradientStopList4 = new a.GradientStopList();

            a.GradientStop gradientStop10 = new a.GradientStop(){ Position = 0 };

            a.SchemeColor schemeColor15 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Tint tint6 = new a.Tint(){ Val = 80000 };
            a.SaturationModulation saturationModulation11 = new a.SaturationModulation(){ Val = 300000 };

            schemeColor15.Append(tint6);
            schemeColor15.Append(saturationModulation11);

            gradientStop10.Append(schemeColor15);

            a.GradientStop gradientStop11 = new a.GradientStop(){ Position = 100000 };

            a.SchemeColor schemeColor16 = new a.SchemeColor(){ Val = a.SchemeColorValues.PhColor };
            a.Shade shade7 = new a.Shade(){ Val = 30000 };
            a.SaturationModulation saturationModulation12 = new a.SaturationModulation(){ Val = 200000 };

            schemeColor16.Append(shade7);
            schemeColor16.Append(saturationModulation12);

            gradientStop11.Append(schemeColor16);

            gradientStopList4.Append(gradientStop10);
            gradientStopList4.Append(gradientStop11);
            a.PathGradientFill pathGradientFill2 = new a.PathGradientFill(){ Path = a.PathShadeValues.Circle };
            // All four insets at 50000 shrink the focus to the shape's centre point, so this
            // circle grows from the middle.
            a.FillToRectangle fillToRectangle2 = new a.FillToRectangle(){ Left = 50000, Top = 50000, Right = 50000, Bottom = 50000 };

            pathGradientFill2.Append(fillToRectangle2);

            gradientFill4.Append(gradientStopList4);
            gradientFill4.Append(pathGradientFill2);

            // Append order sets indexes here as well: 1001 for the solid fill, 1002 and 1003 for
            // the two gradients.
            backgroundFillStyleList1.Append(solidFill5);
            backgroundFillStyleList1.Append(gradientFill3);
            backgroundFillStyleList1.Append(gradientFill4);

            // The format scheme's lists must appear in this order: fills, lines, effects, then
            // background fills.
            formatScheme1.Append(fillStyleList1);
            formatScheme1.Append(lineStyleList1);
            formatScheme1.Append(effectStyleList1);
            formatScheme1.Append(backgroundFillStyleList1);

            // Theme elements follow the schema order: colours, fonts, then formats.
            themeElements1.Append(colorScheme1);
            themeElements1.Append(fontScheme1);
            themeElements1.Append(formatScheme1);
            // An empty ObjectDefaults, appended after the theme elements, supplies no default
            // shape, line or text settings.
            a.ObjectDefaults objectDefaults1 = new a.ObjectDefaults();

            theme1.Append(themeElements1);
            theme1.Append(objectDefaults1);

            // Setting Theme makes theme1 the part's root element; it is saved when CreatePackage
            // disposes the package.
            themePart1.Theme = theme1;
        }
    }
}
