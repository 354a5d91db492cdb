/*
 * Contract rooted at the folder returned by FileUtility.GetAutoCompFolderPath, with the rest
 * inherited from ContractCore.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.Lilac;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using SELSATO.MELMEBEX.ZALRITIX.Util;

namespace SELSATO.MELMEBEX.ZALRITIX.Xml
{
    public class Contract : ContractCore
    {
        public Contract() : base(FileUtility.GetAutoCompFolderPath()) { }
    }
}
