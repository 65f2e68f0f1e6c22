// MenuScene as the scene file would hold it: profile, heroes, shop, cosmetics, options, region, play.
using UnityEngine;
using UnityEngine.UI;
using static Arena.Parts;

namespace Arena
{
    static class MenuScene
    {
        /// <summary>Shop and cosmetic slots on offer: the first two of each hero's ten.</summary>
        public static readonly int[] Slots = { 1, 2 };

        public static void Build()
        {
            // The master here also gets PlaySound, which the match scene's master does not.
            GameObject master = Master();
            master.With<PlaySound>();
            Camera();

            // All nine hero buttons hold this same marker as their Selected transform.
            GameObject marker = Picture("Selected");
            marker.With<RemoveGlow>();
            for (int h = 1; h <= 9; h++)
            {
                // Hero buttons sit at x = 2h - 10, from -8 for hero 1 to 8 for hero 9, along y -6.
                ChangeHero hero = Button("HeroButton" + h, null, 2 * h - 10, -6).With<ChangeHero>();
                hero.heroNumber = h;
                hero.Selected = marker.transform;
            }

            GameObject nameInput = Make("NameInput");
            nameInput.With<InputField>();
            nameInput.With<NameInput>();
            Label("NameShow").With<NameShow>();
            // PlayButton reads the InputField added to NameInput above; GetComponent fetches it,
            // since With would add a second one.
            Button("PlayButton").With<PlayButton>().nameField = nameInput.GetComponent<InputField>();
            Label("Status").With<MenuScript>();
            Label("ErrorMessage").With<ErrorMessage>();
            // TesterLog is a second ErrorMessage, with bugging set.
            Label("TesterLog").With<ErrorMessage>().bugging = true;

            string[] godLabels = { "GodLevel", "GodExp", "GodGold" };
            // whichText follows the order of godLabels: GodLevel 1, GodExp 2, GodGold 3.
            for (int i = 1; i <= 3; i++) Label(godLabels[i - 1]).With<GodScript>().whichText = i;
            // Find returns the GodGold label made just above, so GoldScript sits beside its
            // GodScript; the name must stay unique for this lookup.
            Host.Find("GodGold").With<GoldScript>();
            Picture("ExpBar").With<ExpBar>();
            Picture("ExpBar2").With<ExpBar2>();
            Picture("HeroSelectBar").With<HeroSelectBar>();
            foreach (int stat in new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 99, 100 }) Label("Stat" + stat).With<HeroStats>().whichStat = stat;

            Portrait();
            Shop();
            Cosmetics();
            Regions();
            Options();

            Button("Achievements").With<OpenAchievements>().whichButton = 1;
            Button("Leaderboard").With<OpenAchievements>().whichButton = 2;
            for (int i = 1; i <= 3; i++) Button("Secret" + i).With<SpecialItem>().whichItem = i;
        }

        static void Portrait()
        {
            // The portrait carries frame sets for the heroes listed, four frames each except
            // Hero3's single sprite, plus two ability icons with ten sprites each.
            GameObject portrait = Picture("Portrait");
            portrait.With<ParticleSystem>();
            IconAnimate icon = portrait.With<IconAnimate>();
            icon.whichIcon = 1;
            icon.framesPerSecond = 10;
            icon.sprites = Blanks("Hero1Frame", 4);
            icon.Hero2 = Blanks("Hero2Frame", 4);
            icon.Hero3 = Blank("Hero3Frame");
            icon.Hero4 = Blanks("Hero4Frame", 4);
            icon.Hero5 = Blanks("Hero5Frame", 4);
            icon.Hero6 = Blanks("Hero6Frame", 4);
            icon.Hero9 = Blanks("Hero9Frame", 4);
            icon.IA1 = Picture("AbilityIcon1").With<IconAbility>();
            icon.IA1.Sprites = Blanks("Ability1Icon", 10);
            icon.IA2 = Picture("AbilityIcon2").With<IconAbility>();
            icon.IA2.Sprites = Blanks("Ability2Icon", 10);
            // HeroIcon has ten slots and only index 8 is filled; the others stay null.
            icon.HeroIcon = new GameObject[10];
            icon.HeroIcon[8] = Picture("HeroIcon8", portrait);
            Picture("HeroSpecificIcon", portrait).With<KillOldIcon>();
        }

        /// <summary>
        /// Price grows with list and slot: list 1 slot 1 costs 10, list 3 slot 2 costs 60.
        /// </summary>
        static int Cost(int list, int slot) => list * 10 * slot;

        static void Shop()
        {
            // Makes one entry for each of three lists, nine heroes and each slot in Slots, 54
            // entries with two slots; each entry is also stored in its list's shopItems array on
            // the confirm button.
            GameObject shop = Hidden("Shop");
            // The confirmation stands in front of the shop's entries, its buttons in front of it.
            GameObject sure = Hidden("BuySure", shop);
            sure.transform.position = new Vector3(0, 0, -1);
            sure.With<BoxCollider2D>().size = new Vector2(20, 16);
            BuySureButton buy = Button("BuyYes", sure).With<BuySureButton>();
            buy.transform.position = new Vector3(-1, -1, -2);
            buy.buyText = Label("BuyCost", sure).GetComponent<Text>();
            buy.closeThis = sure;
            GameObject no = Button("BuyNo", sure);
            no.transform.position = new Vector3(1, -1, -2);
            no.With<CloseWindow>().closeThis = sure;
            no.With<EnableWhichBackButton>();
            // The arrays are indexed by item number, which tops out at 82 for hero 9 slot 2.
            buy.shopItems1 = new GameObject[200];
            buy.shopItems2 = new GameObject[200];
            buy.shopItems3 = new GameObject[200];
            for (int list = 1; list <= 3; list++)
            {
                for (int h = 1; h <= 9; h++)
                {
                    foreach (int slot in Slots)
                    {
                        // Item numbers give each hero a block of ten: hero 3 slot 2 is item 22.
                        int item = h * 10 - 10 + slot;
                        // x follows the hero row; y = 13 - 4 * list - 2 * slot, so list 1 slot 1
                        // is at 7 and list 3 slot 2 at -3.
                        GameObject entry = Button("Shop" + list + "_" + item, shop, 2 * h - 10, 13 - 4 * list - 2 * slot);
                        MenuShopButton button = entry.With<MenuShopButton>();
                        button.whichButton = item;
                        button.goldCost = Cost(list, slot);
                        button.surebuy = sure;
                        button.BSB = buy;
                        button.whichCosmo = list;
                        (list == 1 ? buy.shopItems1 : list == 2 ? buy.shopItems2 : buy.shopItems3)[item] = entry;
                        // Only second slots are locked; the lock sits one unit nearer the camera
                        // than its entry, and whichDelete is list + 1, from 2 to 4.
                        if (slot == 2)
                        {
                            // A lock covers its entry and takes its clicks until the level removes it.
                            GameObject locked = Picture("Lock" + list + "_" + item, entry);
                            locked.transform.position = entry.transform.position + Vector3.back;
                            locked.With<BoxCollider2D>();
                            locked.With<DestroyifLevel>().whichDelete = list + 1;
                        }
                    }
                }
            }
            GameObject close = Button("CloseShop", shop, 9, 7);
            close.With<CloseWindow>().closeThis = shop;
            close.With<EnableWhichBackButton>();
            Button("OpenShop").With<OpenCloseObject>().OpenCloseThis = shop;
        }

        /// <summary>
        /// Each list and hero slot gets a hidden costume under Costume, stored by item number as in
        /// the shop, and each list gets one choice button per slot in the cosmetics window.
        /// </summary>
        static void Cosmetics()
        {
            GameObject costume = Make("Costume");
            NewCosmeticScript dress = costume.With<NewCosmeticScript>();
            dress.costumes1 = new GameObject[200];
            dress.costumes2 = new GameObject[200];
            dress.costumes3 = new GameObject[200];
            GameObject window = Hidden("Cosmetics");
            window.With<Animation>();
            OpenObjects reopen = window.With<OpenObjects>();
            // Choices are laid out list by list at (list - 1) * Slots.Length + s, so list 3's
            // second slot lands at 5 of 0 to 5.
            reopen.choices = new GameObject[3 * Slots.Length];
            GameObject open = Button("OpenCosmetics");
            open.With<OpenOtherWindow>().OtherObject = window;
            for (int list = 1; list <= 3; list++)
            {
                for (int h = 1; h <= 9; h++)
                {
                    foreach (int slot in Slots)
                    {
                        int item = h * 10 - 10 + slot;
                        (list == 1 ? dress.costumes1 : list == 2 ? dress.costumes2 : dress.costumes3)[item] = Hidden("Costume" + list + "_" + item, costume);
                    }
                }
                for (int s = 0; s < Slots.Length; s++)
                {
                    GameObject choice = Button("Cosmo" + list + "_" + Slots[s], window);
                    CosmeticChoiceButton button = choice.With<CosmeticChoiceButton>();
                    button.whichButton = Slots[s];
                    button.whichCosmo = list;
                    button.NCS = dress;
                    button.CosmeticWindow = window;
                    reopen.choices[(list - 1) * Slots.Length + s] = choice;
                }
            }
            // CloseObject gets the window to close and the open button as openThis.
            GameObject close = Button("CloseCosmetics", window);
            CloseObject closing = close.With<CloseObject>();
            closing.closeObject = window;
            closing.openThis = open;
            close.With<EnableWhichBackButton>();
        }

        /// <summary>
        /// Five region buttons live in the hidden Regions list; each holds that list and the
        /// opener, whose child RegionText is the opener's label.
        /// </summary>
        static void Regions()
        {
            GameObject list = Hidden("Regions");
            GameObject opener = Button("OpenServers");
            OpenServers servers = opener.With<OpenServers>();
            servers.TextObject = Label("RegionText", opener);
            servers.Regions = list;
            for (int r = 1; r <= 5; r++)
            {
                ChangeRegion region = Button("Region" + r, list).With<ChangeRegion>();
                region.whichRegion = r;
                region.RegionBox = list;
                region.pastregion = opener;
            }
        }

        static void Options()
        {
            GameObject options = Hidden("Options");
            // Above and below the volume handle's row (y 0).
            string[] names = { "QualityCheck", "TesterCheck" };
            // Both checks share y 3, at x -3 and 3; each mark's name swaps Check for Mark, so
            // QualityCheck gives QualityMark.
            for (int i = 0; i < 2; i++)
            {
                QualityChange check = Button(names[i], options, 6 * i - 3, 3).With<QualityChange>();
                check.whichCheckmark = i;
                check.checkMark = Picture(names[i].Replace("Check", "Mark"), options);
            }
            // VolumeHandle stays at the window's origin, y 0, between the checks at y 3 and the
            // reset and exit buttons at y -3.
            Button("VolumeHandle", options).With<SoundVolume>();
            Button("ResetData", options, -3, -3).With<ResetData>();
            Button("Exit", options, 3, -3).With<ExitButton>();
            GameObject close = Button("CloseOptions", options, 6, 5);
            close.With<CloseWindow>().closeThis = options;
            close.With<EnableWhichBackButton>();
            // The opener is made outside the hidden window, so it can be clicked while the window
            // is closed.
            OpenOtherWindow open = Button("OpenOptions").With<OpenOtherWindow>();
            open.OtherObject = options;
        }
    }
}
