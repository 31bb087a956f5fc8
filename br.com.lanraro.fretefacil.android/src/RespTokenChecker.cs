/*
 * Checks a server response for an expired account before callers read it. On that code it logs out
 * locally, queues the async Android logout, shows an expired-account toast and opens LoginAct in a
 * cleared task, returning false so the caller stops; any other code returns true.
 */
using Android.App;
using br.com.lanraro.commons.android;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
    public static class RespTokenChecker
    {
        public static bool Check<T>(Activity act, OpResponse<T> resp)
        {
            if (resp.Code == TipoResponseCode.ContaExpirada)
            {
                ProcessServices.Perfil.Logout();
                MLActivity2.Queue(ProcessServices.Perfil.LogoutAsyncAndroid);
                MLActivity2.UiShowToast(act, "Erro", "Conta expirada", false);
                MLActivity2.StartActivityClearTask(act, typeof(LoginAct));
                return false;
            }

            return true;
        }
    }
}
