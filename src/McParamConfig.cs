/*
 * Reads two named settings from appSettings on each call; for a key that is absent, the indexer
 * returns null.
 */
using System.Configuration;

namespace MtInstallForm
{
    static class McParamConfig
    {
        /// <summary>
        /// 读取App.config中appSettings的配置项
        /// </summary>
        public static class CfgAccessor
        {
            public static string GetWordTemplateName()
            {
                return ConfigurationManager.AppSettings["WordTemplateName"];
            }
            public static string GetLatexRendererUrl()
            {
                return ConfigurationManager.AppSettings["LatexRendererUrl"];
            }
        }
    }
}
