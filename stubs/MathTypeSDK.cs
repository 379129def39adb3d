// Stand-in for the MathType SDK (ConvertEquation and its input/output classes). MathType is a
// desktop program that is not on this machine, so Convert returns false, as the SDK does where
// MathType is missing. The input/output classes only hold what their callers pass them.
namespace BridaBex
{
    class EquationInput
    {
    }

    class EquationOutput
    {
    }

    class EquationInputFileWMF : EquationInput
    {
        public string strFileName;
        public EquationInputFileWMF(string strFileName)
        {
            this.strFileName = strFileName;
        }
    }

    class EquationInputText : EquationInput
    {
        public string strText;
        public EquationInputText(string strText)
        {
            this.strText = strText;
        }
    }

    class EquationOutputFileText : EquationOutput
    {
        public string strFileName;
        public string strOutTrans;
        public EquationOutputFileText(string strFileName, string strOutTrans)
        {
            this.strFileName = strFileName;
            this.strOutTrans = strOutTrans;
        }
    }

    class EquationOutputFileGIF : EquationOutput
    {
        public string strFileName;
        public EquationOutputFileGIF(string strFileName)
        {
            this.strFileName = strFileName;
        }
    }

    class ConvertEquation
    {
        public bool Convert(EquationInput input, EquationOutput output)
        {
            return false;
        }
    }
}
