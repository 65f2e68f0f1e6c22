/*
 * Checks the game's rules at their edges through a Session: shop cost, equipping, experience caps,
 * team choice, match scoring, packed kill and death counts, mana, silence, ability timing and chat
 * length. Most tests start a match with Session.Play, add other players through join commands and
 * remote calls through rpc commands, and then read the game's static fields and scene objects.
 * Static fields set directly, such as HeroExpReset or GiantPosition1, take effect on the following
 * frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Arena.Tests
{
    /// <summary>The rules the jobs rest on: their branches, boundaries and error paths.</summary>
    public class RulesTests
    {
        [Fact]
        public void ShopConfirmationNeedsAtLeastTheCost()
        {
            using Session s = new Session();
            // 9 gold cannot open the confirmation for the 10-gold Shop1_1 and exactly 10 can, so
            // the check is gold at least equal to the cost.
            PlayerPrefs.SetInt("GodGold", 9);
            s.Restart();
            s.Run("frames 1", "click OpenShop", "click Shop1_1");
            Assert.False(s.Find("BuySure").activeSelf);
            PlayerPrefs.SetInt("GodGold", 10);
            s.Restart();
            s.Run("frames 1", "click OpenShop", "click Shop1_1");
            Assert.True(s.Find("BuySure").activeSelf);
        }

        [Fact]
        public void OneItemIsEquippedPerListAndHero()
        {
            using Session s = new Session();
            // Bought and equipped states are strings of 0 and 1 with one character per position:
            // positions 1, 2, 11 and 12 are bought, and 11 is equipped.
            PlayerPrefs.SetString("itemsBought1", "0110000000011");
            PlayerPrefs.SetString("itemsEquipped1", "0000000000010");
            s.Restart();
            s.Run("frames 1", "click OpenCosmetics", "click Cosmo1_1", "click OpenCosmetics", "click Cosmo1_2");
            // Equipping 1_1 and then 1_2 leaves only position 2 set of the two, while position 11
            // keeps its mark; only the first 13 characters are compared.
            Assert.Equal("0010000000010", PlayerPrefs.GetString("itemsEquipped1").Substring(0, 13));
            Assert.False(s.Find("Costume1_1").activeSelf);
            Assert.True(s.Find("Costume1_2").activeSelf);
        }

        [Fact]
        public void ExperienceLevelsUpByTheTablesUpToLevelTen()
        {
            using Session s = new Session();
            s.Run("frames 1");
            // HeroExpReset makes the next frame apply the new experience. Each counter crosses one
            // threshold: hero 1 lands on level 2 with nothing left over, and the god level lands
            // on 2 with 10 left over.
            GameMaster.heroExp[1] = 30;
            GameMaster.GODEXP = 160;
            GameMaster.HeroExpReset = true;
            s.Run("frames 1");
            Assert.Equal((2, 0), (GameMaster.heroLevel[1], GameMaster.heroExp[1]));
            Assert.Equal((2, 10), (GameMaster.GODLEVEL, GameMaster.GODEXP));
            s.Run("click HeroButton2");
            // Huge amounts stop at level 10 for both. The Restart shows that the levels are saved
            // and that the chosen hero 2 shows MAX LEVEL.
            GameMaster.heroExp[2] = 5000000;
            GameMaster.GODEXP = 50000000;
            GameMaster.HeroExpReset = true;
            s.Run("frames 1");
            Assert.Equal(10, GameMaster.heroLevel[2]);
            Assert.Equal(10, GameMaster.GODLEVEL);
            s.Restart();
            s.Run("frames 1");
            Assert.Equal(2, GameMaster.heroLevel[1]);
            Assert.Equal(10, GameMaster.heroLevel[2]);
            Assert.Equal("10", s.Text("GodLevel"));
            Assert.Equal("MAX LEVEL", s.Text("Stat100"));
        }

        [Fact]
        public void TheLocalHeroJoinsTheSmallerTeam()
        {
            using Session s = new Session();
            s.Play();
            // Reloading GameScene after the joins shows the team and MYID the local hero gets.
            // With the two earlier players it joins blue with MYID of 1 plus its ID, and after
            // three more joins MYID becomes 1001 plus its ID.
            s.Run("join Bob 1 1003 0 0", "join Cat 1 1004 0 0", "scene GameScene", "frames 1");
            Assert.Equal(PunTeams.Team.blue, PhotonNetwork.player.GetTeam());
            Assert.Equal(1 + PhotonNetwork.player.ID, PlayerScript.MYID);
            s.Run("join Dan 1 5 0 0", "join Eve 1 6 0 0", "join Fay 1 7 0 0", "scene GameScene", "frames 1");
            Assert.Equal(1001 + PhotonNetwork.player.ID, PlayerScript.MYID);
        }

        [Fact]
        public void RedPicksFoodOnTheOtherSideAndFeedsGiantOne()
        {
            using Session s = new Session(4);
            PlayerScript hero = s.Play();
            // Seed 4 is the only change from the default setup; with it, Heart5's collider is off
            // and Heart15's is on.
            Assert.False(s.Get<CircleCollider2D>("Heart5").enabled);
            Assert.True(s.Get<CircleCollider2D>("Heart15").enabled);
            // Moving only to y -40 does not feed the giant. A trip through 5.5,20 first raises
            // GiantPosition1 to 1, and heart 18 is not counted as picked.
            s.Run("frames 60", "rpc Hero1(Clone) SetPosition 0,-40", "frames 2");
            Assert.Equal(0, GiantScript.GiantPosition1);
            s.Run("rpc Hero1(Clone) SetPosition 5.5,20", "frames 2", "rpc Hero1(Clone) SetPosition 0,-40", "frames 2");
            Assert.Equal(1, GiantScript.GiantPosition1);
            Assert.False(PlayerScript.HeartsPicked[18]);
        }

        [Fact]
        public void TheLosingSideGetsTheSmallReward()
        {
            using Session s = new Session();
            s.Play();
            // With GiantPosition1 set to 10, the match shows Lose after 60 frames, and the loss
            // pays 1 gold.
            GiantScript.GiantPosition1 = 10;
            s.Run("frames 60");
            Assert.True(s.Find("Lose").activeSelf);
            Assert.False(s.Find("Win").activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("GodGold"));
        }

        [Fact]
        public void ATeammatesDeathScoresForTheOtherSideWithoutGold()
        {
            using Session s = new Session();
            s.Play();
            GameMaster.GOLD = 0;
            // The death of the joined player Cat scores 1 for the first side and gives the local
            // player under 10 gold with no sound18. Cat is then parked at (1000, 1000, 3).
            string said = s.Run("join Cat 1 3 3 30", "rpc Cat Death 3,30 -1 1003", "frames 1");
            Assert.Equal((1, 0), (Score.SCORE1, Score.SCORE2));
            Assert.True(GameMaster.GOLD < 10);
            Assert.DoesNotContain("sound18", said);
            Assert.Equal(new Vector3(1000, 1000, 3), s.Find("Cat").transform.position);
        }

        [Fact]
        public void KillsAndDeathsUnpackFromEveryLength()
        {
            using Session s = new Session();
            s.Play();
            s.Run("join Bob 2 1003 3 30");
            PlayerScript bob = s.Get<PlayerScript>("Bob");
            // Kills and deaths travel as one number: the last two digits are the deaths and the
            // rest are the kills. So 307 gives 3 and 7, 1204 gives 12 and 4, and values under 100
            // are deaths only.
            foreach ((string sent, int kills, int deaths) in new[] { ("5", 0, 5), ("12", 0, 12), ("307", 3, 7), ("1204", 12, 4) })
            {
                s.Run("rpc Bob KDA " + sent);
                Assert.Equal((kills, deaths), (bob.kills, bob.deaths));
            }
            PlayerScript hero = s.Get<PlayerScript>("Hero1(Clone)");
            // A player who joins later is sent the local hero's packed count, here 5 for five
            // deaths and no kills.
            hero.deaths = 5;
            Assert.Contains("KDA(5) sent to #3 'Cat'", s.Run("join Cat 1 1004 0 0", "frames 1"));
        }

        [Fact]
        public void ExactlyEnoughManaCastsAndSilenceBlocksEveryButton()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play();
            // Exactly 10 mana casts Ability2 with no error message. Once silenced, clicking
            // Ability1 selects nothing and shows Silenced!
            PlayerScript.Mana = 10;
            s.Run("click Ability2Item", "frames 1");
            Assert.False(hero.AbilityNew2.GetComponent<AbilityEnable>().idle);
            Assert.Null(ErrorMessage.EMessage);
            PlayerScript.SILENCED = true;
            s.Run("frames 100", "click Ability1Item");
            Assert.Equal(0, PlayerScript.abilitySelected);
            Assert.Equal("Silenced!", ErrorMessage.EMessage);
        }

        [Fact]
        public void AbilitiesEndAfterTheirReachOrDuration()
        {
            using Session s = new Session();
            PlayerScript hero = s.Play(2);
            AbilityEnable stun = hero.AbilityNew1.GetComponent<AbilityEnable>();
            // Hero 2's first ability, tapped at 3,20, is still active after 10 frames and idle by
            // 18 frames, with its collider off. Its y is 33 to the nearest whole unit, because
            // precision 0 rounds both values.
            s.Run("click Ability1Item", "tap 3 20", "frames 10");
            Assert.False(stun.idle);
            s.Run("frames 8");
            Assert.True(stun.idle);
            Assert.False(hero.AbilityNew1.GetComponent<Collider2D>().enabled);
            Assert.Equal(45f - 12f, hero.AbilityNew1.transform.position.y, 0);
            // Back in the menu with hero 1, the second ability follows the hero and goes idle 61
            // frames after the tap.
            s.Run("scene MenuScene", "frames 1", "click HeroButton1", "click PlayButton", "frames 2", "click Ability2Item", "frames 2");
            AbilityEnable aura = s.Get<PlayerScript>("Hero1(Clone)").AbilityNew2.GetComponent<AbilityEnable>();
            s.Run("tap 3 40", "frames 30");
            Assert.Equal(s.Find("Hero1(Clone)").transform.position, aura.transform.position);
            s.Run("frames 31");
            Assert.True(aura.idle);
        }

        [Fact]
        public void ChatKeepsTheNewestLines()
        {
            using Session s = new Session();
            s.Play();
            s.Run("join Bob 2 1003 3 30");
            // Six messages leave only the newest five in ChatText1, and pressing return sends no
            // Message call.
            for (int i = 1; i <= 6; i++) s.Run("rpc Bob Message line" + i);
            Assert.Equal("line2\nline3\nline4\nline5\nline6", s.Text("ChatText1"));
            Assert.DoesNotContain("Message", s.Run("key return"));
        }
    }
}
