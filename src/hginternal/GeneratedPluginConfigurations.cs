/*
 * Registers the program's service backends with their manager singletons and fills each one with
 * text settings. Each read…Configuration method serves one manager: it calls CreateModule with a
 * module name, a backend key and Platform.ALL, then calls SetBackendData with that same module
 * name, a setting key and a string value. The module name is the only link between these calls, so
 * each setting reaches the module whose name it repeats. Two methods also add a "metaconfig"
 * module whose settings name other modules of the same manager, so those names must stay in step
 * within the method. The class has no fields, and all state it builds lives in the managers.
 */
namespace hginternal
{
    using hgutil;

    /// <summary>
    /// Holds only static methods and no fields. Calling a method twice repeats the same
    /// CreateModule and SetBackendData calls against the same singleton instances.
    /// </summary>
    public class GeneratedPluginConfigurations
    {
        /// <summary>
        /// Sets up a single banner module. The banner id and leaderboard id keys receive the same
        /// value, and "admob.use.dfp" is "true" here, while the interstitial module of the same
        /// backend sets it to "false".
        /// </summary>
        public static void readAdManagerConfiguration()
        {
            AdManager.Instance.CreateModule("mnBannerAds0", "admob", Platform.ALL);
            // Every SetBackendData call here passes "mnBannerAds0", the name given to CreateModule
            // just above. A typo in that name would attach the setting to a different module name.
            AdManager.Instance.SetBackendData("mnBannerAds0", "admob.banner.id", "YOUR_ADMOB_BANNER_ID");
            AdManager.Instance.SetBackendData("mnBannerAds0", "admob.leaderboard.id", "YOUR_ADMOB_BANNER_ID");
            AdManager.Instance.SetBackendData("mnBannerAds0", "admob.use.dfp", "true");
            AdManager.Instance.SetBackendData("mnBannerAds0", "admob.border.enabled", "true");
            AdManager.Instance.SetBackendData("mnBannerAds0", "admob.debug.logs", "false");
            // This setting takes a URL string rather than an identifier or a flag like the other
            // keys in this method.
            AdManager.Instance.SetBackendData("mnBannerAds0", "admob.offlinebanner.url", "http://games.example/");
        }

        /// <summary>
        /// Sets up one analytics module with an application identifier and a debug flag. Flags are
        /// passed as the text "true" or "false", not as booleans.
        /// </summary>
        public static void readAnalyticsManagerConfiguration()
        {
            AnalyticsManager.Instance.CreateModule("mnAnalytics0", "google", Platform.ALL);
            AnalyticsManager.Instance.SetBackendData("mnAnalytics0", "google.application.identifier", "YOUR_ANALYTICS_TRACKING_ID");
            AnalyticsManager.Instance.SetBackendData("mnAnalytics0", "google.debug.logs", "false");
        }

        /// <summary>
        /// Product identifiers go into two numbered lists under keys prefixed "billingmanager."
        /// rather than with the backend key: consumable items 0 to 4 and managed items 0 to 3. The
        /// index suffix is all that tells entries of one list apart, so a new product needs the
        /// next unused index in its list. Reusing an index would set the same key twice.
        /// </summary>
        public static void readBillingManagerConfiguration()
        {
            BillingManager.Instance.CreateModule("mnBilling0", "googleplay", Platform.ALL);
            // The expansion file module further down receives the same developer key value, so the
            // two settings carry identical text.
            BillingManager.Instance.SetBackendData("mnBilling0", "googleplay.developer.key", "YOUR_GOOGLEPLAY_LICENSE_KEY");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.consumable.item.0", "com.hg.dfwg.dollar_pack_1");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.consumable.item.1", "com.hg.dfwg.dollar_pack_2");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.consumable.item.2", "com.hg.dfwg.dollar_pack_3");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.consumable.item.3", "com.hg.dfwg.dollar_pack_4");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.consumable.item.4", "com.hg.dfwg.dollar_pack_5");
            // Managed item 0 holds the ad-removal product and items 1 to 3 hold boat products.
            // These sit in a separate list from the consumable packs above.
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.managed.item.0", "com.hg.dfwg.remove_ads");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.managed.item.1", "com.hg.dfwg.boat_01");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.managed.item.2", "com.hg.dfwg.boat_02");
            BillingManager.Instance.SetBackendData("mnBilling0", "billingmanager.managed.item.3", "com.hg.dfwg.boat_03");
            // The debug flag uses the backend prefix "googleplay.", while the item lists above use
            // the manager prefix.
            BillingManager.Instance.SetBackendData("mnBilling0", "googleplay.debug.logs", "false");
        }

        /// <summary>
        /// Registers nothing and sets nothing, so calling it has no effect on any manager.
        /// </summary>
        public static void readCoreFrameworkConfiguration()
        {
        }

        /// <summary>
        /// Creates two dialog modules. The "info" module gets no backend data at all, and only the
        /// "rateme" module receives settings.
        /// </summary>
        public static void readDialogManagerConfiguration()
        {
            DialogManager.Instance.CreateModule("mnDialogInfo0", "info", Platform.ALL);
            DialogManager.Instance.CreateModule("mnDialogRateMe0", "rateme", Platform.ALL);
            // The rate-me timeouts form a list indexed 0 to 2 by key suffix, with values rising
            // from 1800 to 86400 to 259200. Numbers are passed as text, like every other value
            // here.
            DialogManager.Instance.SetBackendData("mnDialogRateMe0", "rateme.timeout.0", "1800");
            DialogManager.Instance.SetBackendData("mnDialogRateMe0", "rateme.timeout.1", "86400");
            DialogManager.Instance.SetBackendData("mnDialogRateMe0", "rateme.timeout.2", "259200");
            DialogManager.Instance.SetBackendData("mnDialogRateMe0", "rateme.debug.logs", "false");
        }

        /// <summary>
        /// Sets up one expansion file module with a developer key and a public key. Both keys
        /// receive the same value string.
        /// </summary>
        public static void readExpansionFileManagerConfiguration()
        {
            ExpansionFileManager.Instance.CreateModule("mnApkExpansion0", "googleplay", Platform.ALL);
            ExpansionFileManager.Instance.SetBackendData("mnApkExpansion0", "googleplay.developer.key", "YOUR_GOOGLEPLAY_LICENSE_KEY");
            ExpansionFileManager.Instance.SetBackendData("mnApkExpansion0", "googleplay.public.key", "YOUR_GOOGLEPLAY_LICENSE_KEY");
        }

        /// <summary>
        /// Creates four interstitial modules and one meta module. Two modules share the "adcolony"
        /// backend, and only their module names keep their settings apart.
        /// </summary>
        public static void readInterstitialManagerConfiguration()
        {
            // This first adcolony module is the rewarded variant. It turns on
            // "adcolony.use.rewarded.interstitial" and turns off both reward dialogs, and it uses
            // the rewarded zone identifier key value.
            InterstitialManager.Instance.CreateModule("mnRewardedInterstitialAdColonyTime0", "adcolony", Platform.ALL);
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.reward.show.results.dialog", "false");
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.reward.show.confirm.dialog", "false");
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.use.rewarded.interstitial", "true");
            // The client options pack a version and a store into one comma-separated string, and
            // the store is also given separately under "adcolony.store". The second adcolony
            // module repeats both settings.
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.client.options", "version:1.0,store:google");
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.store", "google");
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.application.identifier", "YOUR_ADCOLONY_APP_ID");
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.zone.identifier", "YOUR_ADCOLONY_REWARDED_ZONE_ID");
            InterstitialManager.Instance.SetBackendData("mnRewardedInterstitialAdColonyTime0", "adcolony.debug.logs", "false");
            // This second adcolony module sets only store, client options, application identifier
            // and an interstitial zone identifier. It leaves out the reward and debug keys that
            // the first module sets.
            InterstitialManager.Instance.CreateModule("mnIntersitialAdColony0", "adcolony", Platform.ALL);
            InterstitialManager.Instance.SetBackendData("mnIntersitialAdColony0", "adcolony.store", "google");
            InterstitialManager.Instance.SetBackendData("mnIntersitialAdColony0", "adcolony.client.options", "version:1.0,store:google");
            InterstitialManager.Instance.SetBackendData("mnIntersitialAdColony0", "adcolony.application.identifier", "YOUR_ADCOLONY_APP_ID");
            InterstitialManager.Instance.SetBackendData("mnIntersitialAdColony0", "adcolony.zone.identifier", "YOUR_ADCOLONY_INTERSTITIAL_ZONE_ID");
            // The admob interstitial module turns off both mediation through adcolony and
            // "admob.use.dfp", unlike the banner module.
            InterstitialManager.Instance.CreateModule("mnIntersitialAdmob0", "admob", Platform.ALL);
            InterstitialManager.Instance.SetBackendData("mnIntersitialAdmob0", "admob.application.identifier", "YOUR_ADMOB_INTERSTITIAL_ID");
            InterstitialManager.Instance.SetBackendData("mnIntersitialAdmob0", "admob.use.mediation.adcolony", "false");
            InterstitialManager.Instance.SetBackendData("mnIntersitialAdmob0", "admob.use.dfp", "false");
            // The chartboost module needs both an application identifier and an application
            // signature.
            InterstitialManager.Instance.CreateModule("mnIntersitialChartboost0", "chartboost", Platform.ALL);
            InterstitialManager.Instance.SetBackendData("mnIntersitialChartboost0", "chartboost.application.identifier", "YOUR_CHARTBOOST_APP_ID");
            InterstitialManager.Instance.SetBackendData("mnIntersitialChartboost0", "chartboost.application.signature", "YOUR_CHARTBOOST_APP_SIGNATURE");
            // The meta module lists other modules of this manager as "backend.0" to "backend.2",
            // and each listed name also gets a "<name>.weight" entry. The rewarded adcolony module
            // from the start of this method is not among the listed backends.
            InterstitialManager.Instance.CreateModule("mnIntersitialMeta0", "metaconfig", Platform.ALL);
            InterstitialManager.Instance.SetBackendData("mnIntersitialMeta0", "backend.0", "mnIntersitialAdmob0");
            // The weight key is built by appending ".weight" to the module name, so renaming a
            // module means changing its CreateModule call, its "backend.N" value and this prefix
            // together. The three listed weights are 4, 2 and 4.
            InterstitialManager.Instance.SetBackendData("mnIntersitialMeta0", "mnIntersitialAdmob0" + ".weight", "4");
            InterstitialManager.Instance.SetBackendData("mnIntersitialMeta0", "backend.1", "mnIntersitialChartboost0");
            InterstitialManager.Instance.SetBackendData("mnIntersitialMeta0", "mnIntersitialChartboost0" + ".weight", "2");
            InterstitialManager.Instance.SetBackendData("mnIntersitialMeta0", "backend.2", "mnIntersitialAdColony0");
            InterstitialManager.Instance.SetBackendData("mnIntersitialMeta0", "mnIntersitialAdColony0" + ".weight", "4");
            InterstitialManager.Instance.SetBackendData("mnIntersitialMeta0", "<multiple values>" + ".weight", "0");
        }

        /// <summary>
        /// Registers modules under the name "MyMoreGames" instead of the numbered "mn…0" names used
        /// elsewhere, and sets no backend data.
        /// </summary>
        public static void readMoreGamesManagerConfiguration()
        {
            MoreGamesManager.Instance.CreateModule("MyMoreGames", "moregames", Platform.ALL);
            MoreGamesManager.Instance.CreateModule("MyMoreGames", string.Empty, Platform.ALL);
        }

        /// <summary>
        /// Sets up one social gaming module and gives it a string for each in-game achievement or
        /// leaderboard. Each key joins "googleplay.map.achievement.grp." or
        /// "googleplay.map.leaderboard.grp." with the in-game identifier, and the value is the
        /// string paired with that identifier.
        /// </summary>
        public static void readSocialGamingManagerConfiguration()
        {
            SocialGamingManager.Instance.CreateModule("mnSocialGaming0", "googleplay", Platform.ALL);
            // Thirty-three achievement entries run from here without a break. One more achievement
            // entry follows the two leaderboard entries below.
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.greatpower", "CgkImZqrpJoXEAIQAQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.onehitwonder", "CgkImZqrpJoXEAIQAg");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.apnoediving", "CgkImZqrpJoXEAIQAw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.rumble", "CgkImZqrpJoXEAIQBA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.pasta", "CgkImZqrpJoXEAIQBQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.fishandloathing", "CgkImZqrpJoXEAIQBg");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.fromhell", "CgkImZqrpJoXEAIQBw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.glowfish", "CgkImZqrpJoXEAIQCA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.superfishbros", "CgkImZqrpJoXEAIQCQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.millionaire", "CgkImZqrpJoXEAIQCw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.tacticalassassin", "CgkImZqrpJoXEAIQDA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.workaholic", "CgkImZqrpJoXEAIQDQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.shoppingqueen", "CgkImZqrpJoXEAIQDg");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.bathducks", "CgkImZqrpJoXEAIQDw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.gloriousguns", "CgkImZqrpJoXEAIQEA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.sleepycrabs", "CgkImZqrpJoXEAIQEQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.deadsouls", "CgkImZqrpJoXEAIQEg");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.pinklime", "CgkImZqrpJoXEAIQEw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.sweethome", "CgkImZqrpJoXEAIQFA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.scarygills", "CgkImZqrpJoXEAIQFQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.smokingengines", "CgkImZqrpJoXEAIQFg");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.driveby", "CgkImZqrpJoXEAIQFw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.brutal", "CgkImZqrpJoXEAIQGA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.nostress", "CgkImZqrpJoXEAIQGQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.loveintheair", "CgkImZqrpJoXEAIQGg");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.crushedice", "CgkImZqrpJoXEAIQGw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.sharkageddon", "CgkImZqrpJoXEAIQHA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.romeo", "CgkImZqrpJoXEAIQHQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.batterycharge", "CgkImZqrpJoXEAIQHg");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.bulletrain", "CgkImZqrpJoXEAIQHw");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.moltencheese", "CgkImZqrpJoXEAIQIA");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.digging", "CgkImZqrpJoXEAIQIQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.doityourself", "CgkImZqrpJoXEAIQIg");
            // Only two leaderboards are mapped here, and they use the leaderboard prefix instead
            // of the achievement prefix. The key for a new entry must use the prefix that matches
            // its kind.
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.leaderboard.grp.com.hg.dfwg.leaderboard.fish", "CgkImZqrpJoXEAIQJQ");
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.leaderboard.grp.com.hg.dfwg.leaderboard.gold.trophy.count", "CgkImZqrpJoXEAIQJg");
            // This achievement entry comes after the leaderboard entries. Each entry has its own
            // key, so its position in the list doesn't tie it to its neighbours.
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.map.achievement.grp.com.hg.dfwg.achievement.arcticcup", "CgkImZqrpJoXEAIQKA");
            // As in the other modules, the debug log flag uses the backend prefix and is set to
            // the text "false".
            SocialGamingManager.Instance.SetBackendData("mnSocialGaming0", "googleplay.debug.logs", "false");
        }

        /// <summary>
        /// Creates two offerwall modules, each with an application identifier and its own extra
        /// settings, then one meta module that lists both of them.
        /// </summary>
        public static void readVirtualCurrencyManagerConfiguration()
        {
            VirtualCurrencyManager.Instance.CreateModule("mnOfferwallSponsorpay0", "sponsorpay", Platform.ALL);
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallSponsorpay0", "sponsorpay.application.identifier", "YOUR_SPONSORPAY_APP_ID");
            // The sponsorpay module needs a security token in addition to its application
            // identifier.
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallSponsorpay0", "sponsorpay.security.token", "YOUR_SPONSORPAY_SECURITY_TOKEN");
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallSponsorpay0", "sponsorpay.debug.logs", "false");
            VirtualCurrencyManager.Instance.CreateModule("mnOfferwallSupersonicMoney0", "supersonic", Platform.ALL);
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallSupersonicMoney0", "supersonic.application.identifier", "YOUR_SUPERSONIC_APP_KEY");
            // The supersonic module takes an application name as well as an identifier, plus
            // separate debug logging and test mode flags.
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallSupersonicMoney0", "supersonic.application.name", "dynamitefishingwg");
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallSupersonicMoney0", "supersonic.debug.logs", "false");
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallSupersonicMoney0", "supersonic.debug.testmode", "false");
            // This meta module uses the same "backend.N" and "<name>.weight" scheme as the
            // interstitial meta module. The names listed here must match the two CreateModule
            // calls above.
            VirtualCurrencyManager.Instance.CreateModule("mnOfferwallMeta0", "metaconfig", Platform.ALL);
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallMeta0", "backend.0", "mnOfferwallSponsorpay0");
            // Both offerwall modules get the weight 1, so neither is weighted above the other.
            // Changing one value alone makes the weights unequal.
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallMeta0", "mnOfferwallSponsorpay0" + ".weight", "1");
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallMeta0", "backend.1", "mnOfferwallSupersonicMoney0");
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallMeta0", "mnOfferwallSupersonicMoney0" + ".weight", "1");
            VirtualCurrencyManager.Instance.SetBackendData("mnOfferwallMeta0", "<multiple values>" + ".weight", "0");
        }
    }
}
