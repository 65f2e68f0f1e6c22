/*
 * Plays the arena game end to end through a Session that runs text commands (scene loads, frames,
 * taps, clicks, joins of other players, incoming RPCs) and returns the text those steps print.
 * Every test opens its own Session, and the seed it is given decides the local hero's team.
 * Play(n) starts a match with hero n, named Hero n (Clone) in RPC commands. Results are then read
 * back from scene objects found by name and from the game's static fields such as Mana, GOLD,
 * GAMEON and the scores. Several tests write those statics directly to reach a case quickly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Arena.Tests
{
    /// <summary>Jobs G1 to G14: menu, play, then the match driven through the host's commands.</summary>
    public class GameTests
    {
        // With seed 1 the local hero joins blue (team id 2) at (3.11, 45); with seed 4 red (1002).
        const int Red = 4;

        [Fact]
        public void G1_EnteringSpawnsTheHeroWithLevelCosmeticsAndTeam()
        {
            using (Session s = new Session())
            {
                // Loading the game scene directly lands back on the menu after one frame, so a
                // match has to be entered through Play.
                s.Run("scene GameScene", "frames 1");
                Assert.Equal("MenuScene", Runtime.ActiveScene);
            }
            using (Session s = new Session(Red))
            {
                // These prefs are written before Restart so that the new run starts with them. The
                // item string is 22 characters long, with '1' only at index 21.
                PlayerPrefs.SetInt("heroLevel3", 4);
                PlayerPrefs.SetString("itemsEquipped3", new string('0', 21) + "1");
                s.Restart();
                Vector3 score2 = new Vector3(2, 8, 0);
                PlayerScript hero = s.Play(3);
                // Hero level 4 yields 94 health, and the '1' at index 21 of the item string turns
                // Cosmetic3_1 on.
                Assert.Equal(1002, PlayerScript.MYID);
                Assert.Equal(PunTeams.Team.red, PhotonNetwork.player.GetTeam());
                Assert.Equal(94, hero.health);
                Assert.True(s.Find("Cosmetic3_1").activeSelf);
                Assert.Same(hero, GameMaster.instance.PS);
                Assert.False(s.Find("RespawnObject").activeSelf);
                Assert.Equal(score2, s.Find("Score1").transform.position);
                Assert.Equal("Feed the Giant!", s.Text("Elimination(Clone)"));
            }
        }

        [Fact]
        public void G2_ATapWalksTheHeroThereAndTheCameraFollows()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // The walk marker takes the tapped x and y at z -3, ahead of the hero reaching the
            // point.
            s.Run("tap 3 40");
            Assert.Equal(new Vector3(3, 40, -3), s.Find("uiwalk").transform.position);
            s.Run("frames 30");
            Assert.Equal(new Vector2(3, 40), (Vector2)hero.transform.position);
            Assert.True(hero.Standing);
            // The camera ends 2 units below the hero in y, at z -10: for a hero at (3, 40) it sits
            // at (3, 38, -10).
            Assert.Equal(new Vector3(3, 38, -10), s.Find("MainCamera").transform.position);
        }

        [Fact]
        public void G3_AClickedEnemyIsWalkedToAndAttackedAndHitsBack()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // Across these tests, the values after a joined name match hero number, id and x, y.
            // Here Bob is hero 2 with id 1003, placed 7 units below the hero's spawn.
            s.Run("join Bob 2 1003 3 38", "frames 1", "click Bob", "tap 3 38");
            string said = s.Run("frames 35");
            Assert.True(hero.Attacking);
            Assert.Contains("RPC Bob.Damage(5, 2) sent to #2 'Bob'", said);
            PlayerScript bob = s.Get<PlayerScript>("Bob");
            // The first hit of 30 leaves health at 100, while the same hit 50 frames later brings
            // it to 70.
            s.Run("rpc Hero1(Clone) Damage 30 1003");
            Assert.Same(hero.gameObject, bob.TargetObject);
            Assert.Equal(100, hero.health);
            s.Run("frames 50", "rpc Hero1(Clone) Damage 30 1003");
            Assert.Equal(70, hero.health);
            hero.attackCooldown = 2;
            said = s.Run("frames 100");
            // Splitting on the RPC name gives one more piece than there are sends, so 5 pieces
            // means 4 attacks. A cooldown of 2 allows 4 or 5 of them in 100 frames.
            Assert.InRange(said.Split("Bob.Damage").Length - 1, 4, 5);
        }

        [Fact]
        public void G4_AbilityButtonsCheckManaAndSilenceGlowAndCoolDown()
        {
            using Session s = new Session();
            s.Play();
            // The first click selects the ability and lights Glow1, and a second click on the same
            // button clears the selection.
            s.Run("click Ability1Item");
            Assert.True(s.Find("Glow1").activeSelf);
            s.Run("click Ability1Item");
            Assert.False(s.Find("Glow1").activeSelf);
            Assert.Equal(0, PlayerScript.abilitySelected);
            // The cast costs mana, so the starting mana falls into the 40 to 42 range.
            s.Run("click Ability1Item", "tap 3 20", "frames 1");
            Assert.InRange(PlayerScript.Mana, 40f, 42f);
            // While the button cools down it takes no clicks and ShadingBack1 covers it. After 100
            // frames its collider is enabled again.
            Assert.Contains("Ability1Item takes no click", s.Run("click Ability1Item"));
            Assert.False(s.Find("Glow1").activeSelf);
            Assert.True(s.Find("ShadingBack1").activeSelf);
            s.Run("frames 100");
            Assert.True(s.Get<BoxCollider2D>("Ability1Item").enabled);
            // With mana set to 5 the second ability is refused with a message. Silence is then
            // checked apart from mana and answers with its own sound and text.
            PlayerScript.Mana = 5;
            s.Run("click Ability2Item", "frames 1");
            Assert.Equal("Not Enough Mana", s.Text("ErrorMessage"));
            PlayerScript.SILENCED = true;
            Assert.Contains("[sound] sound14", s.Run("frames 30", "click Ability2Item", "frames 1"));
            Assert.Equal("Silenced!", ErrorMessage.EMessage);
        }

        [Fact]
        public void G4_ANoTargetAbilityIsCastOnlyByTheLocalHero()
        {
            using Session s = new Session();
            s.Play(4);
            // Bob takes 200 damage before the click, and the click must not make Bob cast: his
            // first ability stays idle.
            s.Run("frames 50", "join Bob 1 1003 3 40", "frames 1", "rpc Hero4(Clone) Damage 200 1003", "frames 2");
            string said = s.Run("click Ability1Item", "frames 1");
            Assert.DoesNotContain("Bob.Ability1On", said);
            Assert.True(s.Get<PlayerScript>("Bob").AbilityNew1.GetComponent<AbilityEnable>().idle);
        }

        /// <summary>
        /// There are 17 cases, and hero 5's first button is not among them.
        /// </summary>
        [Theory]
        [InlineData(1, 1)] [InlineData(1, 2)] [InlineData(2, 1)] [InlineData(2, 2)] [InlineData(3, 1)] [InlineData(3, 2)]
        [InlineData(4, 1)] [InlineData(4, 2)] [InlineData(5, 2)] [InlineData(6, 1)] [InlineData(6, 2)] [InlineData(7, 1)]
        [InlineData(7, 2)] [InlineData(8, 1)] [InlineData(8, 2)] [InlineData(9, 1)] [InlineData(9, 2)]
        public void G4_EachHeroCastsItsAbilitiesThroughAbilityEnable(int hero, int button)
        {
            using Session s = new Session();
            PlayerScript ps = s.Play(hero);
            // The tap at (0, 30) gives the selected ability a target, and one frame later the cast
            // object is active and tagged with the caster's teamID.
            s.Run("frames 1", "click Ability" + button + "Item", "tap 0 30", "frames 1");
            GameObject cast = button == 1 ? ps.AbilityNew1 : ps.AbilityNew2;
            Assert.False(cast.GetComponent<AbilityEnable>().idle);
            Assert.Equal(ps.teamID, cast.GetComponent<AbilityEnable>().whichHero);
            // The sunstrike (5) shows and hits only once it lands.
            Assert.Equal(cast.GetComponent<AbilityEnable>().whichAbility != 5, cast.GetComponent<Collider2D>().enabled);
        }

        [Fact]
        public void G4_TheSunstrikeHitsOnlyWhereItLandsAfterTheDelay()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // The first strike lands far away at (20, 20) and leaves health at 100. The second
            // lands on the hero's spawn (3.11, 45) and takes about 60.
            s.Run("frames 50", "join Bob 3 1003 3.11 44", "frames 1", "rpc Bob Ability1On 3.11,44 20,20", "frames 12");
            GameObject strike = s.Get<PlayerScript>("Bob").AbilityNew1;
            Assert.Equal(100, hero.health);
            Assert.Equal(new Vector3(20, 20, 0), strike.transform.position);
            Assert.True(strike.GetComponent<SpriteRenderer>().enabled);
            s.Run("rpc Bob Ability1On 3.11,44 3.11,45", "frames 12");
            Assert.InRange(hero.health, 40, 41);
        }

        [Fact]
        public void G4_TheActivityBarRunsForTheAbilitysDuration()
        {
            using Session s = new Session();
            s.Play(4);
            s.Run("click Ability1Item", "frames 1");
            Assert.True(s.Find("ActivityBar").activeSelf);
            // The bar's x scale is expected to be 3.8, checked to 1 decimal place. It has to be
            // gone after 40 frames in all.
            Assert.Equal(4f * 3.8f / 4f, s.Find("ActivityBar").transform.localScale.x, 1);
            s.Run("frames 39");
            Assert.False(s.Find("ActivityBar").activeSelf);
        }

        [Fact]
        public void G4_EnemyStunHookArrowAndMineLandThroughTheTriggers()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // Bob, Cat and Dan are heroes 2, 1 and 8, with ids 1003, 1005 and 1007.
            s.Run("frames 50", "join Bob 2 1003 3 35", "join Cat 1 1005 3 35", "join Dan 8 1007 3 40", "frames 1");
            // Bob's stun aimed at (3, 45) stuns the hero, shows the question mark and brings
            // health from 100 to 60.
            s.Run("rpc Bob Ability1On 3,45", "frames 16");
            Assert.True(hero.Stunned);
            Assert.True(s.Find("questionRotate").activeSelf);
            Assert.Equal(60, hero.health);
            s.Run("frames 25", "rpc Bob Ability2On 3,35 3,45", "frames 16");
            Assert.True(hero.Stunned);
            // The rock object is named after its caster's id, 1003, and goes idle once it has hit.
            Assert.True(s.Get<AbilityEnable>("Rock1003").idle);
            s.Run("frames 25", "rpc Cat Ability1On 3,45", "frames 16");
            Assert.True(hero.Hooked);
            // The hook is expected to let go within 20 frames.
            s.Run("frames 20");
            Assert.False(hero.Hooked);
            s.Run("rpc Dan Ability1On " + hero.transform.position.x + "," + hero.transform.position.y, "frames 12");
            // After 12 frames no mine of Dan's (id 1007) may still be active, which shows it went
            // off at the hero's position.
            Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Mine"), m => m.GetComponent<AbilityEnable>().whichHero == 1007 && !m.GetComponent<AbilityEnable>().idle);
        }

        [Fact]
        public void G4_SilenceSlowPoisonAndHealZonesWork()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // Eve (hero 7) is placed at (3, 30) with id 1003, and Fay (hero 3) with id 5.
            s.Run("frames 50", "join Eve 7 1003 3 30", "join Fay 3 5 3 30", "frames 1");
            s.Run("rpc Eve Ability2On 3.11,45", "frames 11");
            Assert.True(PlayerScript.SILENCED);
            Assert.True(s.Find("SilenceTag").activeSelf);
            Assert.True(s.Find("Xmarks").activeSelf);
            // The silence is on 11 frames after the cast and off again 60 frames later.
            s.Run("frames 60");
            Assert.False(PlayerScript.SILENCED);
            s.Run("rpc Eve Ability1On 3,35 0,15", "frames 16");
            Assert.Equal("1", s.Get<UnityEngine.UI.Text>("PoisonTag").text);
            // After another 81 frames the poison tag is still active.
            Assert.Contains("PoisonTag: active yes", s.Run("frames 81", "show PoisonTag"));
            hero.health = 50;
            // Fay is moved onto the hero before her second ability, and within 30 frames health
            // rises from 50 to more than 54.
            s.Run("rpc Fay SetPosition 3.11,45", "rpc Fay Ability2On", "frames 30");
            Assert.True(hero.health > 54);
        }

        [Fact]
        public void G5_TheMatchShopSellsPassiveItemsAndItemAbilitiesOnceARound()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            GameMaster.GOLD = 250;
            // Item1 costs 100 (250 to 150) and raises full health to 110.
            s.Run("click OpenMatchShop", "click Item1", "frames 1");
            Assert.Equal(110, hero.FullHealth);
            Assert.Equal(150, GameMaster.GOLD);
            // A second Item1 in the same round and an Item6 are both refused, and gold stays at
            // 150.
            s.Run("click Item1", "click Item6", "frames 1");
            Assert.Equal(150, GameMaster.GOLD);
            Assert.Equal("Not Enough Gold", s.Text("ErrorMessage"));
            // Item50 takes the last 150 gold and puts Blink on the third ability button.
            s.Run("click Item50", "frames 1");
            Assert.Equal("Blink", s.Get<SpriteRenderer>("Ability3Item").sprite.name);
            Assert.Equal("0", s.Text("Gold"));
            s.Run("click Ability3Item", "tap 3 20");
            // Blinking toward (3, 20) from y 45 lands at y 35, 10 units along.
            Assert.Equal(35f, hero.transform.position.y, 1);
            // Setting hasReset and letting one frame pass makes Item1 buyable again, this time for
            // the last 100 gold.
            ShopScript.hasReset = true;
            s.Run("frames 1");
            GameMaster.GOLD = 100;
            s.Run("click Item1", "frames 1");
            Assert.Equal(0, GameMaster.GOLD);
        }

        [Fact]
        public void G6_FoodCarriedToTheOwnGiantFeedsItUntilTheMatchEnds()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // Heart15's collider starts disabled.
            Assert.False(s.Get<CircleCollider2D>("Heart15").enabled);
            // The hero is moved onto the food at (5, -21), which marks HeartsPicked[8]. G8 finds
            // Heart9 at that same point.
            s.Run("frames 25", "rpc Hero1(Clone) SetPosition 5,-21", "frames 2");
            Assert.True(PlayerScript.HeartsPicked[8]);
            Assert.True(s.Find("HeartTag").activeSelf);
            // Moving onto the own giant at (0, 40) hands the food over, raising GiantPosition2 to
            // 1 and the hero's kills to 1.
            s.Run("frames 40", "rpc Hero1(Clone) SetPosition 0,40", "frames 2");
            Assert.Equal(1, GiantScript.GiantPosition2);
            Assert.Equal(1, hero.kills);
            Assert.False(s.Find("HeartTag").activeSelf);
            s.Run("frames 30");
            Assert.Equal(36f, s.Find("Giant2").transform.position.y, 0);
            Assert.True(s.Find("Hungry2").activeSelf);
            // Jumping GiantPosition2 to 10 ends the match as a win within 60 frames. The win
            // writes 3 GodGold, 3 GodExp and a '1' at index 21 of itemsBought3.
            GiantScript.GiantPosition2 = 10;
            s.Run("frames 60");
            Assert.True(s.Find("Win").activeSelf);
            Assert.False(PlayerScript.GAMEON);
            Assert.Equal(3, PlayerPrefs.GetInt("GodGold"));
            Assert.Equal(3, PlayerPrefs.GetInt("GodExp"));
            Assert.Equal('1', PlayerPrefs.GetString("itemsBought3")[21]);
        }

        [Fact]
        public void G7_OwnBaseHealsAndFillsManaEnemyBaseHurts()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            hero.health = 50;
            PlayerScript.Mana = 10;
            // Resting at the base for 20 frames heals 6 to 8 from 50 and more than doubles mana
            // from 10.
            s.Run("frames 20");
            Assert.InRange(hero.health, 56, 58);
            Assert.True(PlayerScript.Mana > 20);
            int healed = hero.health;
            // At (10, -46) the hero loses between 9 and 20 health over 20 frames. Colors are
            // compared as strings.
            s.Run("rpc Hero1(Clone) SetPosition 10,-46", "frames 20");
            Assert.InRange(hero.health, healed - 20, healed - 9);
            Assert.Equal(new Color(1, 0, 0, 1).ToString(), s.Get<SpriteRenderer>("HealEffect").color.ToString());
        }

        [Fact]
        public void G8_DeathScoresShowsTheRespawnWindowAndDropsTheFood()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // The hero picks up the food at (5, -21) before dying, so the food drops where it was
            // picked up.
            s.Run("join Bob 2 1003 3 30", "frames 25", "rpc Hero1(Clone) SetPosition 5,-21", "frames 35");
            // A lethal hit from Bob's id scores for Score1, credits Bob with a kill and shows an
            // interstitial.
            string said = s.Run("rpc Hero1(Clone) Damage 200 1003", "frames 1");
            Assert.Contains("interstitial INTERSTITIAL_AD_UNIT_ID shown", said);
            Assert.Equal(1, Score.SCORE1);
            Assert.Equal(1, s.Get<PlayerScript>("Bob").kills);
            Assert.True(s.Find("OkRespawnButton").activeInHierarchy);
            Assert.Equal(new Vector3(5, -21, 0), s.Find("Heart9").transform.position);
            // Confirming respawn puts the hero back at full health on y 45.
            s.Run("click OkRespawnButton");
            Assert.False(s.Find("RespawnObject").activeSelf);
            Assert.Equal(100, hero.health);
            Assert.Equal(45f, hero.transform.position.y);
            GameMaster.GOLD = 0;
            // Bob's death with these arguments credits the hero: gold goes from 0 to 110 and
            // sound18 plays.
            said = s.Run("rpc Bob Death 3,30 -1 2", "frames 1");
            // Last is used because the match already holds an earlier Elimination clone.
            Assert.Equal("You Eliminated Bob", Runtime.SceneObjects.Last(go => go.name == "Elimination(Clone)").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Contains("[sound] sound18", said);
            Assert.Equal(110, GameMaster.GOLD);
        }

        [Fact]
        public void G9_ScoreboardShowsTopThreeAndSendsKillsAndDeathsToNewPlayers()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            hero.kills = 3;
            hero.deaths = 12;
            string said = s.Run("join Bob 2 1003 3 30", "frames 1");
            // The joining player is sent kills and deaths written together, 3 and 12 giving 312.
            Assert.Contains("KDA(312) sent to #2 'Bob'", said);
            s.Run("rpc Bob KDA 1204");
            // Bob's 1204 reads as 12/4 and ranks him above the hero's 3/12. With two players only
            // two lines follow, hence the trailing separator.
            Assert.Equal("1. Bob 12/4 | 2. Alice 3/12 | ", s.Text("Top3").Replace("\n", " | "));
            Assert.Equal("3/12", s.Text("KD"));
            s.Run("rpc Bob Score2 7", "frames 1");
            Assert.Equal("7", s.Text("Score2"));
        }

        [Fact]
        public void G10_ChatSendsTheTypedLineAndShowsLinesItGets()
        {
            using Session s = new Session();
            s.Play();
            string said = s.Run("join Bob 2 1003 3 30", "type ChatText1 hello there", "key return");
            // The typed line goes to the others prefixed with the sender's name.
            Assert.Contains("Message(Alice: hello there) sent to Others", said);
            s.Run("rpc Bob Message \"Bob: hi there\"");
            // A received line is added under the sent one after a newline.
            Assert.Equal("Alice: hello there\nBob: hi there", s.Text("ChatText1"));
        }

        [Fact]
        public void G11_HudBarsTagsMessagesAndWindowsFollowTheHero()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            s.Run("join Bob 2 1003 3 30", "frames 11");
            Assert.Equal("Alice", s.Text("NameTag"));
            // After 11 frames the mana bar's x scale is expected to be 3.77.
            Assert.Equal(3.77f, s.Find("ManaBar").transform.localScale.x, 2);
            s.Run("rpc Bob ChangeFullHealth 100", "rpc Bob ChangeHealth 50");
            // With Bob at 50 of 100 health, his bar's x scale is expected to be 3.
            Assert.Equal(3f, s.Get<PlayerScript>("Bob").HS.transform.localScale.x, 2);
            Assert.Same(s.Find("Bob"), s.Get<HeroesScript>("Heroes").Hero[0]);
            // A message set directly still shows after 15 frames and is cleared to null after 30.
            ErrorMessage.EMessage = "Oops";
            s.Run("frames 15");
            Assert.Equal("Oops", s.Text("ErrorMessage"));
            s.Run("frames 15");
            Assert.Null(ErrorMessage.EMessage);
            // Escape first closes an open shop; only a second escape opens the options.
            s.Run("click OpenMatchShop", "key escape");
            Assert.False(s.Find("MatchShop").activeSelf);
            s.Run("key escape");
            Assert.True(s.Find("MatchOptions").activeSelf);
        }

        [Fact]
        public void G12_GameTimeAwardsByScoreAndTheRoundRestarts()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            s.Run("join Bob 3 1003 3 30", "frames 1");
            Score.SCORE2 = 3;
            // Enabling GameTime for 3 frames ends the round. With SCORE2 at 3, it awards 3 GodExp
            // and 3 heroExp1 and resets SCORE2 to 0.
            s.Run("enable GameTime", "frames 3", "disable GameTime", "frames 1");
            Assert.Equal(3, PlayerPrefs.GetInt("GodExp"));
            Assert.Equal(3, PlayerPrefs.GetInt("heroExp1"));
            Assert.Equal(0, Score.SCORE2);
            Assert.True(GameMaster.itemsBought3[71]);
            s.Run("frames 50");
            Assert.True(PlayerScript.GAMEON);
            GameMaster.GOLD = 999;
            // Clearing GAMEON resets the round within one frame: gold to 100, mana to 50 and Bob
            // back to his join point.
            PlayerScript.GAMEON = false;
            s.Run("frames 1");
            Assert.Equal(100, GameMaster.GOLD);
            Assert.Equal(50, PlayerScript.Mana);
            Assert.Equal(new Vector3(3, 30, 0), s.Find("Bob").transform.position);
            // The match is expected to be on again after 51 frames.
            s.Run("frames 51");
            Assert.True(PlayerScript.GAMEON);
        }

        [Fact]
        public void G13_EffectsSpinShrinkAndFollowTheirObjects()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play(1);
            s.Run("frames 1");
            // Claw2 and the aura are kept under Assets rather than under the hero.
            Assert.Equal("Assets", s.Find("Claw2").transform.parent.name);
            Assert.NotEqual(Quaternion.identity, s.Find("Axe").transform.rotation);
            s.Run("click Ability1Item", "tap 3 30", "frames 12");
            Assert.True(s.Get<SpriteRenderer>("Chain").enabled);
            Assert.True(s.Find("Claw2").transform.position.y < 45);
            s.Run("scene MenuScene", "frames 1", "click HeroButton7", "click PlayButton", "frames 2");
            GameObject aura = s.Find("Aura");
            Assert.Equal("Assets", aura.transform.parent.name);
            s.Run("tap 3 30", "frames 5");
            Assert.Equal(s.Find("Hero7(Clone)").transform.position, aura.transform.position);
            GameMaster.GOLD = 500;
            // Item52 fills the third ability button, and using it shows a teleport sprite whose x
            // scale is below 7 after 5 frames.
            s.Run("click OpenMatchShop", "click Item52", "click Ability3Item", "frames 5");
            Assert.True(s.Find("TPSprite").activeSelf);
            Assert.True(s.Find("TPSprite").transform.localScale.x < 7);
        }

        [Fact]
        public void G13_SunstrikeAndSmokeWaveRunTheirOwnAnimations()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play(3);
            s.Run("click Ability1Item", "tap 3 30", "frames 13");
            // 13 frames after the cast, the sunstrike shows one of its own sprites.
            Assert.StartsWith("Sunstrike", hero.AbilityNew1.GetComponent<SpriteRenderer>().sprite.name);
            s.Run("scene MenuScene", "frames 1", "click HeroButton9", "click PlayButton", "frames 2");
            hero = s.Get<PlayerScript>("Hero9(Clone)");
            s.Run("click Ability1Item", "tap 3 30", "frames 15");
            // Hero 9's first ability is expected to have moved below y 40 after 15 frames.
            Assert.True(hero.AbilityNew1.transform.position.y < 40);
        }

        [Fact]
        public void G14_NetworkEventsReachTheMatch()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            string said = s.Run("join Bob 2 1003 3 30", "frames 1");
            // A new player is sent the giant's position and the hero's spawn point (3.11, 45).
            Assert.Contains("Giant2.MoveForward(0) sent to #2 'Bob'", said);
            Assert.Contains("SetPosition((3.11, 45)) sent to #2 'Bob'", said);
            s.Run("rpc Hero1(Clone) DEVELOPER", "rpc Hero1(Clone) Effect 141");
            Assert.True(s.Find("DeveloperTag").activeSelf);
            Assert.True(s.Find("SilenceTag").activeSelf);
            s.Run("rpc Hero1(Clone) GotClawed 2");
            Assert.True(hero.Clawed);
            s.Run("rpc Hero1(Clone) EndHooking 1,2");
            Assert.Equal(new Vector3(1, 2, 0), hero.transform.position);
            // DISCONNECT sends the game back to the menu, as does leaving the room right after
            // Play.
            s.Run("rpc Hero1(Clone) DISCONNECT", "frames 2");
            Assert.Equal("MenuScene", Runtime.ActiveScene);
            s.Run("frames 1", "click PlayButton", "frames 2", "send WorkerInGame OnLeftRoom", "frames 1");
            Assert.Equal("MenuScene", Runtime.ActiveScene);
        }
    }
}
