/*
 * Declares internal callback signatures for removing licenses by product id and reporting status.
 */
using System.Collections.Generic;

namespace BRASATEC.Application.Licensing {
    internal delegate void RemoveLicensesHandler(IEnumerable<string> productids);
    internal delegate void StatusEventHandler(bool bRegistering, string strStatus);
}
