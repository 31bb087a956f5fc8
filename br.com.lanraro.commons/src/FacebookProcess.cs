/*
 * Holds an app id and a permission scope and turns them into the query parameter maps for the
 * Facebook login dialog and for logout. Both maps point back to the same fixed callback page.
 */
using System.Collections.Generic;

namespace br.com.lanraro.commons
{
    public class FacebookProcess
    {
        private string _sAppID;
        private string _sAppPermission;

        public FacebookProcess(string sAppID, string sAppPermission)
        {
            _sAppID = sAppID;
            _sAppPermission = sAppPermission;
        }

        public IDictionary<string, object> GetLoginParameters()
        {
            IDictionary<string, object> oMapParameters = new Dictionary<string, object>();

            oMapParameters["client_id"] = _sAppID;
            oMapParameters["redirect_uri"] = "http://www.sample-host.example/fbSuccessCb.html";
            // Asks for the access token directly in the redirect instead of a code, and uses the
            // touch display for mobile screens.
            oMapParameters["response_type"] = "token";
            oMapParameters["display"] = "touch";
            oMapParameters["scope"] = _sAppPermission;

            return oMapParameters;
        }

        public IDictionary<string, object> GetLogoutParameters()
        {
            IDictionary<string, object> oMapParameters = new Dictionary<string, object>();

            oMapParameters["next"] = "http://www.sample-host.example/fbSuccessCb.html";

            return oMapParameters;
        }
    }
}
