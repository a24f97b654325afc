// Stand-in for Plugin.MtAdmob's banner (an ad service, not rebuilt here): a plain view with its ad unit id.
// It loads and shows no ad.
using Xamarin.Forms;

namespace MarcTron.Plugin.Controls
{
    public class MTAdView : View
    {
        public string AdsId { get; set; }
    }
}
