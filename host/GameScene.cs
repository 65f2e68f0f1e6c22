// GameScene as the scene file would hold it: the map (bases, scoring zones, food, giants), the HUD,
// the ability buttons, the match shop and the windows. WorkerInGame spawns the local hero.
using UnityEngine;
using UnityEngine.UI;
using static Arena.Parts;

namespace Arena
{
    static class GameScene
    {
        /// <summary>
        /// Builds every object of the match scene in call order, so anything wired to another
        /// object finds it already made; the worker's Shop, Options and Xmarks are filled in only
        /// at the end, after Map and the HUD exist.
        /// </summary>
        public static void Build()
        {
            Master();
            // Made early, so the hero it spawns starts before the food, which reads the team in Start.
            WorkerInGame worker = Make("WorkerInGame").With<WorkerInGame>();
            // Fills playerPrefab1 through playerPrefab9 by name through reflection, so each must
            // be a public field of exactly that name; the Hero1..Hero9 resources must already be
            // registered when this scene is built.
            for (int h = 1; h <= 9; h++)
            {
                typeof(WorkerInGame).GetField("playerPrefab" + h).SetValue(worker, Resources.Load<GameObject>("Hero" + h).transform);
            }
            Camera();
            Make("Canvas900");
            Make("Assets");
            Make("Heroes").With<HeroesScript>();
            Picture("EnemyBaseSprite", null, 0.46f, -45.44f);

            // The respawn holder stays active and gets one choice, its OK button, which is also
            // its child.
            GameObject respawn = Make("RespawnObject");
            GameObject ok = Button("OkRespawnButton", respawn);
            ok.With<RespawnOkButton>();
            respawn.With<OpenObjects>().choices = new[] { ok };

            AbilityButtons();
            // Both walk icons sit at (-1000, -1000), far from every other position this scene
            // uses; whichIcon tells them apart.
            Picture("uiwalk", null, -1000, -1000).With<UIIcon>().whichIcon = 1;
            Picture("uiwalk2", null, -1000, -1000).With<UIIcon>().whichIcon = 2;
            GameObject chat = Label("ChatText1");
            chat.With<ChatSystem>().input = chat.With<InputField>();
            GameObject top = Label("Top3");
            top.With<ScoreScreen>();
            Label("KD", top, "0/0").With<KDNumber>();
            // Two score labels: i 1 goes to x -2 and i 2 to x 2, both at y 8.
            for (int i = 1; i <= 2; i++)
            {
                GameObject score = Label("Score" + i, null, "0");
                score.With<Score>().whichScore = i;
                score.transform.position = new Vector3(4 * i - 6, 8, 0);
            }
            Picture("ManaBar").With<ManaBar>();
            GameObject gold = Label("Gold");
            gold.With<GoldUpdate>().goldAni = gold.With<Animation>();
            Label("NameShow").With<NameShow>();
            Label("ErrorMessage").With<ErrorMessage>();

            Map();
            worker.Shop = MatchShop();
            worker.Options = Hidden("MatchOptions");
            // The close button is a child of the options window, so it is shown only while that
            // window is active.
            Button("CloseMatchOptions", worker.Options).With<CloseWindow>().closeThis = worker.Options;
            worker.Xmarks = Hidden("Xmarks");
        }


        /// <summary>
        /// The three ability buttons share one set of glows, one ring and one activity bar; the bar
        /// is switched off after its duration component is added.
        /// </summary>
        static void AbilityButtons()
        {
            GameObject[] glows = { Hidden("Glow1"), Hidden("Glow2"), Hidden("Glow3") };
            GameObject ring = Hidden("Ring");
            GameObject bar = Picture("ActivityBar");
            bar.transform.localScale = new Vector3(4, 0.3f, 1);
            ActivityBarduration duration = bar.With<ActivityBarduration>();
            bar.SetActive(false);
            ChooseAbility[] buttons = new ChooseAbility[3];
            for (int i = 0; i < 3; i++)
            {
                // Buttons go to x -3, 0 and 3 at y -8; each gets its own Shading pair as children
                // and ten icon sprites named Ability{n}Icon0 to Ability{n}Icon9.
                GameObject go = Button("Ability" + (i + 1) + "Item", null, 3 * i - 3, -8);
                ChooseAbility button = buttons[i] = go.With<ChooseAbility>();
                button.whichButton = i + 1;
                button.IconSprite = Blanks("Ability" + (i + 1) + "Icon", 10);
                button.sprite50 = Blank("Blink");
                button.sprite51 = Blank("ForceStaff");
                button.sprite52 = Blank("Teleport");
                button.sprite53 = Blank("Haste");
                button.GLOW1 = glows[0];
                button.GLOW2 = glows[1];
                button.GLOW3 = glows[2];
                button.Ring1 = ring;
                button.Shading = Picture("Shading" + (i + 1), go).transform;
                button.ShadingBack = Picture("ShadingBack" + (i + 1), go);
                button.ABD = duration;
            }
            // A second pass links every button to all three, itself included, because during the
            // first loop the later entries of buttons are still null.
            foreach (ChooseAbility button in buttons)
            {
                button.Button1 = buttons[0];
                button.Button2 = buttons[1];
                button.Button3 = buttons[2];
            }
        }

        static void Map()
        {
            // Twenty hearts, all at the origin, each with a trigger of radius 1, mark 1005 and its
            // index 1 to 20 as whichHeart.
            for (int i = 1; i <= 20; i++)
            {
                GameObject heart = Picture("Heart" + i);
                Trigger(heart, 1f);
                Marks(heart, 1005);
                heart.With<HeartScript>().whichHeart = (short)i;
            }
            // Blue (team ids under 1000) starts at y 45, red at y -45; each scores at its own giant.
            Marks(Zone(Make("Base1001", null, 0, -46), 56, 6).gameObject, 1001);
            Marks(Zone(Make("Base1002", null, 0, 46), 56, 6).gameObject, 1002);
            // Score zones are smaller than the bases (20 by 4 against 56 by 6) and sit 6 units
            // nearer the middle, at y -40 and 40.
            Marks(Zone(Make("Score1006", null, 0, -40), 20, 4).gameObject, 1006);
            Marks(Zone(Make("Score1007", null, 0, 40), 20, 4).gameObject, 1007);
            GameObject win = Hidden("Win"), lose = Hidden("Lose"), draw = Hidden("Draw");
            // Giant g gets view id g and mark 1002 + g, so giant 1 marks 1003 and giant 2 marks
            // 1004; both share the same win, lose and draw screens.
            for (int g = 1; g <= 2; g++)
            {
                GameObject giant = Picture("Giant" + g);
                giant.With<PhotonView>().viewID = g;
                Trigger(giant, 0.5f);
                Marks(giant, 1002 + g);
                GiantScript script = giant.With<GiantScript>();
                script.whichGiant = g;
                script.HungryIcon = Picture("Hungry" + g, giant);
                script.win = win;
                script.lose = lose;
                script.draw = draw;
            }
        }

        static GameObject MatchShop()
        {
            GameObject shop = Hidden("MatchShop");
            // items and costs pair up by index, so item 50 costs 150 and item 53 costs 100; the
            // arrays must stay the same length, since the loop runs over items.
            int[] items = { 1, 2, 3, 4, 5, 6, 50, 51, 52, 53 };
            int[] costs = { 100, 100, 200, 200, 150, 300, 150, 150, 200, 100 };
            for (int i = 0; i < items.Length; i++)
            {
                ShopScript item = Button("Item" + items[i], shop).With<ShopScript>();
                item.whichItem = items[i];
                item.cost = costs[i];
            }
            Button("CloseMatchShop", shop).With<CloseWindow>().closeThis = shop;
            // The open button is made outside the shop, so it stays active while the hidden shop
            // and its children do not.
            Button("OpenMatchShop").With<OpenCloseObject>().OpenCloseThis = shop;
            return shop;
        }
    }
}
