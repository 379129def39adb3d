/*
 * Command-line entry point. It looks up the first argument in a table of commands and their
 * minimum argument counts, and prints usage and returns 1 on any mismatch. Otherwise it runs one
 * job through CWordImpl or GenerateDocx. Jobs that return a code pass it on as the exit code, and
 * the others return 0 once they finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("BridaBex.Tests")]

namespace BridaBex
{
    class Program
    {
        //命令及其最少参数个数
        static readonly Dictionary<string, int> s_dicCommand = new Dictionary<string, int>
        {
            { "download", 1 }, { "download2", 1 }, { "download3", 2 }, { "html", 2 }, { "parse", 2 },
            { "haseq", 1 }, { "combine", 2 }, { "template", 2 }, { "omath", 1 }, { "mathml", 1 }
        };

        static int Main(string[] args)
        {
            int nArgCount;
            // Extra arguments beyond the minimum are accepted: "combine out.docx a.docx b.docx"
            // has 3 arguments after the command, which meets the minimum of 2.
            if (args.Length == 0 || !s_dicCommand.TryGetValue(args[0], out nArgCount) || args.Length - 1 < nArgCount)
            {
                Console.Out.WriteLine("usage: BridaBex.exe download|download2 data.json | download3 data.json page.html | html|parse file.docx dir | haseq|omath file.docx | mathml file.docx [officeVersion] | combine out.docx first.docx more.docx... | template content.docx out.docx");
                return 1;
            }
            //默认日志目录
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\KoclaSyllabus");
            CWordImpl wi = new CWordImpl();
            switch (args[0])
            {
                case "download": return wi.DownloadDocx(args[1]);
                case "download2": return wi.DownloadDocx2(args[1]);
                case "download3": return wi.DownloadDocx3(args[1], args[2]);
                case "html": return wi.SaveAsHtml(args[1], args[2]);
                case "parse": return wi.ParseDocxFile(args[1], args[2]);
                case "haseq": return wi.HasEqCode(args[1]);
                // args[1] is the output, and every later argument is an input, in order.
                case "combine": wi.Combine(args.Skip(2).ToList(), args[1]); return 0;
                case "template": new GenerateDocx().Execute(args[1], args[2]); return 0;
                case "omath": wi.ParseOfficeMathText(args[1]); return 0;
                // Only "mathml" reaches this branch, since every other table entry has its own
                // case. Without an office version argument it passes "14".
                default: wi.GetWordDocumentAsMathML(args[1], args.Length > 2 ? args[2] : "14"); return 0;
            }
        }
    }
}
