/*
 * Drives a Google Play subscription purchase from the expired-account screen. ContaExpiradaAct
 * creates a PurchaseManager in OnCreate, which connects to the in-app billing service at once. On
 * connection it either reports an existing subscription or loads the product so the buy button can
 * work. Purchase results come back through the activity's OnActivityResult and are handed to the
 * billing handler, and a found subscription token is then sent to the server by MarcarCompra.
 * OnDestroy must call Finalizar so the service connection is closed.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content;
using br.com.lanraro.commons.android;
using br.com.lanraro.fretefacil.process;
using br.com.lanraro.fretefacil.model;
using Calligraphy;

namespace br.com.lanraro.fretefacil.android
{
    public class PurchaseManager
    {
        private MLActivity2 _act;

        /// <summary>
        /// Filled by GetInventory once the inventory query returns; until then it is null and
        /// Comprar refuses to start a purchase.
        /// </summary>
        private Xamarin.InAppBilling.Product _selectedProduct = null;
        private Xamarin.InAppBilling.InAppBillingServiceConnection _serviceConnection;
        /// <summary>
        /// Set by PossuiAssinatura and sent to the server by MarcarCompra; nothing here clears it,
        /// so after one match later checks return true even without a new match.
        /// </summary>
        private string _purchaseToken = null;
        public bool _premium = false;

        private string _publicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
        /// <summary>
        /// The only subscription SKU queried in GetInventory and matched in PossuiAssinatura.
        /// </summary>
        private readonly string _productId = "ifrete.subscription.assinatura";

        public PurchaseManager(MLActivity2 act)
        {
            _act = act;
            // Connecting here means billing setup starts as soon as the activity builds this
            // object.
            IniciarPurchase();
        }

        public void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The handler must process the result first so the following GetPurchases call sees a
            // new purchase; every result reaches this check, whatever its request code.
            _serviceConnection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
           
            if (PossuiAssinatura())
            {
                CompraComSucesso();
            }
            else
            {
                ErroNaCompra();
            }
        }

        public void Finalizar()
        {
            if (_serviceConnection != null)
            {
                _serviceConnection.Disconnect();
            }
        }

        private void IniciarPurchase()
        {
            _serviceConnection = new Xamarin.InAppBilling.InAppBillingServiceConnection(_act, _publicKey);

            // The handler is attached before Connect so the connected event cannot be missed.
            _serviceConnection.OnConnected += () =>
            {
                if (!PossuiAssinatura())
                {
                    // The inventory query runs on a pool thread, and its product lands in
                    // _selectedProduct.
                    System.Threading.ThreadPool.QueueUserWorkItem(o => GetInventory());
                }
                else
                {
                    JaPossuiAssinatura();
                }

            };

            _serviceConnection.Connect();
        }

        private bool PossuiAssinatura()
        {
            var items = _serviceConnection.BillingHandler.GetPurchases("subs");

            foreach (var item in items)
            {
                long dataPurchase = -1;
                // An item counts when it is this product and its PurchaseState is 0; when several
                // match, the token of the last one in list order is kept.
                if (item.ProductId.Equals(_productId) &&
                    (item.PurchaseState == 0L) && //no estado valido
                    (item.PurchaseTime > dataPurchase)) //o ultimo da lista  
                {
                    _purchaseToken = item.PurchaseToken;
                    dataPurchase = item.PurchaseTime;
                }
            }

            return (_purchaseToken != null);
        }

        private async void GetInventory()
        {
            // Only the first returned product is kept; a null or empty result leaves
            // _selectedProduct unchanged.
            var items = await _serviceConnection.BillingHandler.QueryInventoryAsync(new System.Collections.Generic.List<string> { _productId }, "subs");
            if (items != null && items.Count > 0)
            {
                _selectedProduct = items[0];
            }
        }

        public void JaPossuiAssinatura()
        {
            MLActivity2.UiShowToast(_act, _act.Resources.GetString(Resource.String.assinaturaValidaTitulo), _act.Resources.GetString(Resource.String.assinaturaValidaMensagem), true);
        }

        void MarcarCompra()
        {
            MLActivity2.UiShowToast(_act, _act.Resources.GetString(Resource.String.atualizandoSeuStatus), _act.Resources.GetString(Resource.String.aguardeUmInstante), true);

            // Registers the stored token with the profile service as an Android payment; a failed
            // response is shown through the response toast overload.
            var resp = ProcessServices.Perfil.AtualizarAssinatura(_purchaseToken, TipoPagamento.Android);
            if (resp.Success)
            {
                MLActivity2.UiShowToast(_act, "Sucesso", "Sua compra foi registrada. Obrigado.", true);
            }
            else
            {
                MLActivity2.UiShowToast(_act, resp);
            }
        }

        public void Comprar()
        {
            if (_selectedProduct != null)
            {
                // Launches the Play purchase flow, whose outcome returns through the activity's
                // OnActivityResult into this class.
                _serviceConnection.BillingHandler.BuyProduct(_selectedProduct);
            }
            else
            {
                MLActivity2.UiShowToast(_act, "Erro", "Produto está sendo carregado, aguarde um instante", false);
            }
        }

        public void RecuperarCompra()
        {
            // Nothing is shown when no matching subscription is found.
            if (PossuiAssinatura())
            {
                MarcarCompra();
            }
        }

        void CompraComSucesso()
        {
            // The server registration is handed to MLActivity2.Queue instead of running inline in
            // the result callback.
            MLActivity2.Queue(() => MarcarCompra());
        }

        void ErroNaCompra()
        {
            MLActivity2.UiShowToast(_act, _act.Resources.GetString(Resource.String.erroCompraTitulo), _act.Resources.GetString(Resource.String.erroCompraMensagem), false);
        }
    }

    [Activity(ScreenOrientation = ScreenOrientation.Portrait)]
    public class ContaExpiradaAct : MLActivity2
    {
        private PurchaseManager _purchaseManager;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ContaExpirada);
            _(Resource.Id.buttonHome).Visibility = Android.Views.ViewStates.Invisible;

            _purchaseManager = new PurchaseManager(this);
            
            RegisterMainInteraction();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Every result is forwarded to the purchase manager, and base is not called.
            _purchaseManager.OnActivityResult(requestCode, resultCode, data);
        }

        protected override void OnDestroy()
        {
            // The billing connection is closed before base teardown.
            _purchaseManager.Finalizar();
            base.OnDestroy();
        }

        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(new CalligraphyContextWrapper(@base));
        }

        void NavSpringboard()
        {
            StartActivity(typeof(SpringboardAct));
        }

        void RegisterMainInteraction()
        {
            _(Resource.Id.comprar).Click += (d, e) =>
            {
                _purchaseManager.Comprar();
                return;
            };


            _(Resource.Id.recuperarCompra).Click += (d, e) =>
            {
                // Restoring runs through Queue, while the buy click calls Comprar directly.
                Queue(() =>
                    _purchaseManager.RecuperarCompra());
                return;
            };
        }
    }
}
