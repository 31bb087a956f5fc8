/*
 * Sends interest in the loaded promotion to the server while a loading area shows "Enviando...".
 * If the token check passes, success reloads the promotion and swaps in the messages button;
 * failure shows a toast built from the response.
 */
using br.com.lanraro.commons.model;
using Ps = br.com.lanraro.fretefacil.process.ProcessServices;

namespace br.com.lanraro.fretefacil.android
{
    public partial class DetalhePromocaoAct
    {
        /// <summary>
        /// The shipper shows interest in the promotion; the messages button then replaces the
        /// show-interest one.
        /// </summary>
        void DemonstrarInteresse()
        {
            // Declared outside the lambda so the result assigned in the callback can be read after
            // LoadingArea.
            OpResponse<object> resp = null;
            LoadingArea("Enviando...",
                ()=>{
                    resp = Ps.Promocao.DarInteresseEmPromocao(_promocao.IdOferta);
                });
            // A failed check ends the method before resp.Success is read.
            if(!RespTokenChecker.Check(this,resp))
                return;
            if(resp.Success)
            {
                UiShowToast("Sucesso!","Seu interesse foi enviado",true);
                PopularPromocao();
                Ui(ShowMsgBtn);
            }
            else
            {
                UiShowToast(resp);
            }
        }
    }
}
