using DocumentFormat.OpenXml.Packaging;
using System;

namespace BridaBex
{
    static class ExternClass
    {
        public static String CopyImage(this WordprocessingDocument newDoc, String relId, WordprocessingDocument org)
        {
            try
            {
                if (relId != null && relId.Length > 0)
                {
                    ImagePart imagePart = org.MainDocumentPart.GetPartById(relId) as ImagePart;
                    // AddPart links the source part into the target package and returns the part
                    // there; the stream is then fed again so the target holds the bytes.
                    ImagePart newImagePart = newDoc.MainDocumentPart.AddPart(imagePart);
                    using (System.IO.Stream stream = imagePart.GetStream())
                    {
                        newImagePart.FeedData(stream);
                    }
                    // Returns the relationship id in the target document, which can differ from
                    // relId.
                    return newDoc.MainDocumentPart.GetIdOfPart(newImagePart);
                }
            }
            catch (Exception e) { throw e; }

            // A null or empty relId yields an empty string, not an exception.
            return "";
        }
    }

    /// <summary>
    /// EMU(English Metric Unit)로 지정된 이미지 크기를 Pixel로 변환
    /// </summary>
    public class ImageExtent
    {
        #region details

        /// <summary>
        /// EMU to Centimeter Ratio
        /// 360,000 EMU-centimeter ratio
        /// </summary>
        private static readonly decimal CM_TO_EMU = 360000m;

        /// <summary>
        /// Inch to Centimeter Ratio.
        ///
        /// Centimetres (cm)Divide by 2.54 to convert inches(in)
        /// </summary>
        private static readonly decimal INCH_TO_CM = 2.54m;

        /// <summary>
        /// Pixels per inch.
        ///
        /// To convert inches (in) of a display with a resolution of 96dpi to pixels (px) multiply by 96
        /// </summary>
        private static readonly decimal INCH_TO_PX = 96m;

        /// <summary>
        /// EMU to pixel ratio calculation
        ///
        /// 1) Convert image size (EMU) to centimeters (cm) : Divide by 360,000
        /// 2) Convert centimeters (cm) to inches (in) : Divide by 2.54
        /// 3) Convert inches (in) to pixels (px) : Multiply by INCH_TO_PX (96)
        /// </summary>
        public static decimal EMU_TO_PX(decimal EMU)
        {
            // Divides before multiplying, so the result stays fractional in decimal. Example:
            // 914400 EMU / 360000 = 2.54 cm, / 2.54 = 1 in, * 96 = 96 px.
            return (EMU / CM_TO_EMU / INCH_TO_CM * INCH_TO_PX);
        }
        #endregion
    }
}
