using System;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.process;

namespace br.com.lanraro.fretefacil.android
{
    public partial class DetalheCotacaoAct
    {
        /// <summary>
        /// The carrier withdraws its own bid, with the reason typed in the remove dialog.
        /// </summary>
        void RemoverMinhaProposta()
        {
            String motivo = _<Android.Widget.EditText>(Resource.Id.editOfertaMeuInteresseMotivoCancelamento).Text;

            OpResponse<Object> resp = null;

            LoadingArea("Enviando...", () =>
            {
                resp = ProcessServices.Cotacao.CancelarInteresseEmPedido(_pedido.IdOferta, motivo);
            });

            if (!RespTokenChecker.Check(this, resp))
                return;

            if (resp.Success)
            {
                // The render below only shows views, so the withdrawn bid is hidden here.
                Ui(() =>
                {
                    HideDialogoRemoverInteresse();
                    _(Resource.Id.layoutInfoMeuInteresse).Visibility = Android.Views.ViewStates.Gone;
                });
                UiShowToast("Sucesso!", "Sua proposta foi removida", true);
                PopularCotacao();
            }
            else
            {
                UiShowToast(resp);
            }
        }
    }
}
