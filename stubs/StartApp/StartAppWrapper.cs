// Stand-in for the StartApp ad SDK, which no registry serves. No network and no ads: loadAd
// remembers what it loaded, and showAd plays it, so a loaded rewarded video runs to its end and
// calls the video listener. onBackPressed shows no exit ad.
namespace StartApp
{
    public static class StartAppWrapper
    {
        public enum AdMode
        {
            DEFAULT,
            REWARDED_VIDEO
        }

        public interface VideoListener
        {
            void onVideoCompleted();
        }

        static AdMode? loaded;
        static VideoListener videoListener;

        public static void init()
        {
        }

        public static void loadAd()
        {
            loadAd(AdMode.DEFAULT);
        }

        public static void loadAd(AdMode mode)
        {
            loaded = mode;
        }

        public static void setVideoListener(VideoListener listener)
        {
            videoListener = listener;
        }

        public static void showAd()
        {
            if (loaded == AdMode.REWARDED_VIDEO && videoListener != null)
            {
                videoListener.onVideoCompleted();
            }
            loaded = null;
        }

        public static bool onBackPressed(string gameObjectName)
        {
            return false;
        }
    }
}
