// The Resources folder: the hero prefabs Hero1..Hero9 as PlayerScript reads them, the Elimination
// text and the food sprites. Art is blank placeholders.
using UnityEngine;
using UnityEngine.UI;
using static Arena.Parts;

namespace Arena
{
    static class Prefabs
    {
        /// <summary>How long each zone or aura stays out, as ChooseAbility's activity bar shows it.</summary>
        static float Duration(int ability)
        {
            // Abilities not listed stay out 5 seconds; ability 15 stays out 600.
            switch (ability)
            {
                case 5: return 1f;
                case 7: return 4f;
                case 11: return 7f;
                case 15: return 600f;
                case 16: return 2f;
                case 17: return 4f;
                default: return 5f;
            }
        }

        public static void Register()
        {
            for (int h = 1; h <= 9; h++)
            {
                // The loop variable is copied because a for loop's variable is shared by every
                // lambda made in it; without the copy each factory would build Hero10, the value
                // after the loop ends.
                int hero = h;
                Runtime.RegisterResource("Hero" + hero, () => Hero(hero));
            }
            Runtime.RegisterResource("Elimination", () =>
            {
                GameObject text = Label("Elimination");
                text.With<Animation>();
                return text;
            });
            // The food resources are sprites, not objects.
            Runtime.RegisterResource("Food1", () => Blank("Food1"));
            Runtime.RegisterResource("Food2", () => Blank("Food2"));
        }

        static GameObject Hero(int h)
        {
            // Builds a fresh hero: the tagged sprite with a 0.5 body trigger, a view, linked
            // scripts, HUD children and two abilities.
            GameObject hero = Picture("Hero" + h);
            hero.tag = "Player";
            hero.layer = 8;
            CircleCollider2D body = Trigger(hero, 0.5f);
            hero.With<PhotonView>();
            PlayerScript ps = hero.With<PlayerScript>();
            // The body trigger goes to PlayerScript, and PlayerScript to TriggerScript, so each
            // reaches the other's parts.
            ps.TriggerCollider = body;
            hero.With<TriggerScript>().PS = ps;
            hero.With<InitializePlayer>();
            ps.whichHero = h;
            ps.attackCooldown = 1f;
            ps.theFPS = 10;
            // The idle sprite is the blank Picture gave the hero, named Hero + h.
            ps.IdleSprite = hero.GetComponent<SpriteRenderer>().sprite;
            ps.sprites1 = Blanks("Hero" + h + "Walk", 4);
            ps.sprites2 = Blanks("Hero" + h + "Cast", 4);
            ps.sprites3 = Blanks("Hero" + h + "Attack", 4);

            ps.NameTag = Label("NameTag", hero);
            ps.NameTag.With<NameTag>();
            ps.HS = Picture("HealthBar", hero).With<HealthbarScript>();
            ps.HeartTag = Picture("HeartTag", hero);
            ps.SilenceTag = Picture("SilenceTag", hero);
            ps.SilenceTag.With<SpinScript>().SilenceSpin = true;
            ps.questionRotate = Picture("questionRotate", hero);
            ps.questionRotate.With<SpinScript>();
            ps.TPSprite = Picture("TPSprite", hero);
            ps.TPSprite.With<TPScript>();
            ps.DeveloperTag = Picture("DeveloperTag", hero);
            ps.HealEffect = Picture("HealEffect", hero);
            // These tags are made active and switched off in one pass; the cosmetic pieces below
            // are made hidden outright.
            foreach (GameObject tag in new[] { ps.HeartTag, ps.SilenceTag, ps.questionRotate, ps.TPSprite, ps.DeveloperTag, ps.HealEffect }) tag.SetActive(false);
            ps.PoisonTag = Label("PoisonTag", hero).GetComponent<Text>();
            ps.waitBar = Make("waitBar", hero).With<Image>();
            ps.Cosmetic1 = new[] { Hidden("Cosmetic1_0", hero), Hidden("Cosmetic1_1", hero) };
            ps.Cosmetic2 = new[] { Hidden("Cosmetic2_0", hero), Hidden("Cosmetic2_1", hero) };
            ps.Cosmetic3 = new[] { Hidden("Cosmetic3_0", hero), Hidden("Cosmetic3_1", hero) };
            Picture("Haste", hero).With<HasteSpin>().whichHaste = 2;

            // Hero h owns abilities 2h - 1 and 2h, so hero 1 has 1 and 2 and hero 9 has 17 and 18.
            ps.AbilityNew1 = Ability(hero, 2 * h - 1);
            ps.AbilityNew2 = Ability(hero, 2 * h);
            // Only heroes 1, 3, 7, 8 and 9 get extra parts; the rest keep the plain abilities.
            switch (h)
            {
                case 1:
                    ps.AbilityNew1.tag = "Hook";
                    ClawScript claw = ps.AbilityNew1.With<ClawScript>();
                    claw.hand = hero;
                    GameObject chain = Picture("Chain", ps.AbilityNew1);
                    NewChain links = chain.With<NewChain>();
                    links.hand = hero;
                    links.hookEffect1 = Hidden("HookEffect", chain);
                    AxeSpin axe = Picture("Axe", hero).With<AxeSpin>();
                    axe.chooseSpin = true;
                    axe.spinSpeed = 300f;
                    break;
                case 3:
                    ps.AbilityNew1.With<Sunstrike>().sprites = Blanks("Sunstrike", 10);
                    break;
                case 7:
                    Picture("Aura", hero).With<RotateIndep>();
                    break;
                case 8:
                    ps.AbilityNew1.tag = "Mine";
                    ps.HeroSpecific11 = Hidden("HeroSpecific11", hero);
                    break;
                case 9:
                    ps.AbilityNew1.With<SmokeWave>();
                    break;
            }
            GameObject time = Hidden("GameTime", hero);
            // GameTime is hidden under the hero and keeps the hero as playerMove.
            time.With<GameTime>().playerMove = hero;
            return hero;
        }

        static GameObject Ability(GameObject hero, int which)
        {
            // Odd ids become AbilityNew1 and even ones AbilityNew2, matching the fields Hero
            // stores them in.
            GameObject ability = Picture("AbilityNew" + (which % 2 == 1 ? 1 : 2), hero);
            ability.GetComponent<SpriteRenderer>().enabled = false;
            // Listed ids get a trigger of radius 1 and the rest 3, with both sprite and trigger
            // starting off; ability 4, hero 2's second, gets radius 1.
            bool projectile = which == 1 || which == 3 || which == 4 || which == 5 || which == 13 || which == 17 || which == 18;
            Trigger(ability, projectile ? 1f : 3f).enabled = false;
            AbilityEnable marks = Marks(ability, which);
            marks.duration = Duration(which);
            // Every ability gets reach 12 and speed 20; only the duration differs by id.
            marks.reach = 12f;
            marks.speed = 20f;
            return ability;
        }
    }
}
