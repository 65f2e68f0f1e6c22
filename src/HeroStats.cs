/*
 * Fills a UI Text with one value from the chosen hero's stat sheet, picked by whichStat, each time
 * GameMaster.heroChosen changes. Update compares heroChosen with the last hero it drew (oldHero)
 * and rewrites the text only on a change, so a level or experience gain under the same hero is not
 * shown until the chosen hero switches. Each hero block turns that hero's GameMaster.heroLevel
 * entry into a base value plus a level bonus, or writes a fixed string. whichStat 99 shows the
 * level itself and 100 shows experience against the exp threshold table.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeroStats : MonoBehaviour
{
    /// <summary>
    /// Chooses the line this Text shows: 1 to 9 are stat lines, 99 is the level and 100 is
    /// experience progress. Any other value matches no case, so the text is never written.
    /// </summary>
    public int whichStat;
    /// <summary>
    /// Hero the text was last built for. Because it starts at 0, the first frame with a nonzero
    /// heroChosen triggers a redraw. heroChosen 0 matches no case below, so nothing is drawn for
    /// it.
    /// </summary>
    private int oldHero = 0;
    /// <summary>
    /// Experience needed to leave each level, indexed by the current level: level 0 needs 10, level
    /// 4 needs 50 and level 9 needs 500. The eleventh entry, for level 10, is looked up but never
    /// stays on screen, because any level above 9 replaces the text with MAX LEVEL.
    /// </summary>
    private int[] exp = {10, 20, 30, 40, 50, 100, 200, 300, 400, 500, 999999};

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // The whole switch below runs once per hero switch, not every frame. GetComponent is
        // therefore only called on a change.
        if (GameMaster.heroChosen != oldHero)
        {
            oldHero = GameMaster.heroChosen;
            // The outer switch picks the hero's formulas. heroChosen values with no case here,
            // such as 5, leave the text exactly as the previous hero left it.
            switch (oldHero)
            {
                // Hero 1 reads heroLevel and heroExp with the literal index 1. That is the same
                // entry as oldHero, since oldHero equals the case value.
                case 1:
                    switch (whichStat)
                    {

                        case 1:
                            // The base is 100 plus one per level, so level 7 gives 107.
                            GetComponent<Text>().text = (100 + GameMaster.heroLevel[1]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (50 + GameMaster.heroLevel[1]).ToString();
                            break;
                        case 3:
                            // Dividing by 10f keeps the fraction: level 5 gives 10 + 0.5 = 10.5.
                            // Integer division would stay at 10 until level 10.
                            GetComponent<Text>().text = ((10f) + (GameMaster.heroLevel[1]/10f)).ToString();
                            break;
                        case 4:
                            // Same float scaling on a base of 50, so level 5 shows 50.5.
                            GetComponent<Text>().text = ((50f) + (GameMaster.heroLevel[1]/10f)).ToString();
                            break;
                        case 5:
                            // Grows ten per level: level 4 gives 100 + 40 = 140.
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[1] * 10)).ToString();
                            break;
                        case 6:
                            // For hero 1, stats 6 to 8 are fixed strings and do not depend on
                            // level.
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 7:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 8:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 9:
                            // Stat 9 is the constant string 100 for every hero handled here.
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            // whichStat 99 prints the raw level number.
                            GetComponent<Text>().text = (GameMaster.heroLevel[1]).ToString();
                            break;
                        case 100:
                            // Builds current/needed from heroExp and the threshold for the current
                            // level. At level 3 with 25 exp the text reads 25/40 exp.
                            GetComponent<Text>().text = GameMaster.heroExp[1].ToString() + "/" + exp[GameMaster.heroLevel[1]].ToString() + " exp";
                            // Levels above 9 overwrite the line just written. At level 10 the
                            // table still supplies 999999, but the player sees MAX LEVEL instead.
                            if (GameMaster.heroLevel[1] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
                case 2:
                    switch (whichStat)
                    {

                        case 1:
                            // Hero 2 has its own bases: 110 and 45 here, and an integer 15 + level
                            // for stat 3, where hero 1 uses a float.
                            GetComponent<Text>().text = (110 + GameMaster.heroLevel[2]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (45 + GameMaster.heroLevel[2]).ToString();
                            break;
                        case 3:
                            GetComponent<Text>().text = (15 + GameMaster.heroLevel[2]).ToString();
                            break;
                        case 4:
                            // Level 5 gives 40 + 0.5 = 40.5.
                            GetComponent<Text>().text = ((40f) + (GameMaster.heroLevel[2] / 10f)).ToString();
                            break;
                        case 5:
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[2] * 10)).ToString();
                            break;
                        case 6:
                            // Hero 2's stats 6 to 8 grow by a hundredth per level: level 5 turns 2
                            // into 2.05.
                            GetComponent<Text>().text = (2f + (GameMaster.heroLevel[2] / 100f)).ToString();
                            break;
                        case 7:
                            GetComponent<Text>().text = (0.5f + (GameMaster.heroLevel[2] / 100f)).ToString();
                            break;
                        case 8:
                            // 1.25 is a double literal, so this sum is computed as a double rather
                            // than a float.
                            GetComponent<Text>().text = (1.25 + (GameMaster.heroLevel[2] / 100f)).ToString();
                            break;
                        case 9:
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            GetComponent<Text>().text = (GameMaster.heroLevel[2]).ToString();
                            break;
                        case 100:
                            // The exp text is built the same way as for hero 1, using heroExp[2]
                            // and the threshold for heroLevel[2].
                            GetComponent<Text>().text = GameMaster.heroExp[2].ToString() + "/" + exp[GameMaster.heroLevel[2]].ToString() + " exp";
                            if (GameMaster.heroLevel[2] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
                // From hero 3 on, the blocks index heroLevel and heroExp by oldHero. Because
                // oldHero equals the case value, each block reads its own hero's entry.
                case 3:
                    switch (whichStat)
                    {

                        case 1:
                            // Heroes 3, 7, 8 and 9 share bases 90, 60, 15 and 55 and the same
                            // fixed stats. They differ only in which heroLevel entry they read.
                            GetComponent<Text>().text = (90 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (60 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 3:
                            GetComponent<Text>().text = (15 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 4:
                            // Level 10 gives 55 + 1 = 56.
                            GetComponent<Text>().text = ((55f) + (GameMaster.heroLevel[oldHero] / 10f)).ToString();
                            break;
                        case 5:
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[oldHero] * 10)).ToString();
                            break;
                        case 6:
                            // Heroes 3, 4, 6, 7, 8 and 9 all show 0.5, 2 and 1.00 for stats 6 to
                            // 8, whatever their level.
                            GetComponent<Text>().text = "0.5";
                            break;
                        case 7:
                            GetComponent<Text>().text = "2";
                            break;
                        case 8:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 9:
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            GetComponent<Text>().text = (GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 100:
                            // Same progress text as hero 1, read through oldHero: level 2 with 12
                            // exp shows 12/30 exp.
                            GetComponent<Text>().text = GameMaster.heroExp[oldHero].ToString() + "/" + exp[GameMaster.heroLevel[oldHero]].ToString() + " exp";
                            if (GameMaster.heroLevel[oldHero] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
                // Heroes 4 and 6 share bases 105, 50, 15 and 55.
                case 4:
                    switch (whichStat)
                    {

                        case 1:
                            GetComponent<Text>().text = (105 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (50 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 3:
                            GetComponent<Text>().text = (15 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 4:
                            GetComponent<Text>().text = ((55f) + (GameMaster.heroLevel[oldHero] / 10f)).ToString();
                            break;
                        case 5:
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[oldHero] * 10)).ToString();
                            break;
                        case 6:
                            GetComponent<Text>().text = "0.5";
                            break;
                        case 7:
                            GetComponent<Text>().text = "2";
                            break;
                        case 8:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 9:
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            GetComponent<Text>().text = (GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 100:
                            GetComponent<Text>().text = GameMaster.heroExp[oldHero].ToString() + "/" + exp[GameMaster.heroLevel[oldHero]].ToString() + " exp";
                            if (GameMaster.heroLevel[oldHero] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
                // Hero 6 repeats hero 4's numbers exactly. The jump from 4 to 6 means heroChosen 5
                // matches no block.
                case 6:
                    switch (whichStat)
                    {

                        case 1:
                            GetComponent<Text>().text = (105 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (50 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 3:
                            GetComponent<Text>().text = (15 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 4:
                            GetComponent<Text>().text = ((55f) + (GameMaster.heroLevel[oldHero] / 10f)).ToString();
                            break;
                        case 5:
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[oldHero] * 10)).ToString();
                            break;
                        case 6:
                            GetComponent<Text>().text = "0.5";
                            break;
                        case 7:
                            GetComponent<Text>().text = "2";
                            break;
                        case 8:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 9:
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            GetComponent<Text>().text = (GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 100:
                            GetComponent<Text>().text = GameMaster.heroExp[oldHero].ToString() + "/" + exp[GameMaster.heroLevel[oldHero]].ToString() + " exp";
                            if (GameMaster.heroLevel[oldHero] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
                // Hero 7 uses hero 3's figures.
                case 7:
                    switch (whichStat)
                    {

                        case 1:
                            GetComponent<Text>().text = (90 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (60 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 3:
                            GetComponent<Text>().text = (15 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 4:
                            GetComponent<Text>().text = ((55f) + (GameMaster.heroLevel[oldHero] / 10f)).ToString();
                            break;
                        case 5:
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[oldHero] * 10)).ToString();
                            break;
                        case 6:
                            GetComponent<Text>().text = "0.5";
                            break;
                        case 7:
                            GetComponent<Text>().text = "2";
                            break;
                        case 8:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 9:
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            GetComponent<Text>().text = (GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 100:
                            GetComponent<Text>().text = GameMaster.heroExp[oldHero].ToString() + "/" + exp[GameMaster.heroLevel[oldHero]].ToString() + " exp";
                            if (GameMaster.heroLevel[oldHero] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
                // Hero 8 uses hero 3's figures.
                case 8:
                    switch (whichStat)
                    {

                        case 1:
                            GetComponent<Text>().text = (90 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (60 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 3:
                            GetComponent<Text>().text = (15 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 4:
                            GetComponent<Text>().text = ((55f) + (GameMaster.heroLevel[oldHero] / 10f)).ToString();
                            break;
                        case 5:
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[oldHero] * 10)).ToString();
                            break;
                        case 6:
                            GetComponent<Text>().text = "0.5";
                            break;
                        case 7:
                            GetComponent<Text>().text = "2";
                            break;
                        case 8:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 9:
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            GetComponent<Text>().text = (GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 100:
                            GetComponent<Text>().text = GameMaster.heroExp[oldHero].ToString() + "/" + exp[GameMaster.heroLevel[oldHero]].ToString() + " exp";
                            if (GameMaster.heroLevel[oldHero] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
                // Hero 9 uses hero 3's figures. This is the last hero this switch draws.
                case 9:
                    switch (whichStat)
                    {

                        case 1:
                            GetComponent<Text>().text = (90 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 2:
                            GetComponent<Text>().text = (60 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 3:
                            GetComponent<Text>().text = (15 + GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 4:
                            GetComponent<Text>().text = ((55f) + (GameMaster.heroLevel[oldHero] / 10f)).ToString();
                            break;
                        case 5:
                            GetComponent<Text>().text = (100 + (GameMaster.heroLevel[oldHero] * 10)).ToString();
                            break;
                        case 6:
                            GetComponent<Text>().text = "0.5";
                            break;
                        case 7:
                            GetComponent<Text>().text = "2";
                            break;
                        case 8:
                            GetComponent<Text>().text = "1.00";
                            break;
                        case 9:
                            GetComponent<Text>().text = "100";
                            break;
                        case 99:
                            GetComponent<Text>().text = (GameMaster.heroLevel[oldHero]).ToString();
                            break;
                        case 100:
                            GetComponent<Text>().text = GameMaster.heroExp[oldHero].ToString() + "/" + exp[GameMaster.heroLevel[oldHero]].ToString() + " exp";
                            if (GameMaster.heroLevel[oldHero] > 9)
                            {
                                GetComponent<Text>().text = "MAX LEVEL";
                            }
                            break;
                    }
                    break;
            }
        }
    }
}
