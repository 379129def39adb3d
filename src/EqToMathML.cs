/*
 * Holds two routes from eq field codes to LaTeX-style text. ParseEq and ParseToLatex follow the
 * steps of EqToLatex: one regex collects command headers, which are rewritten from last to first,
 * and each formula piece is wrapped in $ signs. ParseToMathML takes the same route through
 * ParseEq, so for the same input it returns the same string as ParseToLatex. ParseCommon works
 * differently: its regex only matches a command whose parentheses hold no further parentheses, and
 * it rewrites every such match and then calls itself until nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Collections;
using System.Linq;

namespace BridaBex
{
    //将文本中的公式格式替换成MathML格式
    class EqToMathML
    {
        /// <summary>
        /// Works inside out by recursion. Example: \f(\r(2),3) first yields \f(\sqrt{2},3), since
        /// only \r(2) has content without parentheses; the second call yields \frac{\sqrt{2}}{3};
        /// the third finds no match and returns the string unchanged.
        /// </summary>
        private static string ParseCommon(string strEq)
        {
            // cmd is one or more command headers and con is the text up to the first ")" with no
            // "(" or ")" in it, so a header whose content still holds a nested command cannot
            // match until that command has been rewritten.
            Regex eqCode = new Regex(@"((?<cmd>\\f|\\o[\\al]*|\\r|\\i|\\s(?<flag>\\up|\\do|\\ai|\\di)\d+|\\a[(\\al|\\ar|\\ac)(\\co\d+)(\\vs\d+)(\\hs\d+)]*|\\b[(\\lc\\(?<lc>(\{|\[|\(|\|))+)(\\rc\\(?<rc>(\}|\]|\)|\s|\|))+)]+)+\((?<con>(?:[^()])+?)\))+?");
            MatchCollection mc = eqCode.Matches(strEq);
            // No match ends the recursion and the input comes back as it is.
            if(mc.Count <= 0)
            {
                return strEq;
            }

            string strTemp;
            // All matches come from the string as it was before this pass; each is replaced
            // through Replace, which also rewrites any equal copy elsewhere.
            foreach (Match m in mc)
            {
                strTemp = "";
                // Tests are checked in order, so a command holding several of these letters
                // takes the first branch that fits; \r is tested at the start only, since every
                // \b command holds \rc.
                if (m.Groups["cmd"].Value.Contains(@"\f"))
                {
                    #region \f
                    // Commas close brace groups, so a,b gives \frac{a}{b}.
                    strTemp = m.Groups["con"].Value.Replace(",", "}{");
                    strTemp = @"\frac{" + strTemp + "}";
                    #endregion //\f
                }
                else if (m.Groups["cmd"].Value.Contains(@"\o"))
                {
                    #region \o
                    string[] arrStr = m.Groups["con"].Value.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                    // Two or more parts become a subscript and superscript, the first part below
                    // when → appears and above otherwise; one part is only wrapped in braces.
                    if (arrStr.Length > 1)
                    {
                        if (m.Groups["con"].Value.Contains("→"))
                        {
                            strTemp = m.Groups["con"].Value.Replace(",", "}^{");
                            strTemp = "_{" + strTemp + "}";
                        }
                        else
                        {
                            strTemp = m.Groups["con"].Value.Replace(",", "}_{");
                            strTemp = "^{" + strTemp + "}";
                        }
                    }
                    else
                    {
                        strTemp = @"{" + m.Groups["con"].Value + "}";
                    }
                    #endregion //\o
                }
                else if (m.Groups["cmd"].Value.StartsWith(@"\r"))
                {
                    #region \r
                    // "3,x" gives \sqrt[3]{x}, and content with one part gives \sqrt{} around the
                    // whole content.
                    string[] arrStr = m.Groups["con"].Value.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                    if (arrStr.Length > 1)
                    {
                        strTemp = m.Groups["con"].Value.Replace(",", "]{");
                        strTemp = @"\sqrt[" + strTemp + "}";
                    }
                    else
                    {
                        strTemp = @"\sqrt" + "{" + m.Groups["con"].Value + "}";
                    }
                    #endregion //\r
                }
                else if (m.Groups["cmd"].Value.Contains(@"\i"))
                {
                    #region \i
                    #endregion //\i
                }
                else if (m.Groups["cmd"].Value.Contains(@"\s"))
                {
                    #region \s
                    strTemp = m.Groups["con"].Value;
                    #endregion //\s
                }
                else if (m.Groups["cmd"].Value.Contains(@"\a"))
                {
                    #region \a
                    strTemp = @"\begin{array}{}";
                    // Each comma-separated item becomes a row with trailing commas, spaces and
                    // fullwidth commas trimmed, and rows are joined by \\.
                    string[] strArray = m.Groups["con"].Value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < strArray.Count(); i++)
                    {
                        strTemp += strArray[i].TrimEnd(',', ' ', '，');
                        if (i < strArray.Count() - 1)
                        {
                            strTemp += @"\\";
                        }
                    }
                    strTemp += @"\end{array}";
                    #endregion //\a
                }
                else if (m.Groups["cmd"].Value.Contains(@"\b"))
                {
                    #region \b
                    string lcMark = @"\lc\";
                    string lcStr = @"";
                    string rcMark = @"\rc\";
                    string rcStr = @"";

                    string lc = m.Groups["lc"].Value;
                    System.Console.Out.WriteLine(lc);
                    // The delimiters are read from m.Value: the one character after the first \lc\
                    // and the one after the first \rc\.
                    int lcPos = m.Value.IndexOf(lcMark) + lcMark.Length;
                    lcStr = m.Value.Substring(lcPos, 1);//数据最后处理过程是截掉一个字符

                    int rcPos = m.Value.IndexOf(rcMark) + rcMark.Length;
                    rcStr = m.Value.Substring(rcPos, 1);
                    
                    // A "(" is written as is and any other left delimiter gets a backslash, so [
                    // becomes \left \[; on the right a space becomes \right ., ")" stays bare and
                    // others get a backslash.
                    if (lcStr.Equals("("))
                    {
                        strTemp = @"\left ";
                    }
                    else
                    {
                        strTemp = @"\left \";
                    }
                    strTemp += lcStr;
                    strTemp += m.Groups["con"].Value;
                    if (rcStr.Equals(" "))
                    {
                        strTemp += @"\right .";
                    }
                    else if (rcStr.Equals(")"))
                    {
                        strTemp = strTemp + @"\right " + rcStr;
                    }
                    else
                    {
                        strTemp = strTemp + @"\right \" + rcStr;
                    }
                    #endregion // \b
                }

                //最后执行替换
                strEq = strEq.Replace(m.Value, strTemp);
            }
            // Calling again lets the commands around the ones just rewritten match on the next
            // pass.
            return ParseCommon(strEq);
        }

        /// <summary>
        /// 获取一个公式中的一段公式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        protected static string ParseEq(string str)//使用栈将末尾的最里层公式转化
        {
            // Same steps as EqToLatex.ParseEq with one difference in the \o pattern: at least one
            // switch character must come before "(", so \o\al( is found while a bare \o( is not
            // rewritten.
            Regex eqCode = new Regex(@"(?<cmd>(\\b\\lc\\(?<lc>[(\()(\{)(\[)(\|)(\s)])\\rc\\(?<rc>[(\})(\))(\])(\|)(\s)]))|(\\a[(\\al|\\ac|\\ar)(\\co\d+)(\\vs\d+)(\\hs\d+)\s]*?)|(\\d[(\\fo\d+|\\ba\d+)(\\li)]+?)|(\\i[(\\pr)(\\in)(\\fc\d+)(\\vc\d+)\s]*?)|(\\l)|(\\o[(\\al)]+?)|(\\r)|(\\s[(\\ai\d+)(\\di\d+)(\\up\d+)(\\don\d+)]+?)|(\\x[(\\ri)(\\to)(\\bo)\s]*?)|(\\f))\(");
            MatchCollection mc = eqCode.Matches(str);
            // Popping the headers in reverse order rewrites later and inner commands first, so the
            // commands inside an outer header are already rewritten when the first ")" after it is
            // searched.
            Stack cmdStack = new Stack();
            foreach (Match cmd in mc)//所有的公式命令压入到栈中
            {
                cmdStack.Push(cmd.Value);
            }
            while (cmdStack.Count > 0)
            {
                string cmdStr = cmdStack.Pop().ToString();//弹出栈顶公式命令
                // LastIndexOf on the changed string returns -1 when an earlier Replace already
                // rewrote an identical command, and that header is then skipped.
                int cmdPos = str.LastIndexOf(cmdStr);//索引位置
                if (cmdPos != -1)
                {
                    int endBrace = str.IndexOf(")", cmdPos + cmdStr.Length);//结束大括号
                    String rightStr = "\\right \\";
                    // Skips a ")" that belongs to a "\right )" written by an earlier \b rewrite,
                    // by checking the eight characters before it.
                    if (endBrace - rightStr.Length > -1)
                    {
                        string strTemp = str.Substring(endBrace - rightStr.Length, rightStr.Length);

                        if (strTemp.Contains("\\right"))//公式 (\lc\( \as(123))(x)中的第一个)不是结束大括号
                        {
                            endBrace = str.IndexOf(")", endBrace + 1);//结束大括号
                        }
                    }
                    string cmdContStrAll = str.Substring(cmdPos, endBrace - cmdPos + 1);//当前公式命令串的指令和字符串
                    // The header match ends with "(", so cmdContStr holds only the text inside the
                    // parentheses; a header with no later ")" makes this Substring throw
                    // ArgumentOutOfRangeException.
                    string cmdContStr = str.Substring(cmdPos + cmdStr.Length, endBrace - cmdPos - cmdStr.Length);//当前公式命令串的字符串

                    string subContStr = "";//当前公式转换后的latex格式替换当前公式命令串
                    // Only the first two characters choose the branch; switches after the command
                    // letter are dropped with the header.
                    string cmdStrHead = cmdStr.Substring(0, 2);//公式命令指令
                    if (cmdStrHead.Equals(@"\r"))
                    {
                        string[] arrStr = cmdContStr.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrStr.Length > 1)
                        {
                            subContStr = cmdContStr.Replace(",", "]{");
                            subContStr = @"\sqrt[" + subContStr + "}";
                        }
                        else
                        {
                            subContStr = @"\sqrt" + "{" + cmdContStr + "}";
                        }
                    }
                    else if (cmdStrHead.Equals(@"\f"))
                    {
                        subContStr = cmdContStr.Replace(",", "}{");
                        subContStr = @"\frac" + "{" + subContStr + "}";
                    }
                    else if (cmdStrHead.Equals(@"\a"))
                    {
                        subContStr = @"\begin{array}{}";
                        // For a,b the result is \begin{array}{}a\\b\end{array}.
                        string[] strArray = cmdContStr.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < strArray.Count(); i++)
                        {
                            subContStr += strArray[i].TrimEnd(',', ' ', '，');
                            if (i < strArray.Count() - 1)
                            {
                                subContStr += @"\\";
                            }
                        }
                        subContStr += @"\end{array}";
                    }
                    else if (cmdStrHead.Equals(@"\b"))//以..开头的已经替换
                    {
                        //分析出左右边界符和公式 \lc\(\as\fc1\vs1(–x,x,–x,x,x))换为\left (\as\fc1\vs1(–x,x,–x,x,x))
                        string lc = @"\lc\";
                        string rc = @"\rc\";
                        int l = cmdStr.IndexOf(lc);
                        int r = cmdStr.IndexOf(rc);
                        // A space on either side maps to the invisible delimiter ".", while { and
                        // } fall to the last branches and get a backslash, as \left \{ and \right
                        // \}.
                        string lcStr = cmdStr.Substring(l + lc.Length, 1);
                        string rcStr = cmdStr.Substring(r + rc.Length, 1);
                        if (lcStr.Equals("("))
                        {
                            subContStr = @"\left (";
                        }
                        else if(lcStr.Equals("["))
                        {
                            subContStr = @"\left [";
                        }
                        else if(lcStr.Equals("|"))
                        {
                            subContStr = @"\left |";
                        }
                        else if(lcStr.Equals(" "))
                        {
                            subContStr = @"\left .";
                        }
                        else
                        {
                            subContStr = @"\left \" + lcStr;
                        }
                        subContStr += cmdContStr;
                        if (rcStr.Equals(" "))
                        {
                            subContStr += @"\right .";
                        }
                        else if (rcStr.Equals(")"))
                        {
                            subContStr += @"\right )";
                        }
                        else if(rcStr.Equals("]"))
                        {
                            subContStr += @"\right ]";
                        }
                        else if(rcStr.Equals("|"))
                        {
                            subContStr += @"\right |";
                        }
                        else
                        {
                            subContStr = subContStr + @"\right \" + rcStr;
                        }
                    }
                    else if (cmdStrHead.Equals(@"\d"))
                    {
                        // \d, \i, \l, \s and \x keep their content and lose their header.
                        subContStr = cmdContStr;
                    }
                    else if (cmdStrHead.Equals(@"\i"))
                    {
                        subContStr = cmdContStr;
                    }
                    else if (cmdStrHead.Equals(@"\l"))
                    {
                        subContStr = cmdContStr;
                    }
                    else if (cmdStrHead.Equals(@"\o"))
                    {
                        string[] arrStr = cmdContStr.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                        if (arrStr.Length > 1)
                        {
                            // → in the content puts the first part below and the second above, as
                            // _{a}^{b}; otherwise the result is ^{a}_{b}.
                            if (cmdContStr.Contains("→"))
                            {
                                subContStr = cmdContStr.Replace(",", "}^{");
                                subContStr = "_{" + subContStr + "}";
                            }
                            else
                            {
                                subContStr = cmdContStr.Replace(",", "}_{");
                                subContStr = "^{" + subContStr + "}";
                            }
                        }
                        else
                        {
                            subContStr = @"{" + cmdContStr + "}";
                        }
                    }
                    else if (cmdStrHead.Equals(@"\s"))
                    {
                        subContStr = cmdContStr;
                    }
                    else if (cmdStrHead.Equals(@"\x"))
                    {
                        subContStr = cmdContStr;
                    }

                    // Replace rewrites every copy of the whole command, so equal parts elsewhere
                    // change in the same step.
                    str = str.Replace(cmdContStrAll, subContStr);
                }
            }
            return str;
        }

        /// <summary>
        /// 将eq代码格式化的字符串转换为latex格式的字符串
        /// </summary>
        /// <param name="strEq"></param>
        /// <returns></returns>
        public static string ParseToLatex(string strEq)
        {
            // Each formula opened by the keyword "eq" is converted in turn; empty input returns "".
            string strResult = "";
            string[] arrStr = Regex.Split(strEq.Trim(), @"\beq\s*(?=\\)").Where(s => s.Length > 0).ToArray();

            foreach(string str in arrStr)
            {
                //开始转换解析公式
                strResult += "$" + ParseEq(str.Trim()) + "$";
            }
            return strResult;
        }

        /// <summary>
        /// 将eq代码格式化的字符串转换为mathML格式的字符串
        /// </summary>
        /// <param name="strEq"></param>
        /// <returns></returns>
        public static string ParseToMathML(string strEq)
        {
            // Splits at each eq keyword, drops empty pieces and wraps ParseEq's result for each
            // piece in $ signs, the same steps as ParseToLatex, so both return equal strings.
            string strResult = "";
            string[] arrStr = Regex.Split(strEq.Trim(), @"\beq\s*(?=\\)").Where(s => s.Length > 0).ToArray();

            foreach (string str in arrStr)
            {
                //开始转换解析公式
                strResult += "$" + ParseEq(str.Trim()) + "$";
            }
            return strResult;
        }
    }
}
