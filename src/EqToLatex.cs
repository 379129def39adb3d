/*
 * Converts formula text written as eq field codes, such as \f(a,b) or \r(3,x), into LaTeX strings.
 * ParseToLatex splits the input at each eq keyword, passes every piece to ParseEq and wraps each
 * result in $ signs. ParseEq finds every command header with one regex, then rewrites the commands
 * from the last one found back to the first, so inner commands are already LaTeX when the command
 * around them is handled. All work is plain string search and replace, and nothing is kept between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Collections;
using System.Linq;

namespace BridaBex
{
    //将文本中的公式格式替换成LateX格式
    class EqToLatex
    {
        /// <summary>
        /// 获取一个公式中的一段公式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        protected static string ParseEq(string str)//使用栈将末尾的最里层公式转化
        {
            // Each alternative matches a command with its switches plus the opening "(", so every
            // match value, such as "\r(" or "\b\lc\(\rc\)(", ends with "("; \b needs both \lc\ and
            // \rc\ with one delimiter character each.
            Regex eqCode = new Regex(@"(?<cmd>(\\b\\lc\\(?<lc>[(\()(\{)(\[)(\|)(\s)])\\rc\\(?<rc>[(\})(\))(\])(\|)(\s)]))|(\\a[(\\al|\\ac|\\ar)(\\co\d+)(\\vs\d+)(\\hs\d+)\s]*?)|(\\d[(\\fo\d+|\\ba\d+)(\\li)]+?)|(\\i[(\\pr)(\\in)(\\fc\d+)(\\vc\d+)\s]*?)|(\\l)|(\\o[(\\al)]*?)|(\\r)|(\\s[(\\ai\d+)(\\di\d+)(\\up\d+)(\\don\d+)]+?)|(\\x[(\\ri)(\\to)(\\bo)\s]*?)|(\\f))\(");
            MatchCollection mc = eqCode.Matches(str);
            // Pushing the matches in text order and popping them handles the last header first.
            // Example: in \f(\r(2),3) the \r( is popped first, giving \f(\sqrt{2},3), then \f(
            // reads \sqrt{2},3 and gives \frac{\sqrt{2}}{3}.
            Stack cmdStack = new Stack();
            foreach (Match cmd in mc)//所有的公式命令压入到栈中
            {
                cmdStack.Push(cmd.Value);
            }
            while (cmdStack.Count > 0)
            {
                string cmdStr = cmdStack.Pop().ToString();//弹出栈顶公式命令
                // The position is searched again in the changed string; if an earlier Replace
                // already rewrote this exact command text, as with two equal \f(1,2) parts,
                // LastIndexOf gives -1 and the header is skipped.
                int cmdPos = str.LastIndexOf(cmdStr);//索引位置
                if (cmdPos != -1)
                {
                    // The content ends at the first ")" after the header, which fits because inner
                    // commands are already rewritten; with no later ")", the Substring calls below
                    // throw ArgumentOutOfRangeException.
                    int endBrace = str.IndexOf(")", cmdPos + cmdStr.Length);//结束大括号
                    String rightStr = "\\right \\";
                    // A ")" closing a "\right )" written by an earlier \b rewrite does not end
                    // this content: the eight characters before it are checked for \right and the
                    // search moves to the next ")".
                    if(endBrace - rightStr.Length > -1)
                    {
                        string strTemp = str.Substring(endBrace - rightStr.Length, rightStr.Length);
                    
                        if (strTemp.Contains("\\right"))//公式 (\lc\( \as(123))(x)中的第一个)不是结束大括号
                        {
                            endBrace = str.IndexOf(")", endBrace + 1);//结束大括号
                        }
                    }
                    
                    string cmdContStrAll = str.Substring(cmdPos, endBrace - cmdPos + 1);//当前公式命令串的指令和字符串
                    string cmdContStr = str.Substring(cmdPos + cmdStr.Length, endBrace - cmdPos - cmdStr.Length);//当前公式命令串的字符串

                    string subContStr = "";//当前公式转换后的latex格式替换当前公式命令串
                    // Only the first two characters pick the branch, so switches such as \al in
                    // \a\al( decide nothing and vanish with the header.
                    string cmdStrHead = cmdStr.Substring(0, 2);//公式命令指令
                    if (cmdStrHead.Equals(@"\r"))
                    {
                        string[] arrStr = cmdContStr.Split(new string[] { ",", }, StringSplitOptions.RemoveEmptyEntries);
                        // With two parts, as in \r(3,x), the comma becomes "]{" to give
                        // \sqrt[3]{x}; with one part the whole content goes under \sqrt{}.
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
                        // Each comma-separated item becomes one row, rows joined by \\; for 1,2,3
                        // the result is \begin{array}{}1\\2\\3\end{array}.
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
                        // Only the one character after \lc\ and after \rc\ is read; a space stands
                        // for no visible delimiter and becomes \left . or \right . as LaTeX
                        // requires.
                        string lcStr = cmdStr.Substring(l + lc.Length, 1);
                        string rcStr = cmdStr.Substring(r + rc.Length, 1);
                        if(lcStr.Equals("("))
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
                            // Other left delimiters, such as {, get a backslash, giving \left \{.
                            subContStr = @"\left \" + lcStr;
                        }
                        subContStr += cmdContStr;
                        if(rcStr.Equals(" "))
                        {
                            subContStr += @"\right .";
                        }
                        else if(rcStr.Equals(")"))
                        {
                            subContStr += @"\right )";
                        }
                        else if (rcStr.Equals("]"))
                        {
                            subContStr += @"\right ]";
                        }
                        else if (rcStr.Equals("|"))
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
                        // For \d, \i, \l, \s and \x the header is dropped and only the content is
                        // kept.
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
                            // With two or more parts, → in the content puts the first part below,
                            // giving _{a}^{b}; otherwise it goes above, giving ^{a}_{b}.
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

                    // Replace rewrites every copy of the command text, not only the one at cmdPos,
                    // which is why later duplicates are skipped above.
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
            string strResult = "";
            // Splits on the keyword "eq" that opens each formula, not on the letters inside one.
            string[] arrStr = Regex.Split(strEq.Trim(), @"\beq\s*(?=\\)").Where(s => s.Length > 0).ToArray();

            // Text before the first eq becomes a piece of its own; pieces are joined with no
            // separator, so two formulas give $a$$b$, and null input makes Trim throw.
            foreach(string str in arrStr)
            {
                //开始转换解析公式
                strResult += "$" + ParseEq(str.Trim()) + "$";
            }
            return strResult;
        }
    }
}
