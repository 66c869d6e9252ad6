/*
 * Runs a deck-editing screen spread over three pages. The player fills a 20-slot deck with card
 * types, and each type is limited by an owned count stored in PlayerPrefs. Start loads sounds,
 * writes the count labels, then rebuilds every counter from the saved slots. tcadd and tcsubtract
 * each change one slot and one type counter, recompute total and rewrite the labels. save_deck
 * writes the slots back only when none is -1. Update turns a click on a grid card into its up_
 * panel, modoru closes it, and pageplus/pageminus swap the page on screen.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// All editing state lives in this one component: the slot array, one counter per card type, and
/// the cached total. deck_load, tcadd and tcsubtract each recompute total as the plain sum of the
/// 29 counters after changing one of them, rather than adjusting it in place. Each of those methods
/// also rewrites both labels of the type it touched, so the grid card and the up_ panel show the
/// same count.
/// </summary>
public class DeckMake : MonoBehaviour
{
    /// <summary>
    /// Page roots set on the component. pageplus and pageminus move them between inposi and outposi
    /// in step with nowpage.
    /// </summary>
    public GameObject page1;
    public GameObject page2;
    public GameObject page3;
    /// <summary>
    /// Layers that hold each page's up_ panels. Every page turn moves a page and its up layer
    /// together, so an up_ panel placed at upposi belongs to the page that was moved to inposi.
    /// </summary>
    public GameObject page1up;
    public GameObject page2up;
    public GameObject page3up;

    /// <summary>
    /// The deck being edited: 20 card-type values, where -1 marks an empty slot. tcadd fills the
    /// lowest -1 slot and tcsubtract resets the lowest matching slot to -1. save_deck refuses to
    /// save while any slot is -1. Its Length of 20 is also the full-deck target that total is
    /// compared with.
    /// </summary>
    int[] p1tc_deck = new int[20];

    /// <summary>
    /// Page number 1, 2 or 3. The page-turn methods cycle it with wraparound, and save_deck reads
    /// it to choose which page's shortage notice to show.
    /// </summary>
    int nowpage = 1;

    /// <summary>
    /// Position a page and its up layer take while they are the current page.
    /// </summary>
    Vector3 inposi = new Vector3(-2.540433f, -0.04609387f, 0);
    /// <summary>
    /// Position a page and its up layer are moved to when another page becomes current.
    /// </summary>
    Vector3 outposi = new Vector3(-0, -20, 0);
    /// <summary>
    /// Where Update places the up_ panel of a clicked card.
    /// </summary>
    Vector3 upposi = new Vector3(2, 1.1f, 0);
    /// <summary>
    /// Parking spot far below the grid for up_ panels, hidden edit_ cards and dismissed shortage
    /// notices. Update treats a notice at any position other than shortageposi as not showing.
    /// </summary>
    Vector3 downposi = new Vector3(-2, -1000, 0);

    /// <summary>
    /// Where save_deck puts a page's shortage notice. Update compares each notice's position with
    /// this same value to decide whether it is showing, so the value written and the value tested
    /// must stay identical.
    /// </summary>
    Vector3 shortageposi = new Vector3(2, 0, 0);
    /// <summary>
    /// Card grid used by activecard; posiRC is row R, column C. Columns step 3.4 apart in x: -4.57,
    /// -1.17, 2.23, 5.63, 9.03. Row 1 sits at y 2.66, which gives a 5-by-2 layout of up to ten
    /// cards per page.
    /// </summary>
    Vector3 posi11 = new Vector3(-4.57f, 2.66f, 0);
    Vector3 posi12 = new Vector3(-1.17f, 2.66f, 0);
    Vector3 posi13 = new Vector3(2.23f, 2.66f, 0);
    Vector3 posi14 = new Vector3(5.63f, 2.66f, 0);
    Vector3 posi15 = new Vector3(9.03f, 2.66f, 0);
    /// <summary>
    /// Row 2 reuses the same five x values at y -0.94, 3.6 below row 1.
    /// </summary>
    Vector3 posi21 = new Vector3(-4.57f, -0.94f, 0);
    Vector3 posi22 = new Vector3(-1.17f, -0.94f, 0);
    Vector3 posi23 = new Vector3(2.23f, -0.94f, 0);
    Vector3 posi24 = new Vector3(5.63f, -0.94f, 0);
    Vector3 posi25 = new Vector3(9.03f, -0.94f, 0);

    /// <summary>
    /// Cached sum of all 29 counters, reset after each load, add and remove. tcadd rejects every
    /// add once it equals 20.
    /// </summary>
    private int total;

    /// <summary>
    /// Copies of each card type currently in the deck. Each counter is paired with a PlayerPrefs
    /// key named after the type plus _own, which holds how many copies are owned. tcadd stops
    /// adding a type once its counter equals that owned count. Being public, these fields start
    /// from whatever value is serialized on the component; possess_load shows that value before
    /// deck_load adds to it.
    /// </summary>
    public int salary_counter;
    public int exchange_counter;
    public int swaphand_counter;
    public int seven_counter;
    public int import_counter;
    public int realization_counter;
    public int renewal_counter;
    public int reuse_counter;
    public int sword_counter;
    public int cup_counter;
    public int coin_counter;
    public int wand_counter;
    public int oversupply_counter;
    public int selection_counter;
    public int dedication_counter;
    /// <summary>
    /// Paired with the PlayerPrefs key return_own and with the return object paths, not with a name
    /// spelled return1.
    /// </summary>
    public int return1_counter;
    public int retention_counter;
    public int advance_counter;
    public int sale_counter;
    public int surge_counter;
    public int suspension_counter;
    public int ban_counter;
    public int balance_counter;
    public int mercy_counter;
    public int calm_counter;
    public int plunder_counter;
    public int double_counter;
    public int seizure_counter;
    public int harvest_counter;

    /// <summary>
    /// One Text reference reused for every label write. Each write looks the label up again with
    /// GameObject.Find by its absolute hierarchy path. Renaming or moving any named object in the
    /// scene makes Find return null, and the GetComponent call on it then throws.
    /// </summary>
    private Text card_count;

    // Use this for initialization
    void Start()
    {
        // The sound clips are loaded only when the SE preference is 0, which is also what GetInt
        // returns for an unset key. Every later Sound.PlaySe call tests the same condition. The
        // first arguments here (deck, modoru, click, page) are the names those calls use.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.LoadSe("deck", "se_deck");
            Sound.LoadSe("modoru", "se_modoru");
            Sound.LoadSe("click", "se_click");
            Sound.LoadSe("page", "se_page");
        }

        // possess_load runs before deck_load, so it first writes each label with the counter's
        // starting value. deck_load then rewrites the label of each type it finds in the saved
        // deck.
        possess_load();

        // Marks all 20 slots empty. deck_load, called next, replaces every slot with its stored
        // value, and PlayerPrefs.GetInt returns 0 for a slot key that was never written.
        for (int i = 0; i < (p1tc_deck.Length); i++)
        {
            p1tc_deck[i] = -1;
        }

        // Rebuilds the counters, total and all count labels from the saved slots.
        deck_load();

    }
    /// <summary>
    /// Writes 3 as the owned count for each of the 29 card types, using the same _own keys that
    /// tcadd checks. With these values, any one type can take at most 3 of the 20 slots.
    /// </summary>
    void possess_card_MAX()
    {
        PlayerPrefs.SetInt("advance_own", 3);
        PlayerPrefs.SetInt("balance_own", 3);
        PlayerPrefs.SetInt("ban_own", 3);
        PlayerPrefs.SetInt("calm_own", 3);
        PlayerPrefs.SetInt("coin_own", 3);
        PlayerPrefs.SetInt("cup_own", 3);
        PlayerPrefs.SetInt("dedication_own", 3);
        PlayerPrefs.SetInt("double_own", 3);
        PlayerPrefs.SetInt("exchange_own", 3);
        PlayerPrefs.SetInt("harvest_own", 3);
        PlayerPrefs.SetInt("import_own", 3);
        PlayerPrefs.SetInt("mercy_own", 3);
        PlayerPrefs.SetInt("oversupply_own", 3);
        PlayerPrefs.SetInt("plunder_own", 3);
        PlayerPrefs.SetInt("realization_own", 3);
        PlayerPrefs.SetInt("renewal_own", 3);
        PlayerPrefs.SetInt("retention_own", 3);
        PlayerPrefs.SetInt("return_own", 3);
        PlayerPrefs.SetInt("reuse_own", 3);
        PlayerPrefs.SetInt("salary_own", 3);
        PlayerPrefs.SetInt("sale_own", 3);
        PlayerPrefs.SetInt("seizure_own", 3);
        PlayerPrefs.SetInt("selection_own", 3);
        PlayerPrefs.SetInt("seven_own", 3);
        PlayerPrefs.SetInt("surge_own", 3);
        PlayerPrefs.SetInt("suspension_own", 3);
        PlayerPrefs.SetInt("swaphand_own", 3);
        PlayerPrefs.SetInt("sword_own", 3);
        PlayerPrefs.SetInt("wand_own", 3);

    }

    /// <summary>
    /// Writes the ( in deck / owned ) label for every card type twice, once on its card in the page
    /// grid and once on its up_ panel. For example, salary_counter 2 with salary_own 3 shows ( 2 /
    /// 3 ). The page in each path matches where activecard places that card.
    /// </summary>
    void possess_load()
    {
        // The first segment of each path names the page (1page, 2page or 3page) that holds the
        // card. The label is a counter child under the card object.
        card_count = GameObject.Find("/2page/edit_salary/Salary/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

        card_count = GameObject.Find("/1page/edit_exchange/Exchange/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

        card_count = GameObject.Find("/3page/edit_swaphand/Swaphand/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));

        card_count = GameObject.Find("/3page/edit_seven/Seven/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

        card_count = GameObject.Find("/2page/edit_import/Import/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

        card_count = GameObject.Find("/2page/edit_realization/Realization/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

        card_count = GameObject.Find("/2page/edit_renewal/Renewal/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

        card_count = GameObject.Find("/2page/edit_reuse/Reuse/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));

        card_count = GameObject.Find("/3page/edit_sword/Sword/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

        card_count = GameObject.Find("/1page/edit_cup/Cup/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

        card_count = GameObject.Find("/1page/edit_coin/Coin/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

        card_count = GameObject.Find("/3page/edit_wand/Wand/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

        card_count = GameObject.Find("/2page/edit_oversupply/Oversupply/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

        card_count = GameObject.Find("/3page/edit_selection/Selection/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

        card_count = GameObject.Find("/1page/edit_dedication/Dedication/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

        card_count = GameObject.Find("/2page/edit_return/Return/counter").GetComponent<Text>();
        // Uses return1_counter with the return_own key, the same pairing used everywhere else in
        // the file.
        card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

        card_count = GameObject.Find("/2page/edit_retention/Retention/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));

        card_count = GameObject.Find("/1page/edit_advance/Advance/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));

        card_count = GameObject.Find("/3page/edit_sale/Sale/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

        card_count = GameObject.Find("/3page/edit_surge/Surge/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

        card_count = GameObject.Find("/3page/edit_suspension/Suspension/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));

        card_count = GameObject.Find("/1page/edit_ban/Ban/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));

        card_count = GameObject.Find("/1page/edit_balance/Balance/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));

        card_count = GameObject.Find("/2page/edit_mercy/Mercy/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

        card_count = GameObject.Find("/1page/edit_calm/Calm/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));

        card_count = GameObject.Find("/2page/edit_plunder/Plunder/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

        card_count = GameObject.Find("/1page/edit_double/Double/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));

        card_count = GameObject.Find("/3page/edit_seizure/Seizure/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

        card_count = GameObject.Find("/1page/edit_harvest/Harvest/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));

        // Same counts again for the up_ panels. Their labels sit under a text child of the panel
        // rather than under the card object.
        card_count = GameObject.Find("/2pageup/up_salary/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

        card_count = GameObject.Find("/1pageup/up_exchange/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

        card_count = GameObject.Find("/3pageup/up_swaphand/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));

        card_count = GameObject.Find("/3pageup/up_seven/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

        card_count = GameObject.Find("/2pageup/up_import/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

        card_count = GameObject.Find("/2pageup/up_realization/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

        card_count = GameObject.Find("/2pageup/up_renewal/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

        card_count = GameObject.Find("/2pageup/up_reuse/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));

        card_count = GameObject.Find("/3pageup/up_sword/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

        card_count = GameObject.Find("/1pageup/up_cup/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

        card_count = GameObject.Find("/1pageup/up_coin/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

        card_count = GameObject.Find("/3pageup/up_wand/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

        card_count = GameObject.Find("/2pageup/up_oversupply/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

        card_count = GameObject.Find("/3pageup/up_selection/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

        card_count = GameObject.Find("/1pageup/up_dedication/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

        card_count = GameObject.Find("/2pageup/up_return/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

        card_count = GameObject.Find("/2pageup/up_retention/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));

        card_count = GameObject.Find("/1pageup/up_advance/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));

        card_count = GameObject.Find("/3pageup/up_sale/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

        card_count = GameObject.Find("/3pageup/up_surge/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

        card_count = GameObject.Find("/3pageup/up_suspension/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));

        card_count = GameObject.Find("/1pageup/up_ban/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));

        card_count = GameObject.Find("/1pageup/up_balance/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));

        card_count = GameObject.Find("/2pageup/up_mercy/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

        card_count = GameObject.Find("/1pageup/up_calm/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));

        card_count = GameObject.Find("/2pageup/up_plunder/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

        card_count = GameObject.Find("/1pageup/up_double/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));

        card_count = GameObject.Find("/3pageup/up_seizure/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

        card_count = GameObject.Find("/1pageup/up_harvest/text/counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));


    }

    /// <summary>
    /// Moves one page forward, wrapping from 3 back to 1. Each branch sends the page being left and
    /// its up layer to outposi, brings the next page and its up layer to inposi, and then sets
    /// nowpage. This keeps nowpage, the page positions and the up layers in step. A nowpage outside
    /// 1 to 3 matches no branch and nothing moves.
    /// </summary>
    void pageplus()
    {
        // The page sound plays before the branch is chosen, so it plays on every call.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("page", -1);
        }

        // Example: on page 1, page1 and page1up go to outposi, page2 and page2up go to inposi, and
        // nowpage becomes 2.
        if (nowpage == 1)
        {
            page1.transform.localPosition = outposi;
            page2.transform.localPosition = inposi;
            page1up.transform.localPosition = outposi;
            page2up.transform.localPosition = inposi;
            nowpage = 2;
        }
        else if (nowpage == 2)
        {
            // From page 2, page3 and page3up come in and nowpage becomes 3.
            page2.transform.localPosition = outposi;
            page3.transform.localPosition = inposi;
            page2up.transform.localPosition = outposi;
            page3up.transform.localPosition = inposi;
            nowpage = 3;
        }
        else if (nowpage == 3)
        {
            // Wraparound: leaving page 3 brings page 1 and its up layer back to inposi.
            page3.transform.localPosition = outposi;
            page1.transform.localPosition = inposi;
            page3up.transform.localPosition = outposi;
            page1up.transform.localPosition = inposi;
            nowpage = 1;
        }
    }
    /// <summary>
    /// Mirror of pageplus that steps backward: 1 goes to 3, 3 goes to 2, and 2 goes to 1. Each step
    /// makes the same paired moves of page and up layer and ends by updating nowpage.
    /// </summary>
    void pageminus()
    {
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("page", -1);
        }

        // Wraparound: stepping back from page 1 lands on page 3.
        if (nowpage == 1)
        {
            page1.transform.localPosition = outposi;
            page3.transform.localPosition = inposi;
            page1up.transform.localPosition = outposi;
            page3up.transform.localPosition = inposi;
            nowpage = 3;
        }
        else if (nowpage == 2)
        {
            // From page 2, page 1 and its up layer return to inposi.
            page2.transform.localPosition = outposi;
            page1.transform.localPosition = inposi;
            page2up.transform.localPosition = outposi;
            page1up.transform.localPosition = inposi;
            nowpage = 1;
        }
        else if (nowpage == 3)
        {
            // From page 3, page 2 and its up layer return to inposi.
            page3.transform.localPosition = outposi;
            page2.transform.localPosition = inposi;
            page3up.transform.localPosition = outposi;
            page2up.transform.localPosition = inposi;
            nowpage = 2;
        }
    }
    /// <summary>
    /// Reads keys p1tc_deck0 through p1tc_deck19 into the array. For each value that equals a card
    /// type, it adds one to that type's counter and rewrites the type's two labels. Counters are
    /// only ever increased here, so a second call would count the saved deck on top of the current
    /// counts. It ends by summing total and setting the three page totals and the OK labels.
    /// </summary>
    void deck_load()
    {
        // Created only so its card-type values can be read for the comparisons below.
        TarotCardControl tc_check = new TarotCardControl();
        int teisu;

        for (int i = 0; i < (p1tc_deck.Length); i++)
        {
            // The key is the prefix plus the slot index, so slot 7 reads p1tc_deck7. save_deck
            // writes the same keys.
            p1tc_deck[i] = PlayerPrefs.GetInt("p1tc_deck" + i);

            teisu = p1tc_deck[i];

            // The first equal type wins. A stored value that equals no card type adds to no
            // counter, so it is left out of total while still filling its slot.
            if (teisu == tc_check.SALARY)
            {
                salary_counter = salary_counter + 1;

                // Both the grid card label and the up_ panel label are rewritten with the new
                // count, paired with the type's _own value.
                card_count = GameObject.Find("/2page/edit_salary/Salary/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

                card_count = GameObject.Find("/2pageup/up_salary/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

            }
            else if (teisu == tc_check.EXCHANGE)
            {
                exchange_counter = exchange_counter + 1;

                card_count = GameObject.Find("/1page/edit_exchange/Exchange/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

                card_count = GameObject.Find("/1pageup/up_exchange/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

            }
            else if (teisu == tc_check.SWAPHAND)
            {
                swaphand_counter = swaphand_counter + 1;

                card_count = GameObject.Find("/3page/edit_swaphand/Swaphand/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));

                card_count = GameObject.Find("/3pageup/up_swaphand/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));



            }
            else if (teisu == tc_check.SEVEN)
            {
                seven_counter = seven_counter + 1;

                card_count = GameObject.Find("/3page/edit_seven/Seven/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

                card_count = GameObject.Find("/3pageup/up_seven/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

            }
            else if (teisu == tc_check.IMPORT)
            {
                import_counter = import_counter + 1;

                card_count = GameObject.Find("/2page/edit_import/Import/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

                card_count = GameObject.Find("/2pageup/up_import/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

            }
            else if (teisu == tc_check.REALIZATION)
            {
                realization_counter = realization_counter + 1;

                card_count = GameObject.Find("/2page/edit_realization/Realization/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

                card_count = GameObject.Find("/2pageup/up_realization/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

            }
            else if (teisu == tc_check.RENEWAL)
            {
                renewal_counter = renewal_counter + 1;

                card_count = GameObject.Find("/2page/edit_renewal/Renewal/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

                card_count = GameObject.Find("/2pageup/up_renewal/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

            }
            else if (teisu == tc_check.REUSE)
            {
                reuse_counter = reuse_counter + 1;

                card_count = GameObject.Find("/2page/edit_reuse/Reuse/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));

                card_count = GameObject.Find("/2pageup/up_reuse/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));
            }
            else if (teisu == tc_check.SWORD)
            {
                sword_counter = sword_counter + 1;

                card_count = GameObject.Find("/3page/edit_sword/Sword/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

                card_count = GameObject.Find("/3pageup/up_sword/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

            }
            else if (teisu == tc_check.CUP)
            {
                cup_counter = cup_counter + 1;

                card_count = GameObject.Find("/1page/edit_cup/Cup/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

                card_count = GameObject.Find("/1pageup/up_cup/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

            }
            else if (teisu == tc_check.COIN)
            {
                coin_counter = coin_counter + 1;

                card_count = GameObject.Find("/1page/edit_coin/Coin/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

                card_count = GameObject.Find("/1pageup/up_coin/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

            }
            else if (teisu == tc_check.WAND)
            {
                wand_counter = wand_counter + 1;

                card_count = GameObject.Find("/3page/edit_wand/Wand/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

                card_count = GameObject.Find("/3pageup/up_wand/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

            }
            else if (teisu == tc_check.OVERSUPPLY)
            {
                oversupply_counter = oversupply_counter + 1;

                card_count = GameObject.Find("/2page/edit_oversupply/Oversupply/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

                card_count = GameObject.Find("/2pageup/up_oversupply/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

            }
            else if (teisu == tc_check.SELECTION)
            {
                selection_counter = selection_counter + 1;

                card_count = GameObject.Find("/3page/edit_selection/Selection/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

                card_count = GameObject.Find("/3pageup/up_selection/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

            }
            else if (teisu == tc_check.DEDICATION)
            {
                dedication_counter = dedication_counter + 1;

                card_count = GameObject.Find("/1page/edit_dedication/Dedication/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

                card_count = GameObject.Find("/1pageup/up_dedication/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

            }
            else if (teisu == tc_check.RETURN1)
            {
                return1_counter = return1_counter + 1;

                card_count = GameObject.Find("/2page/edit_return/Return/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

                card_count = GameObject.Find("/2pageup/up_return/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

            }
            else if (teisu == tc_check.RETENTION)
            {
                retention_counter = retention_counter + 1;

                card_count = GameObject.Find("/2page/edit_retention/Retention/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));

                card_count = GameObject.Find("/2pageup/up_retention/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));
            }
            else if (teisu == tc_check.ADVANCE)
            {
                advance_counter = advance_counter + 1;

                card_count = GameObject.Find("/1page/edit_advance/Advance/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));

                card_count = GameObject.Find("/1pageup/up_advance/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));

            }
            else if (teisu == tc_check.SALE)
            {
                sale_counter = sale_counter + 1;

                card_count = GameObject.Find("/3page/edit_sale/Sale/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

                card_count = GameObject.Find("/3pageup/up_sale/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

            }
            else if (teisu == tc_check.SURGE)
            {
                surge_counter = surge_counter + 1;

                card_count = GameObject.Find("/3page/edit_surge/Surge/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

                card_count = GameObject.Find("/3pageup/up_surge/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

            }
            else if (teisu == tc_check.SUSPENSION)
            {
                suspension_counter = suspension_counter + 1;

                card_count = GameObject.Find("/3page/edit_suspension/Suspension/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));

                card_count = GameObject.Find("/3pageup/up_suspension/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));
            }
            else if (teisu == tc_check.BAN)
            {
                ban_counter = ban_counter + 1;

                card_count = GameObject.Find("/1page/edit_ban/Ban/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));

                card_count = GameObject.Find("/1pageup/up_ban/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));
            }
            else if (teisu == tc_check.BALANCE)
            {
                balance_counter = balance_counter + 1;

                card_count = GameObject.Find("/1page/edit_balance/Balance/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));

                card_count = GameObject.Find("/1pageup/up_balance/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));
            }
            else if (teisu == tc_check.MERCY)
            {
                mercy_counter = mercy_counter + 1;

                card_count = GameObject.Find("/2page/edit_mercy/Mercy/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

                card_count = GameObject.Find("/2pageup/up_mercy/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

            }
            else if (teisu == tc_check.CALM)
            {
                calm_counter = calm_counter + 1;

                card_count = GameObject.Find("/1page/edit_calm/Calm/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));

                card_count = GameObject.Find("/1pageup/up_calm/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));

            }
            else if (teisu == tc_check.PLUNDER)
            {
                plunder_counter = plunder_counter + 1;

                card_count = GameObject.Find("/2page/edit_plunder/Plunder/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

                card_count = GameObject.Find("/2pageup/up_plunder/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

            }
            else if (teisu == tc_check.DOUBLE)
            {
                double_counter = double_counter + 1;

                card_count = GameObject.Find("/1page/edit_double/Double/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));

                card_count = GameObject.Find("/1pageup/up_double/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));

            }
            else if (teisu == tc_check.SEIZURE)
            {
                seizure_counter = seizure_counter + 1;

                card_count = GameObject.Find("/3page/edit_seizure/Seizure/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

                card_count = GameObject.Find("/3pageup/up_seizure/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

            }
            else if (teisu == tc_check.HARVEST)
            {
                harvest_counter = harvest_counter + 1;

                card_count = GameObject.Find("/1page/edit_harvest/Harvest/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));

                card_count = GameObject.Find("/1pageup/up_harvest/text/counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));

            }

        }

        // total is rebuilt as the plain sum of all 29 counters. Example: a saved deck of 3 salary,
        // 3 cup and 14 other matched cards gives 3 + 3 + 14 = 20.
        total = 0;
        total = salary_counter + exchange_counter + swaphand_counter + seven_counter + import_counter +
                realization_counter + renewal_counter + reuse_counter + sword_counter + cup_counter +
                coin_counter + wand_counter + oversupply_counter + selection_counter + dedication_counter +
                return1_counter + retention_counter + advance_counter + sale_counter + surge_counter +
                suspension_counter + ban_counter + balance_counter + mercy_counter + calm_counter +
                plunder_counter + double_counter + seizure_counter + harvest_counter;


        // The same ( total / 20 ) label is written on all three pages, so whichever page is shown
        // is current. The 20 in the format string is literal and is not read from the array
        // length.
        card_count = GameObject.Find("/1page/Canvas/total_counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / 20 )", total);

        card_count = GameObject.Find("/2page/Canvas/total_counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / 20 )", total);

        card_count = GameObject.Find("/3page/Canvas/total_counter").GetComponent<Text>();
        card_count.text = string.Format("( {0} / 20 )", total);


        // The OK！ label goes up only when total equals the 20 slots. Any lower total, including
        // one where some stored values matched no type, gets the other label.
        if (total == p1tc_deck.Length)
        {
            card_count = GameObject.Find("/1page/Canvas/counter_check").GetComponent<Text>();
            card_count.text = string.Format("OK！");

            card_count = GameObject.Find("/2page/Canvas/counter_check").GetComponent<Text>();
            card_count.text = string.Format("OK！");

            card_count = GameObject.Find("/3page/Canvas/counter_check").GetComponent<Text>();
            card_count.text = string.Format("OK！");
        }
        else
        {
            // Fewer counted cards than slots: all three pages get the label in this branch.
            card_count = GameObject.Find("/1page/Canvas/counter_check").GetComponent<Text>();
            card_count.text = string.Format("不足");

            card_count = GameObject.Find("/2page/Canvas/counter_check").GetComponent<Text>();
            card_count.text = string.Format("不足");

            card_count = GameObject.Find("/3page/Canvas/counter_check").GetComponent<Text>();
            card_count.text = string.Format("不足");
        }
    }

    /// <summary>
    /// Checks whether the stored deck is untouched. It returns true only when all 20 stored slots
    /// read 0, which is also what GetInt gives for keys never written. A stored real card type, or
    /// a slot stored as -1, gives false. It reads PlayerPrefs, not the array being edited, so
    /// changes not yet written by save_deck do not count.
    /// </summary>
    public bool decksave_check()
    {
        for (int i = 0; i < (p1tc_deck.Length); i++)
        {
            // Stops at the first stored slot that is not 0.
            if (PlayerPrefs.GetInt("p1tc_deck" + i) != 0)
            {
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Checks whether the stored deck is complete. It counts stored slots holding a value other
    /// than 0 and -1 and returns true only when all 20 qualify. Like decksave_check, it reads
    /// PlayerPrefs rather than the array being edited. Example: 19 stored cards plus one slot
    /// reading 0 gives 19, so false.
    /// </summary>
    public bool decksaveMAX_check()
    {
        int zero_counter = 0;

        for (int i = 0; i < (p1tc_deck.Length); i++)
        {
            // zero_counter counts slots whose stored value is neither 0 nor -1; each key is read
            // twice.
            if (PlayerPrefs.GetInt("p1tc_deck" + i) != 0 && PlayerPrefs.GetInt("p1tc_deck" + i) != -1)
            {
                zero_counter++;
            }
        }
        // The literal 20 here equals p1tc_deck.Length.
        if (zero_counter == 20)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Puts one card of cardtype into the lowest empty slot. It refuses when total is already 20 or
    /// when that type's counter equals its owned count. Otherwise it plays the deck sound, writes
    /// the slot, raises the counter and rewrites the labels, total and OK state. Example: with
    /// total 19, salary_counter 2 and salary_own 3, the card goes in, salary shows ( 3 / 3 ), total
    /// becomes 20, and every page shows OK！.
    /// </summary>
    public void tcadd(int cardtype)
    {
        // Created only so its card-type values can be read.
        TarotCardControl tc_check = new TarotCardControl();

        // total holds the value from the last load, add or remove. At 20, the call ends with no
        // sound and no change.
        if (total == 20)
        {
            return;
        }

        // Owned-count cap per type, tested for equality. A type whose _own key is unset reads 0,
        // so with its counter at 0 it returns here and cannot be added. Only the branch whose type
        // equals cardtype can return. A cardtype equal to no type passes every check.
        if (cardtype == tc_check.SALARY && salary_counter == PlayerPrefs.GetInt("salary_own"))
        {
            return;
        }
        else if (cardtype == tc_check.EXCHANGE && exchange_counter == PlayerPrefs.GetInt("exchange_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SWAPHAND && swaphand_counter == PlayerPrefs.GetInt("swaphand_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SEVEN && seven_counter == PlayerPrefs.GetInt("seven_own"))
        {
            return;
        }
        else if (cardtype == tc_check.IMPORT && import_counter == PlayerPrefs.GetInt("import_own"))
        {
            return;
        }
        else if (cardtype == tc_check.REALIZATION && realization_counter == PlayerPrefs.GetInt("realization_own"))
        {
            return;
        }
        else if (cardtype == tc_check.RENEWAL && renewal_counter == PlayerPrefs.GetInt("renewal_own"))
        {
            return;
        }
        else if (cardtype == tc_check.REUSE && reuse_counter == PlayerPrefs.GetInt("reuse_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SWORD && sword_counter == PlayerPrefs.GetInt("sword_own"))
        {
            return;
        }
        else if (cardtype == tc_check.CUP && cup_counter == PlayerPrefs.GetInt("cup_own"))
        {
            return;
        }
        else if (cardtype == tc_check.COIN && coin_counter == PlayerPrefs.GetInt("coin_own"))
        {
            return;
        }
        else if (cardtype == tc_check.WAND && wand_counter == PlayerPrefs.GetInt("wand_own"))
        {
            return;
        }
        else if (cardtype == tc_check.OVERSUPPLY && oversupply_counter == PlayerPrefs.GetInt("oversupply_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SELECTION && selection_counter == PlayerPrefs.GetInt("selection_own"))
        {
            return;
        }
        else if (cardtype == tc_check.DEDICATION && dedication_counter == PlayerPrefs.GetInt("dedication_own"))
        {
            return;
        }
        else if (cardtype == tc_check.RETURN1 && return1_counter == PlayerPrefs.GetInt("return_own"))
        {
            return;
        }
        else if (cardtype == tc_check.RETENTION && retention_counter == PlayerPrefs.GetInt("retention_own"))
        {
            return;
        }
        else if (cardtype == tc_check.ADVANCE && advance_counter == PlayerPrefs.GetInt("advance_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SALE && sale_counter == PlayerPrefs.GetInt("sale_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SURGE && surge_counter == PlayerPrefs.GetInt("surge_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SUSPENSION && suspension_counter == PlayerPrefs.GetInt("suspension_own"))
        {
            return;
        }
        else if (cardtype == tc_check.BAN && ban_counter == PlayerPrefs.GetInt("ban_own"))
        {
            return;
        }
        else if (cardtype == tc_check.CALM && calm_counter == PlayerPrefs.GetInt("calm_own"))
        {
            return;
        }
        else if (cardtype == tc_check.BALANCE && balance_counter == PlayerPrefs.GetInt("balance_own"))
        {
            return;
        }
        else if (cardtype == tc_check.MERCY && mercy_counter == PlayerPrefs.GetInt("mercy_own"))
        {
            return;
        }
        else if (cardtype == tc_check.PLUNDER && plunder_counter == PlayerPrefs.GetInt("plunder_own"))
        {
            return;
        }
        else if (cardtype == tc_check.DOUBLE && double_counter == PlayerPrefs.GetInt("double_own"))
        {
            return;
        }
        else if (cardtype == tc_check.SEIZURE && seizure_counter == PlayerPrefs.GetInt("seizure_own"))
        {
            return;
        }
        else if (cardtype == tc_check.HARVEST && harvest_counter == PlayerPrefs.GetInt("harvest_own"))
        {
            return;
        }

        // The sound plays once the checks pass, before the slot search. If no slot is -1, the loop
        // finds nothing and the call ends with the sound played and nothing changed.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("deck", -1);
        }

        // The scan starts at slot 0, so cards fill the lowest empty slot first, and a slot freed
        // by tcsubtract is reused before later ones.
        for (int i = 0; i < (p1tc_deck.Length); i++)
        {
            if (p1tc_deck[i] == -1)
            {
                // The slot is written before the type branch, so a cardtype matching no branch
                // still fills the slot while no counter moves.
                p1tc_deck[i] = cardtype;

                // The branch chosen by cardtype raises only that type's counter and rewrites its
                // grid and up_ labels. Every other counter is left alone.
                if (cardtype == tc_check.SALARY)
                {
                    salary_counter = salary_counter + 1;

                    card_count = GameObject.Find("/2page/edit_salary/Salary/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

                    card_count = GameObject.Find("/2pageup/up_salary/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

                }
                else if (cardtype == tc_check.EXCHANGE)
                {
                    exchange_counter = exchange_counter + 1;

                    card_count = GameObject.Find("/1page/edit_exchange/Exchange/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

                    card_count = GameObject.Find("/1pageup/up_exchange/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

                }
                else if (cardtype == tc_check.SWAPHAND)
                {
                    swaphand_counter = swaphand_counter + 1;

                    card_count = GameObject.Find("/3page/edit_swaphand/Swaphand/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));

                    card_count = GameObject.Find("/3pageup/up_swaphand/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));


                }
                else if (cardtype == tc_check.SEVEN)
                {
                    seven_counter = seven_counter + 1;

                    card_count = GameObject.Find("/3page/edit_seven/Seven/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

                    card_count = GameObject.Find("/3pageup/up_seven/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

                }
                else if (cardtype == tc_check.IMPORT)
                {
                    import_counter = import_counter + 1;

                    card_count = GameObject.Find("/2page/edit_import/Import/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

                    card_count = GameObject.Find("/2pageup/up_import/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

                }
                else if (cardtype == tc_check.REALIZATION)
                {
                    realization_counter = realization_counter + 1;

                    card_count = GameObject.Find("/2page/edit_realization/Realization/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

                    card_count = GameObject.Find("/2pageup/up_realization/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

                }
                else if (cardtype == tc_check.RENEWAL)
                {
                    renewal_counter = renewal_counter + 1;

                    card_count = GameObject.Find("/2page/edit_renewal/Renewal/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

                    card_count = GameObject.Find("/2pageup/up_renewal/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

                }
                else if (cardtype == tc_check.REUSE)
                {
                    reuse_counter = reuse_counter + 1;

                    card_count = GameObject.Find("/2page/edit_reuse/Reuse/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));

                    card_count = GameObject.Find("/2pageup/up_reuse/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));

                }
                else if (cardtype == tc_check.SWORD)
                {
                    sword_counter = sword_counter + 1;


                    card_count = GameObject.Find("/3page/edit_sword/Sword/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

                    card_count = GameObject.Find("/3pageup/up_sword/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

                }
                else if (cardtype == tc_check.CUP)
                {
                    cup_counter = cup_counter + 1;

                    card_count = GameObject.Find("/1page/edit_cup/Cup/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

                    card_count = GameObject.Find("/1pageup/up_cup/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

                }
                else if (cardtype == tc_check.COIN)
                {
                    coin_counter = coin_counter + 1;

                    card_count = GameObject.Find("/1page/edit_coin/Coin/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

                    card_count = GameObject.Find("/1pageup/up_coin/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

                }
                else if (cardtype == tc_check.WAND)
                {
                    wand_counter = wand_counter + 1;

                    card_count = GameObject.Find("/3page/edit_wand/Wand/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

                    card_count = GameObject.Find("/3pageup/up_wand/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

                }
                else if (cardtype == tc_check.OVERSUPPLY)
                {
                    oversupply_counter = oversupply_counter + 1;

                    card_count = GameObject.Find("/2page/edit_oversupply/Oversupply/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

                    card_count = GameObject.Find("/2pageup/up_oversupply/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

                }
                else if (cardtype == tc_check.SELECTION)
                {
                    selection_counter = selection_counter + 1;

                    card_count = GameObject.Find("/3page/edit_selection/Selection/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

                    card_count = GameObject.Find("/3pageup/up_selection/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

                }
                else if (cardtype == tc_check.DEDICATION)
                {
                    dedication_counter = dedication_counter + 1;

                    card_count = GameObject.Find("/1page/edit_dedication/Dedication/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

                    card_count = GameObject.Find("/1pageup/up_dedication/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

                }
                else if (cardtype == tc_check.RETURN1)
                {
                    return1_counter = return1_counter + 1;

                    card_count = GameObject.Find("/2page/edit_return/Return/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

                    card_count = GameObject.Find("/2pageup/up_return/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

                }
                else if (cardtype == tc_check.RETENTION)
                {
                    retention_counter = retention_counter + 1;

                    card_count = GameObject.Find("/2page/edit_retention/Retention/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));

                    card_count = GameObject.Find("/2pageup/up_retention/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));
                }
                else if (cardtype == tc_check.ADVANCE)
                {
                    advance_counter = advance_counter + 1;

                    card_count = GameObject.Find("/1page/edit_advance/Advance/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));

                    card_count = GameObject.Find("/1pageup/up_advance/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));
                }
                else if (cardtype == tc_check.SALE)
                {
                    sale_counter = sale_counter + 1;

                    card_count = GameObject.Find("/3page/edit_sale/Sale/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

                    card_count = GameObject.Find("/3pageup/up_sale/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

                }
                else if (cardtype == tc_check.SURGE)
                {
                    surge_counter = surge_counter + 1;

                    card_count = GameObject.Find("/3page/edit_surge/Surge/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

                    card_count = GameObject.Find("/3pageup/up_surge/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

                }
                else if (cardtype == tc_check.SUSPENSION)
                {
                    suspension_counter = suspension_counter + 1;

                    card_count = GameObject.Find("/3page/edit_suspension/Suspension/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));

                    card_count = GameObject.Find("/3pageup/up_suspension/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));
                }
                else if (cardtype == tc_check.BAN)
                {
                    ban_counter = ban_counter + 1;

                    card_count = GameObject.Find("/1page/edit_ban/Ban/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));

                    card_count = GameObject.Find("/1pageup/up_ban/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));

                }
                else if (cardtype == tc_check.BALANCE)
                {
                    balance_counter = balance_counter + 1;

                    card_count = GameObject.Find("/1page/edit_balance/Balance/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));

                    card_count = GameObject.Find("/1pageup/up_balance/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));
                }
                else if (cardtype == tc_check.MERCY)
                {
                    mercy_counter = mercy_counter + 1;

                    card_count = GameObject.Find("/2page/edit_mercy/Mercy/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

                    card_count = GameObject.Find("/2pageup/up_mercy/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

                }
                else if (cardtype == tc_check.CALM)
                {
                    calm_counter = calm_counter + 1;

                    card_count = GameObject.Find("/1page/edit_calm/Calm/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));

                    card_count = GameObject.Find("/1pageup/up_calm/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));
                }
                else if (cardtype == tc_check.PLUNDER)
                {
                    plunder_counter = plunder_counter + 1;

                    card_count = GameObject.Find("/2page/edit_plunder/Plunder/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

                    card_count = GameObject.Find("/2pageup/up_plunder/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

                }
                else if (cardtype == tc_check.DOUBLE)
                {
                    double_counter = double_counter + 1;

                    card_count = GameObject.Find("/1page/edit_double/Double/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));

                    card_count = GameObject.Find("/1pageup/up_double/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));
                }
                else if (cardtype == tc_check.SEIZURE)
                {
                    seizure_counter = seizure_counter + 1;

                    card_count = GameObject.Find("/3page/edit_seizure/Seizure/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

                    card_count = GameObject.Find("/3pageup/up_seizure/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

                }
                else if (cardtype == tc_check.HARVEST)
                {
                    harvest_counter = harvest_counter + 1;

                    card_count = GameObject.Find("/1page/edit_harvest/Harvest/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));

                    card_count = GameObject.Find("/1pageup/up_harvest/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));

                }

                // Recomputed from scratch rather than incremented, so total stays equal to the
                // counter sum even when no branch matched.
                total = salary_counter + exchange_counter + swaphand_counter + seven_counter + import_counter +
                        realization_counter + renewal_counter + reuse_counter + sword_counter + cup_counter +
                        coin_counter + wand_counter + oversupply_counter + selection_counter + dedication_counter +
                        return1_counter + retention_counter + advance_counter + sale_counter + surge_counter +
                        suspension_counter + ban_counter + balance_counter + mercy_counter + calm_counter +
                        plunder_counter + double_counter + seizure_counter + harvest_counter;


                // All three pages' totals are rewritten so the page shown after a turn is already
                // current.
                card_count = GameObject.Find("/1page/Canvas/total_counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / 20 )", total);

                card_count = GameObject.Find("/2page/Canvas/total_counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / 20 )", total);

                card_count = GameObject.Find("/3page/Canvas/total_counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / 20 )", total);


                // Same OK！ test as in deck_load, against the array length of 20.
                if (total == p1tc_deck.Length)
                {
                    card_count = GameObject.Find("/1page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("OK！");

                    card_count = GameObject.Find("/2page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("OK！");

                    card_count = GameObject.Find("/3page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("OK！");
                }
                else
                {
                    card_count = GameObject.Find("/1page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("不足");

                    card_count = GameObject.Find("/2page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("不足");

                    card_count = GameObject.Find("/3page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("不足");
                }
                // Returning here limits each call to one slot; without it, the loop would fill
                // every remaining empty slot with the same card.
                return;
            }
        }
    }
    /// <summary>
    /// Removes one card of cardtype. The lowest slot holding it is reset to -1, its counter drops
    /// by one, and the same label, total and OK refreshes as in tcadd follow. When no slot holds
    /// cardtype, the loop ends with no sound and no change. Example: total 20 with 3 cup, removing
    /// cup gives cup ( 2 / 3 ), total 19, and the other label on every page.
    /// </summary>
    public void tcsubtract(int cardtype)
    {
        TarotCardControl tc_check = new TarotCardControl();

        // There is no total or owned-count check here, since a removal only ever lowers the
        // counts.
        for (int i = 0; i < (p1tc_deck.Length); i++)
        {
            if (p1tc_deck[i] == cardtype) //引数が適合する箇所に-1を挿入 解除の際のみ減算
            {
                p1tc_deck[i] = -1;

                // The sound plays only after a match is found, unlike tcadd, which plays it before
                // searching.
                if (PlayerPrefs.GetInt("SE") == 0)
                {
                    Sound.PlaySe("deck", -1);
                }

                if (cardtype == tc_check.SALARY)
                {
                    // The counter drops by one, and both of the type's labels then show the new
                    // count.
                    salary_counter = salary_counter - 1;

                    card_count = GameObject.Find("/2page/edit_salary/Salary/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

                    card_count = GameObject.Find("/2pageup/up_salary/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", salary_counter, PlayerPrefs.GetInt("salary_own"));

                }
                else if (cardtype == tc_check.EXCHANGE)
                {
                    exchange_counter = exchange_counter - 1;

                    card_count = GameObject.Find("/1page/edit_exchange/Exchange/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

                    card_count = GameObject.Find("/1pageup/up_exchange/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", exchange_counter, PlayerPrefs.GetInt("exchange_own"));

                }
                else if (cardtype == tc_check.SWAPHAND)
                {
                    swaphand_counter = swaphand_counter - 1;

                    card_count = GameObject.Find("/3page/edit_swaphand/Swaphand/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));

                    card_count = GameObject.Find("/3pageup/up_swaphand/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", swaphand_counter, PlayerPrefs.GetInt("swaphand_own"));


                }
                else if (cardtype == tc_check.SEVEN)
                {
                    seven_counter = seven_counter - 1;

                    card_count = GameObject.Find("/3page/edit_seven/Seven/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

                    card_count = GameObject.Find("/3pageup/up_seven/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seven_counter, PlayerPrefs.GetInt("seven_own"));

                }
                else if (cardtype == tc_check.IMPORT)
                {
                    import_counter = import_counter - 1;

                    card_count = GameObject.Find("/2page/edit_import/Import/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

                    card_count = GameObject.Find("/2pageup/up_import/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", import_counter, PlayerPrefs.GetInt("import_own"));

                }
                else if (cardtype == tc_check.REALIZATION)
                {
                    realization_counter = realization_counter - 1;

                    card_count = GameObject.Find("/2page/edit_realization/Realization/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

                    card_count = GameObject.Find("/2pageup/up_realization/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", realization_counter, PlayerPrefs.GetInt("realization_own"));

                }
                else if (cardtype == tc_check.RENEWAL)
                {
                    renewal_counter = renewal_counter - 1;

                    card_count = GameObject.Find("/2page/edit_renewal/Renewal/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

                    card_count = GameObject.Find("/2pageup/up_renewal/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", renewal_counter, PlayerPrefs.GetInt("renewal_own"));

                }
                else if (cardtype == tc_check.REUSE)
                {
                    reuse_counter = reuse_counter - 1;

                    card_count = GameObject.Find("/2page/edit_reuse/Reuse/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));

                    card_count = GameObject.Find("/2pageup/up_reuse/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", reuse_counter, PlayerPrefs.GetInt("reuse_own"));

                }
                else if (cardtype == tc_check.SWORD)
                {
                    sword_counter = sword_counter - 1;

                    card_count = GameObject.Find("/3page/edit_sword/Sword/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

                    card_count = GameObject.Find("/3pageup/up_sword/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sword_counter, PlayerPrefs.GetInt("sword_own"));

                }
                else if (cardtype == tc_check.CUP)
                {
                    cup_counter = cup_counter - 1;

                    card_count = GameObject.Find("/1page/edit_cup/Cup/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

                    card_count = GameObject.Find("/1pageup/up_cup/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", cup_counter, PlayerPrefs.GetInt("cup_own"));

                }
                else if (cardtype == tc_check.COIN)
                {
                    coin_counter = coin_counter - 1;

                    card_count = GameObject.Find("/1page/edit_coin/Coin/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

                    card_count = GameObject.Find("/1pageup/up_coin/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", coin_counter, PlayerPrefs.GetInt("coin_own"));

                }
                else if (cardtype == tc_check.WAND)
                {
                    wand_counter = wand_counter - 1;

                    card_count = GameObject.Find("/3page/edit_wand/Wand/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

                    card_count = GameObject.Find("/3pageup/up_wand/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", wand_counter, PlayerPrefs.GetInt("wand_own"));

                }
                else if (cardtype == tc_check.OVERSUPPLY)
                {
                    oversupply_counter = oversupply_counter - 1;

                    card_count = GameObject.Find("/2page/edit_oversupply/Oversupply/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

                    card_count = GameObject.Find("/2pageup/up_oversupply/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", oversupply_counter, PlayerPrefs.GetInt("oversupply_own"));

                }
                else if (cardtype == tc_check.SELECTION)
                {
                    selection_counter = selection_counter - 1;

                    card_count = GameObject.Find("/3page/edit_selection/Selection/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

                    card_count = GameObject.Find("/3pageup/up_selection/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", selection_counter, PlayerPrefs.GetInt("selection_own"));

                }
                else if (cardtype == tc_check.DEDICATION)
                {
                    dedication_counter = dedication_counter - 1;

                    card_count = GameObject.Find("/1page/edit_dedication/Dedication/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

                    card_count = GameObject.Find("/1pageup/up_dedication/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", dedication_counter, PlayerPrefs.GetInt("dedication_own"));

                }
                else if (cardtype == tc_check.RETURN1)
                {
                    return1_counter = return1_counter - 1;

                    card_count = GameObject.Find("/2page/edit_return/Return/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

                    card_count = GameObject.Find("/2pageup/up_return/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", return1_counter, PlayerPrefs.GetInt("return_own"));

                }
                else if (cardtype == tc_check.RETENTION)
                {
                    retention_counter = retention_counter - 1;

                    card_count = GameObject.Find("/2page/edit_retention/Retention/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));

                    card_count = GameObject.Find("/2pageup/up_retention/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", retention_counter, PlayerPrefs.GetInt("retention_own"));
                }
                else if (cardtype == tc_check.ADVANCE)
                {
                    advance_counter = advance_counter - 1;

                    card_count = GameObject.Find("/1page/edit_advance/Advance/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));

                    card_count = GameObject.Find("/1pageup/up_advance/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", advance_counter, PlayerPrefs.GetInt("advance_own"));

                }
                else if (cardtype == tc_check.SALE)
                {
                    sale_counter = sale_counter - 1;

                    card_count = GameObject.Find("/3page/edit_sale/Sale/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

                    card_count = GameObject.Find("/3pageup/up_sale/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", sale_counter, PlayerPrefs.GetInt("sale_own"));

                }
                else if (cardtype == tc_check.SURGE)
                {
                    surge_counter = surge_counter - 1;

                    card_count = GameObject.Find("/3page/edit_surge/Surge/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

                    card_count = GameObject.Find("/3pageup/up_surge/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", surge_counter, PlayerPrefs.GetInt("surge_own"));

                }
                else if (cardtype == tc_check.SUSPENSION)
                {
                    suspension_counter = suspension_counter - 1;

                    card_count = GameObject.Find("/3page/edit_suspension/Suspension/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));

                    card_count = GameObject.Find("/3pageup/up_suspension/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", suspension_counter, PlayerPrefs.GetInt("suspension_own"));
                }
                else if (cardtype == tc_check.BAN)
                {
                    ban_counter = ban_counter - 1;

                    card_count = GameObject.Find("/1page/edit_ban/Ban/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));

                    card_count = GameObject.Find("/1pageup/up_ban/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", ban_counter, PlayerPrefs.GetInt("ban_own"));

                }
                else if (cardtype == tc_check.BALANCE)
                {
                    balance_counter = balance_counter - 1;

                    card_count = GameObject.Find("/1page/edit_balance/Balance/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));

                    card_count = GameObject.Find("/1pageup/up_balance/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", balance_counter, PlayerPrefs.GetInt("balance_own"));
                }
                else if (cardtype == tc_check.MERCY)
                {
                    mercy_counter = mercy_counter - 1;

                    card_count = GameObject.Find("/2page/edit_mercy/Mercy/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

                    card_count = GameObject.Find("/2pageup/up_mercy/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", mercy_counter, PlayerPrefs.GetInt("mercy_own"));

                }
                else if (cardtype == tc_check.CALM)
                {
                    calm_counter = calm_counter - 1;

                    card_count = GameObject.Find("/1page/edit_calm/Calm/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));

                    card_count = GameObject.Find("/1pageup/up_calm/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", calm_counter, PlayerPrefs.GetInt("calm_own"));
                }
                else if (cardtype == tc_check.PLUNDER)
                {
                    plunder_counter = plunder_counter - 1;

                    card_count = GameObject.Find("/2page/edit_plunder/Plunder/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

                    card_count = GameObject.Find("/2pageup/up_plunder/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", plunder_counter, PlayerPrefs.GetInt("plunder_own"));

                }
                else if (cardtype == tc_check.DOUBLE)
                {
                    double_counter = double_counter - 1;

                    card_count = GameObject.Find("/1page/edit_double/Double/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));

                    card_count = GameObject.Find("/1pageup/up_double/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", double_counter, PlayerPrefs.GetInt("double_own"));
                }
                else if (cardtype == tc_check.SEIZURE)
                {
                    seizure_counter = seizure_counter - 1;

                    card_count = GameObject.Find("/3page/edit_seizure/Seizure/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

                    card_count = GameObject.Find("/3pageup/up_seizure/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", seizure_counter, PlayerPrefs.GetInt("seizure_own"));

                }
                else if (cardtype == tc_check.HARVEST)
                {
                    harvest_counter = harvest_counter - 1;

                    card_count = GameObject.Find("/1page/edit_harvest/Harvest/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));

                    card_count = GameObject.Find("/1pageup/up_harvest/text/counter").GetComponent<Text>();
                    card_count.text = string.Format("( {0} / {1} )", harvest_counter, PlayerPrefs.GetInt("harvest_own"));

                }

                // Recomputed from all counters after the decrement, the same way tcadd does it.
                total = salary_counter + exchange_counter + swaphand_counter + seven_counter + import_counter +
                        realization_counter + renewal_counter + reuse_counter + sword_counter + cup_counter +
                        coin_counter + wand_counter + oversupply_counter + selection_counter + dedication_counter +
                        return1_counter + retention_counter + advance_counter + sale_counter + surge_counter +
                        suspension_counter + ban_counter + balance_counter + mercy_counter + calm_counter +
                        plunder_counter + double_counter + seizure_counter + harvest_counter;


                card_count = GameObject.Find("/1page/Canvas/total_counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / 20 )", total);

                card_count = GameObject.Find("/2page/Canvas/total_counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / 20 )", total);

                card_count = GameObject.Find("/3page/Canvas/total_counter").GetComponent<Text>();
                card_count.text = string.Format("( {0} / 20 )", total);

                // Removing from a full deck of 20 leaves 19, so the else branch sets the other
                // label on all pages.
                if (total == p1tc_deck.Length)
                {
                    card_count = GameObject.Find("/1page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("OK！");

                    card_count = GameObject.Find("/2page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("OK！");

                    card_count = GameObject.Find("/3page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("OK！");
                }
                else
                {
                    card_count = GameObject.Find("/1page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("不足");

                    card_count = GameObject.Find("/2page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("不足");

                    card_count = GameObject.Find("/3page/Canvas/counter_check").GetComponent<Text>();
                    card_count.text = string.Format("不足");
                }
                // Stops after one slot, so taking out two copies of a type needs two calls.
                return;

            }
        }
    }

    /// <summary>
    /// Saves the deck and leaves for the title scene, but only when every slot holds a card. If any
    /// slot is -1, it shows the shortage notice on the current page and returns without writing.
    /// Otherwise it writes all 20 slots to the p1tc_deck keys that deck_load reads, plays the
    /// modoru sound and loads the title scene.
    /// </summary>
    void save_deck()
    {
        for (int i = 0; i < (p1tc_deck.Length); i++)
        {

            // One empty slot is enough to block the save.
            if (p1tc_deck[i] == -1)
            {
                // The notice of the page matching nowpage is moved to shortageposi. The next click
                // in Update parks it at downposi again.
                if (nowpage == 1)
                {
                    GameObject.Find("/1page/shortage").transform.localPosition = shortageposi;
                }
                else if (nowpage == 2)
                {
                    GameObject.Find("/2page/shortage").transform.localPosition = shortageposi;
                }
                else if (nowpage == 3)
                {
                    GameObject.Find("/3page/shortage").transform.localPosition = shortageposi;
                }
                // Nothing has been written yet at this point, so the stored deck keeps its
                // previous contents.
                return;
            }
        }

        // Runs only after the check loop found no empty slot, so this method never writes a partly
        // filled deck. Every stored slot then holds whatever value the array had.
        for (int db = 0; db < (p1tc_deck.Length); db++)
        {
            PlayerPrefs.SetInt("p1tc_deck" + db, p1tc_deck[db]);
        }

        // The sound uses the same SE condition as everywhere else.
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("modoru", -1);
        }

        // Scene change by name: a scene called title must be in the build for this to load.
        Application.LoadLevel("title");
    }
    /// <summary>
    /// Returns to the title scene with the modoru sound and writes nothing. Edits made since
    /// loading are dropped, and the stored slots keep their previous values.
    /// </summary>
    void hyozi()
    {
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("modoru", -1);
        }

        Application.LoadLevel("title");
    }

    /// <summary>
    /// Closes the up_ panel that Update opened. It restores the grid cards and buttons through
    /// activecard, then parks every up_ panel at downposi. All 29 panels are moved, not just the
    /// open one, because which panel is showing is not recorded anywhere.
    /// </summary>
    void modoru()
    {
        if (PlayerPrefs.GetInt("SE") == 0)
        {
            Sound.PlaySe("modoru", -1);
        }

        // Brings back the buttons and grid cards that deletecard hid when the panel opened.
        activecard();

        // Panels are listed by page: ten under 1pageup, ten under 2pageup and nine under 3pageup,
        // the same types that activecard places on each page.
        GameObject.Find("/1pageup/up_advance").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_balance").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_ban").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_calm").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_coin").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_cup").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_dedication").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_double").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_exchange").transform.localPosition = downposi;
        GameObject.Find("/1pageup/up_harvest").transform.localPosition = downposi;

        GameObject.Find("/2pageup/up_import").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_mercy").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_oversupply").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_plunder").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_realization").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_renewal").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_retention").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_reuse").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_return").transform.localPosition = downposi;
        GameObject.Find("/2pageup/up_salary").transform.localPosition = downposi;

        GameObject.Find("/3pageup/up_sale").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_seizure").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_seven").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_surge").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_suspension").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_swaphand").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_sword").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_selection").transform.localPosition = downposi;
        GameObject.Find("/3pageup/up_wand").transform.localPosition = downposi;



    }
    /// <summary>
    /// Undoes deletecard. It turns the decide, cancel, right and left objects of every page's
    /// Canvas back on and puts each edit_ card into its fixed grid slot. The slot given here
    /// decides where the card appears: edit_advance at posi11 is the top-left card of page 1.
    /// </summary>
    void activecard()
    {
        // Buttons are enabled on all three pages, not just the current one, so they are ready
        // after any page turn.
        GameObject.Find("/1page/Canvas/decide").SetActive(true);
        GameObject.Find("/1page/Canvas/cancel").SetActive(true);
        GameObject.Find("/1page/Canvas/right").SetActive(true);
        GameObject.Find("/1page/Canvas/left").SetActive(true);

        GameObject.Find("/2page/Canvas/decide").SetActive(true);
        GameObject.Find("/2page/Canvas/cancel").SetActive(true);
        GameObject.Find("/2page/Canvas/right").SetActive(true);
        GameObject.Find("/2page/Canvas/left").SetActive(true);

        GameObject.Find("/3page/Canvas/decide").SetActive(true);
        GameObject.Find("/3page/Canvas/cancel").SetActive(true);
        GameObject.Find("/3page/Canvas/right").SetActive(true);
        GameObject.Find("/3page/Canvas/left").SetActive(true);

        // Each page fills row 1 left to right, then row 2, using the posi grid fields.
        GameObject.Find("/1page/edit_advance").transform.localPosition = posi11;
        GameObject.Find("/1page/edit_balance").transform.localPosition = posi12;
        GameObject.Find("/1page/edit_ban").transform.localPosition = posi13;
        GameObject.Find("/1page/edit_calm").transform.localPosition = posi14;
        GameObject.Find("/1page/edit_coin").transform.localPosition = posi15;
        GameObject.Find("/1page/edit_cup").transform.localPosition = posi21;
        GameObject.Find("/1page/edit_dedication").transform.localPosition = posi22;
        GameObject.Find("/1page/edit_double").transform.localPosition = posi23;
        GameObject.Find("/1page/edit_exchange").transform.localPosition = posi24;
        GameObject.Find("/1page/edit_harvest").transform.localPosition = posi25;

        // Page 2 uses the same ten slots for its own cards; only its page root differs.
        GameObject.Find("/2page/edit_import").transform.localPosition = posi11;
        GameObject.Find("/2page/edit_mercy").transform.localPosition = posi12;
        GameObject.Find("/2page/edit_oversupply").transform.localPosition = posi13;
        GameObject.Find("/2page/edit_plunder").transform.localPosition = posi14;
        GameObject.Find("/2page/edit_realization").transform.localPosition = posi15;
        GameObject.Find("/2page/edit_renewal").transform.localPosition = posi21;
        GameObject.Find("/2page/edit_retention").transform.localPosition = posi22;
        GameObject.Find("/2page/edit_reuse").transform.localPosition = posi23;
        GameObject.Find("/2page/edit_return").transform.localPosition = posi24;
        GameObject.Find("/2page/edit_salary").transform.localPosition = posi25;

        // Page 3 holds nine cards, so posi25 stays empty there.
        GameObject.Find("/3page/edit_sale").transform.localPosition = posi11;
        GameObject.Find("/3page/edit_seizure").transform.localPosition = posi12;
        GameObject.Find("/3page/edit_seven").transform.localPosition = posi13;
        GameObject.Find("/3page/edit_selection").transform.localPosition = posi14;
        GameObject.Find("/3page/edit_surge").transform.localPosition = posi15;
        GameObject.Find("/3page/edit_suspension").transform.localPosition = posi21;
        GameObject.Find("/3page/edit_swaphand").transform.localPosition = posi22;
        GameObject.Find("/3page/edit_sword").transform.localPosition = posi23;
        GameObject.Find("/3page/edit_wand").transform.localPosition = posi24;

    }
    /// <summary>
    /// Hides the page grid while an up_ panel is open. It deactivates the four Canvas objects on
    /// every page and parks all edit_ cards at downposi. The cards' colliders move with them, so
    /// Update's overlap test no longer finds grid cards at their grid positions.
    /// </summary>
    void deletecard()
    {
        // The same four objects are switched off on each of the three pages.
        GameObject.Find("/1page/Canvas/decide").SetActive(false);
        GameObject.Find("/1page/Canvas/cancel").SetActive(false);
        GameObject.Find("/1page/Canvas/right").SetActive(false);
        GameObject.Find("/1page/Canvas/left").SetActive(false);

        GameObject.Find("/2page/Canvas/decide").SetActive(false);
        GameObject.Find("/2page/Canvas/cancel").SetActive(false);
        GameObject.Find("/2page/Canvas/right").SetActive(false);
        GameObject.Find("/2page/Canvas/left").SetActive(false);

        GameObject.Find("/3page/Canvas/decide").SetActive(false);
        GameObject.Find("/3page/Canvas/cancel").SetActive(false);
        GameObject.Find("/3page/Canvas/right").SetActive(false);
        GameObject.Find("/3page/Canvas/left").SetActive(false);

        // Every edit_ card on all three pages goes to downposi; activecard later returns each one
        // to its posi slot.
        GameObject.Find("/1page/edit_advance").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_balance").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_ban").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_calm").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_coin").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_cup").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_dedication").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_double").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_exchange").transform.localPosition = downposi;
        GameObject.Find("/1page/edit_harvest").transform.localPosition = downposi;

        GameObject.Find("/2page/edit_import").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_mercy").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_oversupply").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_plunder").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_realization").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_renewal").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_retention").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_reuse").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_return").transform.localPosition = downposi;
        GameObject.Find("/2page/edit_salary").transform.localPosition = downposi;

        GameObject.Find("/3page/edit_sale").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_seizure").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_seven").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_selection").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_surge").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_suspension").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_swaphand").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_sword").transform.localPosition = downposi;
        GameObject.Find("/3page/edit_wand").transform.localPosition = downposi;
    }


    // Update is called once per frame
    void Update()
    {
        // Acts only on the frame the left button goes down, so holding the button triggers one
        // selection.
        if (Input.GetMouseButtonDown(0))
        {
            // An open shortage notice takes the click first: it is parked at downposi and the
            // method returns, so the click that closes the notice does not also pick a card.
            // Unity's Vector3 == treats vectors as equal when they are approximately the same.
            if (GameObject.Find("/1page/shortage").transform.localPosition == shortageposi)
            {
                GameObject.Find("/1page/shortage").transform.localPosition = downposi;
                return;
            }
            else if (GameObject.Find("/2page/shortage").transform.localPosition == shortageposi)
            {
                // Page 2's notice is checked only when page 1's is not showing; only one notice is
                // handled per click.
                GameObject.Find("/2page/shortage").transform.localPosition = downposi;
                return;
            }
            else if (GameObject.Find("/3page/shortage").transform.localPosition == shortageposi)
            {
                GameObject.Find("/3page/shortage").transform.localPosition = downposi;
                return;
            }
            // Converts the pointer from screen to world space through the main camera; only x and
            // y matter to the 2D overlap test that follows.
            Vector3 tapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Finds a 2D collider covering the point, if any. An empty spot gives null and the
            // press does nothing else.
            Collider2D collition = Physics2D.OverlapPoint(tapPoint);
            if (collition)
            {
                // The click sound plays for any collider hit, including one that matches none of
                // the cards below.
                if (PlayerPrefs.GetInt("SE") == 0)
                {
                    Sound.PlaySe("click", -1);
                }

                // The collider's own GameObject is compared with each card object, so the collider
                // must sit on the named child (such as Advance under edit_advance) rather than on
                // its edit_ parent.
                GameObject clickobj = collition.transform.gameObject;

                // Each match hides the grid with deletecard and brings that card's up_ panel to
                // upposi; modoru later reverses both. The checks are separate ifs, but one clicked
                // object can equal at most one of these paths.
                if (clickobj == GameObject.Find("/1page/edit_advance/Advance"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_advance").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_balance/Balance"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_balance").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_ban/Ban"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_ban").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_calm/Calm"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_calm").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_coin/Coin"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_coin").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_cup/Cup"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_cup").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_dedication/Dedication"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_dedication").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_double/Double"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_double").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_exchange/Exchange"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_exchange").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/1page/edit_harvest/Harvest"))
                {
                    deletecard();
                    GameObject.Find("/1pageup/up_harvest").transform.localPosition = upposi;
                }

                // Page 2 cards, whose panels live under 2pageup.
                if (clickobj == GameObject.Find("/2page/edit_import/Import"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_import").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_mercy/Mercy"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_mercy").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_oversupply/Oversupply"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_oversupply").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_plunder/Plunder"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_plunder").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_realization/Realization"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_realization").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_renewal/Renewal"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_renewal").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_reuse/Reuse"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_reuse").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_retention/Retention"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_retention").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/2page/edit_return/Return"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_return").transform.localPosition = upposi;
                }
                // Salary sits on page 2 in both the grid and the up layer, matching its labels in
                // possess_load.
                if (clickobj == GameObject.Find("/2page/edit_salary/Salary"))
                {
                    deletecard();
                    GameObject.Find("/2pageup/up_salary").transform.localPosition = upposi;
                }

                // Page 3 cards, whose panels live under 3pageup; there are nine of them.
                if (clickobj == GameObject.Find("/3page/edit_sale/Sale"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_sale").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/3page/edit_seizure/Seizure"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_seizure").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/3page/edit_selection/Selection"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_selection").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/3page/edit_seven/Seven"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_seven").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/3page/edit_surge/Surge"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_surge").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/3page/edit_suspension/Suspension"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_suspension").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/3page/edit_swaphand/Swaphand"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_swaphand").transform.localPosition = upposi;
                }
                if (clickobj == GameObject.Find("/3page/edit_sword/Sword"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_sword").transform.localPosition = upposi;
                }
                // Last card checked; a collider hit that matched no path leaves the grid and
                // panels as they were, with only the click sound played.
                if (clickobj == GameObject.Find("/3page/edit_wand/Wand"))
                {
                    deletecard();
                    GameObject.Find("/3pageup/up_wand").transform.localPosition = upposi;
                }
            }
        }
    }
}
