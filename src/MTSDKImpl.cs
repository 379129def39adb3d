/*
 * Runs two equation conversions through ConvertEquation, which exchanges data through files
 * written next to the given file.
 */
using System;
using System.IO;

namespace BridaBex
{
    /// <summary>
    /// 通过MathType SDK转换公式
    /// </summary>
    class MTSDKImpl
    {
        /// <summary>
        /// 将WMF公式转换为LaTeX文本，转换失败时抛出异常
        /// </summary>
        public string GetTexStringFromWMF(ConvertEquation ce, string wmfFile)
        {
            // For C:\t\eq1.wmf the LaTeX text is written to C:\t\eq1.tex and then read back from
            // there.
            string strTexFile = Path.ChangeExtension(wmfFile, ".tex");
            if (!ce.Convert(new EquationInputFileWMF(wmfFile), new EquationOutputFileText(strTexFile, "Texvc.tdl")))
            {
                throw new Exception(string.Format("公式({0})转换LaTeX失败.", wmfFile));
            }
            return File.ReadAllText(strTexFile);
        }
        /// <summary>
        /// 将公式XML转换为GIF图片，并在GIF所在目录生成MathML文本文件
        /// </summary>
        public bool GetGifFromMathML(ConvertEquation ce, string mathXml, string gifFile, string mathMLFileName)
        {
            // Keeps the GIF path up to its last backslash, so C:\t\image_1001.gif with
            // image_1001.txt gives C:\t\image_1001.txt. The && means the MathML file is written
            // only after the GIF conversion succeeds.
            string strMathMLFile = gifFile.Substring(0, gifFile.LastIndexOf("\\") + 1) + mathMLFileName;
            return ce.Convert(new EquationInputText(mathXml), new EquationOutputFileGIF(gifFile))
                && ce.Convert(new EquationInputText(mathXml), new EquationOutputFileText(strMathMLFile, "MathML2 (m namespace).tdl"));
        }
    }
}
