// Part of the stand-in of the Android host: WebView, graphics, framework resources, Lottie, Connectivity and System.Json, as the app calls them.
using System.IO;
using System.Text.Json.Nodes;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Color
        {
            public const int HoloBlueLight = 0x01060012;
            public const int HoloGreenLight = 0x01060014;
            public const int HoloOrangeLight = 0x01060017;
            public const int HoloRedLight = 0x01060016;
        }
    }
}

namespace Android.Graphics
{
    public readonly record struct Color(byte R, byte G, byte B)
    {
        public static Color White => new(255, 255, 255);

        public static Color LightGray => new(211, 211, 211);
    }

    public sealed class Bitmap : Java.Lang.Object
    {
    }

    public sealed class Paint : Java.Lang.Object
    {
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        // As on a device, a path that names no image file gives no drawable.
        public static Drawable CreateFromPath(string pathName)
        {
            return File.Exists(pathName) ? new Drawable() : null;
        }
    }
}

namespace Android.Webkit
{
    public enum CacheModes
    {
        NoCache
    }

    public sealed class WebSettings : Java.Lang.Object
    {
        public enum RenderPriority
        {
            High
        }

        public bool JavaScriptEnabled { get; set; }

        public CacheModes CacheMode { get; set; }

        public void SetRenderPriority(RenderPriority priority)
        {
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    // Records the URL and tells the client the page started and finished; nothing is fetched or drawn.
    public class WebView : View
    {
        WebViewClient client;

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public ScrollbarStyles ScrollBarStyle { get; set; }

        internal string Url { get; private set; }

        public void SetLayerType(LayerType layerType, Android.Graphics.Paint paint)
        {
        }

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client;
        }

        public void LoadUrl(string url)
        {
            Url = url;
            // The client must be set before LoadUrl, or the posted callbacks throw
            // NullReferenceException; Android's WebView loads without a client.
            AndroidHost.Post(() => client.OnPageStarted(this, url, null), 0);
            AndroidHost.Post(() => client.OnPageFinished(this, url), 0);
        }

        public void Reload()
        {
            LoadUrl(Url);
        }

        internal override string Describe()
        {
            return " url=" + Url;
        }
    }
}

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : Android.Widget.ImageView
    {
        public LottieAnimationView(Context context) : base(context)
        {
        }

        internal string Animation { get; private set; }

        internal bool Played { get; private set; }

        public void Loop(bool loop)
        {
        }

        public void SetAnimation(string assetName)
        {
            // The parsed JSON is discarded and only the asset name is kept, so nothing is drawn.
            JsonNode.Parse(AndroidHost.Asset("Assets/" + assetName));
            Animation = assetName;
        }

        public void PlayAnimation()
        {
            Played = true;
        }

        internal override string Describe()
        {
            return " " + Animation + (Played ? " played" : "");
        }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }

    public sealed class Connectivity
    {
        /// <summary>
        /// Reads the host's switch, not the state of a real network.
        /// </summary>
        public bool IsConnected => AndroidHost.NetworkOn;
    }
}

namespace System.Json
{
    public sealed class JsonValue
    {
        readonly JsonNode node;

        JsonValue(JsonNode node)
        {
            this.node = node;
        }

        public static JsonValue Load(Stream stream)
        {
            return new JsonValue(JsonNode.Parse(stream));
        }

        public override string ToString()
        {
            return node.ToJsonString();
        }
    }
}

// Each namespace below is held only because the app writes `using` of it without calling into it.
namespace Android.Media
{
    static class Placeholder
    {
    }
}

namespace Android.Provider
{
    static class Placeholder
    {
    }
}

namespace Android.Util
{
    static class Placeholder
    {
    }
}

namespace Android.Content.Res
{
    static class Placeholder
    {
    }
}
