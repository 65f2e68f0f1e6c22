/*
 * Drives the menu scene through a Session: each test sends host commands such as clicks, typed
 * text, keys and frame steps, then checks scene objects, the game's static fields and the saved
 * preferences. Restart clears the statics but keeps the preferences file, so values set with
 * PlayerPrefs before a Restart are read by the new run as its saved state. Run returns only the
 * text printed during its own commands, so Contains checks on it see the output of that one step.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Arena.Tests
{
    /// <summary>Jobs M1 to M15: MenuScene driven through the host's commands.</summary>
    public class MenuTests
    {
        [Fact]
        public void M1_ProfileIsSavedAndLoadedBack()
        {
            using Session s = new Session();
            // Each click changes one saved setting: hero 4, the tester flag, the quality toggle
            // and one secret. The gold is written straight to the preferences, and the Restart
            // shows that every one of them is read back at start.
            s.Run("frames 1", "click HeroButton4", "click OpenOptions", "click TesterCheck", "click QualityCheck", "click Secret2");
            PlayerPrefs.SetInt("GodGold", 70);
            s.Restart();
            s.Run("frames 1");
            Assert.Equal(4, GameMaster.heroChosen);
            Assert.Equal(1, GameMaster.TesterHelper);
            // One click on QualityCheck from the start state leaves quality at 0, which M11 also
            // checks through the saved qualityLevel.
            Assert.Equal(0, GameMaster.GAMEQUALITY);
            // The secret counts here and in M12 fit a base of 1000, with Secret1 adding 1, Secret2
            // adding 10 and Secret3 adding 100.
            Assert.Equal(1010, GameMaster.secro);
            Assert.Equal("70", s.Text("GodGold"));
        }

        [Fact]
        public void M2_ChoosingAHeroMovesTheMarkerAndEverythingFollows()
        {
            using Session s = new Session();
            // The trailing frame lets the per-frame updates run before the marker, icons and stats
            // are checked.
            s.Run("frames 1", "click HeroButton8", "frames 1");
            Assert.Equal(s.Find("HeroButton8").transform.position, s.Find("Selected").transform.position);
            Assert.Equal(8, PlayerPrefs.GetInt("heroChosen"));
            Assert.True(s.Find("HeroIcon8").activeSelf);
            // For hero 8 the expected state is an empty portrait and no object named
            // HeroSpecificIcon, while the first ability icon takes hero 8's sprite.
            Assert.Null(s.Get<SpriteRenderer>("Portrait").sprite);
            Assert.Equal("Ability1Icon8", s.Get<SpriteRenderer>("AbilityIcon1").sprite.name);
            Assert.Null(GameObject.Find("HeroSpecificIcon"));
            // A hero with no experience shows 0 against 10.
            Assert.Equal("0/10 exp", s.Text("Stat100"));
        }

        [Fact]
        public void M3_TheTypedNameIsSavedShownAndOfferedNextTime()
        {
            using Session s = new Session();
            s.Run("frames 1");
            // With no saved name, the field starts as Guest.
            Assert.Equal("Guest", s.Get<UnityEngine.UI.InputField>("NameInput").text);
            // PlayButton saves the typed name and NameShow displays it; after Restart the field is
            // filled from the saved name instead of Guest.
            s.Run("type NameInput Bob the Brave", "click PlayButton", "frames 1");
            Assert.Equal("Bob the Brave", PlayerPrefs.GetString("THENAME"));
            Assert.Equal("Bob the Brave", s.Text("NameShow"));
            s.Restart();
            Assert.Equal("Bob the Brave", s.Get<UnityEngine.UI.InputField>("NameInput").text);
        }

        [Fact]
        public void M4_PlayCreatesARoomAndLoadsTheMatch()
        {
            using Session s = new Session();
            // No frame has run before the first click, and that click is refused for lack of a
            // connection. The second click, followed by a frame, creates a room, and the match
            // spawns hero 1 because no hero was chosen.
            Assert.Contains("JoinRandomRoom failed: not connected", s.Run("click PlayButton"));
            string said = s.Run("click PlayButton", "frames 1");
            Assert.Contains("room created", said);
            Assert.Equal("GameScene", Runtime.ActiveScene);
            Assert.NotNull(s.Find("Hero1(Clone)"));
        }

        [Fact]
        public void M5_StatusLineShowsConnectionPlayersAndPlayGames()
        {
            using Session s = new Session();
            // Each check follows 31 frames. The status line shows the player and game counts while
            // connected, Connecting... after a disconnect, and the Google Play message once
            // Social.Active is cleared.
            s.Run("frames 31");
            Assert.Equal("1 Users are online in 0 Games.", s.Text("Status"));
            PhotonNetwork.Disconnect();
            s.Run("frames 31");
            Assert.Equal("Connecting...", s.Text("Status"));
            s.Restart();
            s.Run("frames 1");
            Social.Active = null;
            s.Run("frames 31");
            Assert.Equal("Connecting to Google Play Services...", s.Text("Status"));
        }

        [Fact]
        public void M6_RegionIsShownChangedAndSaved()
        {
            using Session s = new Session();
            s.Run("frames 1", "click OpenServers");
            Assert.True(s.Find("Regions").activeSelf);
            // Region4 is the Japan entry. Choosing it reconnects to jp, stores jp as the preferred
            // region, closes the list and relabels RegionText, and the next start connects to jp
            // again.
            string said = s.Run("click Region4");
            Assert.Contains("connected to region jp", said);
            Assert.Equal(CloudRegionCode.jp, PhotonHandler.BestRegionCodeInPreferences);
            Assert.False(s.Find("Regions").activeSelf);
            Assert.Equal("Japan", s.Text("RegionText"));
            s.Restart();
            Assert.Contains("connected to region jp", s.Run("frames 1"));
            Assert.Equal("Japan", s.Text("RegionText"));
        }

        [Fact]
        public void M7_BuyingAnItemTakesGoldAndRemovesItsEntry()
        {
            using Session s = new Session();
            // With 25 gold, the first part checks what blocks a purchase: Shop1_12 is covered by
            // its level lock, and the open confirmation for Shop1_11 covers the other shop
            // entries.
            PlayerPrefs.SetInt("GodGold", 25);
            s.Restart();
            Assert.Contains("Shop1_12 is behind Lock1_12", s.Run("frames 1", "click OpenShop", "click Shop1_12"));
            Assert.Contains("Shop3_11 is behind BuySure", s.Run("click Shop1_11", "click Shop3_11"));
            Assert.Equal("10", s.Text("BuyCost"));
            // BuyNo and the escape key both close the confirmation without spending gold.
            s.Run("click BuyNo");
            Assert.False(s.Find("BuySure").activeSelf);
            s.Run("click Shop1_11", "key escape");
            Assert.False(s.Find("BuySure").activeSelf);
            Assert.Equal(25, GameMaster.GODGOLD);
            // A saved level of 2 lifts Lock1_12. The item costs 20, which leaves 25 - 20 = 5 gold,
            // and its entry is replaced by Lock2_12.
            PlayerPrefs.SetInt("GodLevel", 2);
            s.Restart();
            s.Run("frames 1", "click OpenShop", "click Shop1_12");
            Assert.Equal("20", s.Text("BuyCost"));
            s.Run("click BuyYes");
            Assert.Equal("5", s.Text("GodGold"));
            Assert.False(s.Find("BuySure").activeSelf);
            Assert.Null(GameObject.Find("Shop1_12"));
            Assert.NotNull(GameObject.Find("Lock2_12"));
            // With 5 gold left, clicking the 10-gold Shop1_11 still plays sound14 but no longer
            // opens the confirmation.
            Assert.Contains("[sound] sound14", s.Run("click Shop1_11"));
            Assert.False(s.Find("BuySure").activeSelf);
            // The purchase is saved: after Restart the bought entry stays removed and the gold
            // stays at 5.
            s.Restart();
            s.Run("frames 1", "click OpenShop");
            Assert.Null(GameObject.Find("Shop1_12"));
            Assert.NotNull(GameObject.Find("Shop1_11"));
            Assert.Equal(5, PlayerPrefs.GetInt("GodGold"));
        }

        [Fact]
        public void M8_OnlyBoughtCosmeticsAreOfferedAndOneIsEquipped()
        {
            using Session s = new Session();
            PlayerPrefs.SetInt("GodGold", 100);
            s.Restart();
            // With 100 gold, Shop2_1 is bought, and the cosmetics window then offers only that
            // item. Choosing it equips index 1 of list 2, shows the costume, closes the window and
            // writes '1' at position 1 of the saved itemsEquipped2 string.
            s.Run("frames 1", "click OpenShop", "click Shop2_1", "click BuyYes", "click OpenCosmetics");
            Assert.True(s.Find("Cosmo2_1").activeSelf);
            Assert.False(s.Find("Cosmo2_2").activeSelf);
            s.Run("click Cosmo2_1");
            Assert.True(GameMaster.itemsEquipped2[1]);
            Assert.True(s.Find("Costume2_1").activeSelf);
            Assert.False(s.Find("Cosmetics").activeSelf);
            Assert.Equal('1', PlayerPrefs.GetString("itemsEquipped2")[1]);
        }

        [Fact]
        public void M9_LevelLabelsAndBarsShowTheSavedLevel()
        {
            using Session s = new Session();
            PlayerPrefs.SetInt("GodLevel", 2);
            PlayerPrefs.SetInt("GodExp", 125);
            s.Restart();
            s.Run("frames 1");
            // Level 2 with 125 exp shows 125/250, and the first bar's x scale is that fraction
            // divided by 1.96, compared to 4 decimals.
            Assert.Equal("2", s.Text("GodLevel"));
            Assert.Equal("125/250", s.Text("GodExp"));
            Assert.Equal(125 / 250f / 1.96f, s.Find("ExpBar2").transform.localScale.x, 4);
            Assert.Equal(0.0237f, s.Find("HeroSelectBar").transform.localScale.x, 4);
        }

        [Fact]
        public void M10_AchievementsAndLeaderboardOpenOnlyWhenSignedIn()
        {
            using Session s = new Session();
            s.Run("frames 1");
            // Achievements and the leaderboard open while Social is signed in; with Social.Active
            // cleared, neither click prints a shown message.
            Assert.Contains("achievements shown", s.Run("click Achievements"));
            Assert.Contains("leaderboard", s.Run("click Leaderboard"));
            Social.Active = null;
            Assert.DoesNotContain("shown", s.Run("click Achievements", "click Leaderboard"));
        }

        [Fact]
        public void M11_OptionsSetQualityTesterVolumeAndResetOrQuit()
        {
            using Session s = new Session();
            // QualityCheck shows its mark and saves 0. Passing a default of 1 to GetInt proves
            // that 0 was actually stored.
            s.Run("frames 1", "click OpenOptions", "click QualityCheck");
            Assert.True(s.Find("QualityMark").activeSelf);
            Assert.Equal(0, PlayerPrefs.GetInt("qualityLevel", 1));
            // While pressed, the volume handle follows the mouse on x only and keeps y at 0 and z
            // at -0.5. A drag out to x 9 followed by a release saves a volume of 1.
            s.Run("click TesterCheck", "press VolumeHandle", "mouse 1 3", "frames 1");
            Assert.Equal(new Vector3(1, 0, -0.5f), s.Find("VolumeHandle").transform.position);
            s.Run("mouse 9 0", "release VolumeHandle");
            Assert.Equal(1f, PlayerPrefs.GetFloat("volume"));
            Assert.Equal(1, PlayerPrefs.GetInt("TesterHelper"));
            // ResetData empties every preference and asks to quit; after a restart, the Exit
            // button in options also asks to quit.
            s.Run("click ResetData");
            Assert.True(Runtime.QuitRequested);
            Assert.Empty(PlayerPrefs.All);
            s.Restart();
            s.Run("frames 1", "click OpenOptions", "click Exit");
            Assert.True(Runtime.QuitRequested);
        }

        [Fact]
        public void M12_SecretItemsAreFoundOnceEach()
        {
            using Session s = new Session();
            // Found secrets are saved at once and are absent at the next start. Clicking Secret2,
            // the one left, then raises the count to 1111.
            s.Run("frames 1", "click Secret3", "click Secret1");
            Assert.Equal(1101, PlayerPrefs.GetInt("secro"));
            s.Restart();
            s.Run("frames 1");
            Assert.Null(GameObject.Find("Secret1"));
            Assert.Null(GameObject.Find("Secret3"));
            s.Run("click Secret2");
            Assert.Equal(1111, PlayerPrefs.GetInt("secro"));
        }

        [Fact]
        public void M13_WindowsOpenCloseAndTheBackKeyPressesTheLastBackButton()
        {
            using Session s = new Session();
            // OpenShop toggles the shop and plays sound13.
            Assert.Contains("[sound] sound13", s.Run("frames 1", "click OpenShop"));
            Assert.True(s.Find("Shop").activeSelf);
            s.Run("click OpenShop");
            Assert.False(s.Find("Shop").activeSelf);
            s.Run("click OpenCosmetics", "click OpenOptions");
            // With cosmetics and options both open, escape acts on the last one opened and closes
            // options.
            s.Run("key escape");
            Assert.False(s.Find("Options").activeSelf);
            // CloseCosmetics starts the closeWindow animation, and the window stays active until
            // the following six frames have run.
            Assert.Contains("plays closeWindow", s.Run("click CloseCosmetics"));
            Assert.True(s.Find("Cosmetics").activeSelf);
            s.Run("frames 6");
            Assert.False(s.Find("Cosmetics").activeSelf);
            s.Run("click CloseShop");
            Assert.False(s.Find("Shop").activeSelf);
        }

        [Fact]
        public void M14_SoundsPlayOnceAtTheSavedVolume()
        {
            using Session s = new Session();
            PlayerPrefs.SetFloat("volume", 0.75f);
            s.Restart();
            // At a saved volume of 0.75, opening the shop and clicking Shop1_1 each give exactly
            // one sound line, and the extra frames show that neither sound repeats.
            string said = s.Run("frames 1", "click OpenShop", "click Shop1_1", "frames 3");
            Assert.Equal(new[] { "[sound] sound13 at volume 0.75", "[sound] sound14 at volume 0.75" }, said.Split('\n').Where(l => l.StartsWith("[sound]")));
        }

        [Fact]
        public void M15_TesterLogShowsLoggedLinesOnlyWithTheTesterFlag()
        {
            using Session s = new Session();
            s.Run("frames 1");
            // LogScreen reaches TesterLog only while the tester flag is set. The line logged
            // before the flag was set is not shown later either.
            GameMaster.instance.LogScreen("quiet");
            s.Run("frames 1");
            Assert.Equal("", s.Text("TesterLog"));
            s.Run("click OpenOptions", "click TesterCheck");
            GameMaster.instance.LogScreen("loud");
            s.Run("frames 1");
            Assert.Equal("loud", s.Text("TesterLog"));
            Assert.Equal("loud", MenuScript.testerText);
        }
    }
}
