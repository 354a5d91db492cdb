/*
 * Pairs a contract reference with a service id resolved from an app id, as CreateThumb uses to
 * look up the preview API.
 */
using SELSATO.MELMEBEX.ZALRITIX.Util;
using SELSATO.MELMEBEX.ZALRITIX.Xml;

namespace SELSATO.MELMEBEX.ZALRITIX.Xml
{
    public class ContractLilacParam
    {
        public string ServiceID;
        public object Contract;

        public ContractLilacParam(ContractCore core, string appId)
        {
            this.Contract = core.Ref();
            ServiceID = core.ResolvServiceID(appId);
        }
    }
}
