// Stand-in for the Google Play billing service (Xamarin.InAppBilling): it always answers unpaid.
// Querying gives a product for each id asked; a purchase never succeeds (the activity gets
// Result.Canceled) and restore finds no purchase. Only a test may set a purchase, through
// InAppBillingServiceConnection.CompraDeTeste.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Xamarin.InAppBilling
{
    public class Product : Java.Lang.Object
    {
        public string ProductId { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public override string ToString() => ProductId;
    }

    public class Purchase : Java.Lang.Object
    {
        public string OrderId { get; set; }
        public string PackageName { get; set; }
        public string ProductId { get; set; }
        public long PurchaseTime { get; set; }
        /// <summary>0 purchased, 1 cancelled, 2 refunded.</summary>
        public int PurchaseState { get; set; }
        public string DeveloperPayload { get; set; }
        public string PurchaseToken { get; set; }
    }

    public class InAppBillingServiceConnection : Java.Lang.Object
    {
        static readonly List<Purchase> _comprasDeTeste = new List<Purchase>();

        /// <summary>FOR TESTS ONLY: makes the billing service report this purchase. Nothing in the
        /// app, the device, a setting or a date calls it.</summary>
        public static void CompraDeTeste(Purchase compra) { lock (_comprasDeTeste) _comprasDeTeste.Add(compra); }

        /// <summary>FOR TESTS ONLY: removes the purchases set by CompraDeTeste.</summary>
        public static void LimparComprasDeTeste() { lock (_comprasDeTeste) _comprasDeTeste.Clear(); }

        internal static List<Purchase> ComprasDeTeste() { lock (_comprasDeTeste) return _comprasDeTeste.ToList(); }

        public InAppBillingServiceConnection(Activity activity, string publicKey)
        {
            Activity = activity;
            PublicKey = publicKey;
        }

        public Activity Activity { get; }
        public string PublicKey { get; }
        public bool Connected { get; private set; }
        public InAppBillingHandler BillingHandler { get; private set; }

        public event Action OnConnected;
        public event Action OnDisconnected;

        public void Connect()
        {
            BillingHandler = new InAppBillingHandler(Activity);
            Connected = true;
            Host.RunOnUi(() => OnConnected?.Invoke());
        }

        public void Disconnect()
        {
            if (!Connected) return;
            Connected = false;
            OnDisconnected?.Invoke();
        }
    }

    public class InAppBillingHandler : Java.Lang.Object
    {
        public const int PurchaseRequestCode = 1001;
        readonly Activity _activity;

        public InAppBillingHandler(Activity activity) { _activity = activity; }

        public Task<IList<Product>> QueryInventoryAsync(IList<string> skuList, string itemType)
        {
            IList<Product> produtos = skuList.Select(id => new Product { ProductId = id, Type = itemType, Title = id, Description = id, Price = "" }).ToList();
            return Task.FromResult(produtos);
        }

        /// <summary>The purchase flow never completes: the activity gets Result.Canceled.</summary>
        public void BuyProduct(Product product)
        {
            Host.Print("billing: purchase of " + product?.ProductId + " not completed");
            Action resposta = () => _activity.PerformActivityResult(PurchaseRequestCode, Result.Canceled, null);
            if (Host.UiThread == null) resposta(); else Host.Post(resposta);
        }

        public void HandleActivityResult(int requestCode, Result resultCode, Intent data) { }

        /// <summary>No purchase exists, save those a test set with CompraDeTeste.</summary>
        public IList<Purchase> GetPurchases(string itemType) => InAppBillingServiceConnection.ComprasDeTeste();
    }

    /// <summary>Like a library's generated Resource: the app's designer sets the ids.</summary>
    public partial class Resource
    {
        public partial class String
        {
            public static int library_name = 0x7f050000;
        }
    }
}

namespace Xamarin.InAppBilling.Utilities
{
    /// <summary>Signature check of a purchase: the stand-in signs nothing, so nothing verifies.</summary>
    public static class Security
    {
        public static bool VerifyPurchase(string publicKey, string signedData, string signature) => false;
    }
}
