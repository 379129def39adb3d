// Stand-in for the MathType SDK (ConvertEquation and its input/output classes). MathType is a
// desktop program that is not on this machine, so Convert returns false, as the SDK does where
// MathType is missing. The input/output classes only hold what their callers pass them.
namespace BridaBex
{
    class EquationInput
    {
        public string strFileName;
    }

    class EquationOutput
    {
        public string strFileName;
        public string strOutTrans;
    }

    class EquationInputFileWMF : EquationInput
    {
        public EquationInputFileWMF(string strFileName)
        {
            this.strFileName = strFileName;
        }
    }

    class EquationInputFileText : EquationInput
    {
        public EquationInputFileText(string strFileName)
        {
            this.strFileName = strFileName;
        }
    }

    class EquationOutputFileText : EquationOutput
    {
        public EquationOutputFileText(string strFileName, string strOutTrans)
        {
            this.strFileName = strFileName;
            this.strOutTrans = strOutTrans;
        }
    }

    class EquationOutputFileGIF : EquationOutput
    {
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
