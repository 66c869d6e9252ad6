/*
 * Runs a card shop screen: it keeps the player's money and 29 per-card owned counts in
 * PlayerPrefs, lets a purchase trade a fixed fee for one more copy up to three, and keeps the
 * on-screen counters in step with those values. Every frame Update checks for a left click on a 2D
 * collider. Clicking a card on either page hides the base grid through deletecard and raises that
 * card's detail panel to upposi, while modoru brings the grid back through activecard and parks
 * every panel again. The syosai flag links these steps: deletecard sets it to 1, modoru sets it to
 * 0, and possess_load, run at the end of every Update, rewrites the base-grid counters only while
 * it is 0. All sounds are loaded and played only while the "SE" preference is 0.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen state lives in object positions rather than in active flags: cards, panels and pages are
/// shown or hidden by moving their local position between fixed vectors. Only the six navigation
/// buttons are switched with SetActive.
/// </summary>
public class ShopControl : MonoBehaviour {
	//他動かすもの
	public GameObject page1;
	/// <summary>
	/// The second page holds 13 cards (retention through wand), where page1 holds 16; activecard
	/// places page2's cards only in slots posi11 to posi25.
	/// </summary>
	public GameObject page2;

	/// <summary>
	/// Zero while the base card grid is shown and one while a detail panel is raised. The field
	/// starts at 0, deletecard sets 1 and modoru resets 0; possess_load reads it to decide whether
	/// to rewrite the grid counters.
	/// </summary>
	private int syosai; 
	/// <summary>
	/// Only 1 and 2 are handled by the page toggles; any other value would leave both pages where
	/// they are and nowpage unchanged.
	/// </summary>
	private int nowpage = 1;

	//料金
	private int fee1 = 100;//advance...etc
	/// <summary>
	/// fee2 (150) covers eleven cards: balance, ban, calm, import, mercy, oversupply, realization,
	/// sale, surge, suspension and swaphand.
	/// </summary>
	private int fee2 = 150;//balance...etc
	/// <summary>
	/// fee3 (200) covers eight cards: dedication, double, harvest, plunder, retention, return,
	/// seizure and selection.
	/// </summary>
	private int fee3 = 200;//dedication...etc
	/// <summary>
	/// fee4 (250) is charged only for renewal, feetype 16.
	/// </summary>
	private int fee4 = 250;//renewal

	//カードの保持数表示
	private Text card_count;

	//表示・非表示切り替え用位置
	Vector3 inposi = new Vector3 (-2.540433f, -0.04609387f, 0);
	/// <summary>
	/// inposi is the visible point for whichever page is current and is also where Start places
	/// both detail containers; outposi moves a page 20 units down, out of view.
	/// </summary>
	Vector3 outposi = new Vector3 (-0f, -20f, 0);

	//カード位置
	Vector3 upposi = new Vector3 (2.7f, 1.08f, 0);
	/// <summary>
	/// upposi is the local point inside 1pageup or 2pageup where the single selected detail panel
	/// is shown; downposi parks both detail panels and base-grid cards far below the view.
	/// </summary>
	Vector3 downposi = new Vector3 (-2f, -200f, 0);

	//戻る位置1P
	Vector3 posi11 = new Vector3 (-4.6f, 2.6f, 0);
	/// <summary>
	/// Grid slots for the base cards, 2.1 units apart in x, from -4.6 through 10.1; posi11 to
	/// posi18 form the top row at y 2.6. Each page's cards are children of their own page, so both
	/// pages reuse the same local slots.
	/// </summary>
	Vector3 posi12 = new Vector3 (-2.5f, 2.6f, 0);
	Vector3 posi13 = new Vector3 (-0.4f, 2.6f, 0);
	Vector3 posi14 = new Vector3 (1.7f, 2.6f, 0);
	Vector3 posi15 = new Vector3 (3.8f, 2.6f, 0);
	Vector3 posi16 = new Vector3 (5.9f, 2.6f, 0);
	Vector3 posi17 = new Vector3 (8f, 2.6f, 0);
	Vector3 posi18 = new Vector3 (10.1f, 2.6f, 0);
	/// <summary>
	/// posi21 to posi28 form the bottom row at y -1, with the same x steps as the top row; page1
	/// fills all eight, page2 only posi21 to posi25.
	/// </summary>
	Vector3 posi21 = new Vector3 (-4.6f, -1f, 0);
	Vector3 posi22 = new Vector3 (-2.5f, -1f, 0);
	Vector3 posi23 = new Vector3 (-0.4f, -1f, 0);
	Vector3 posi24 = new Vector3 (1.7f, -1f, 0);
	Vector3 posi25 = new Vector3 (3.8f, -1f, 0);
	Vector3 posi26 = new Vector3 (5.9f, -1f, 0);
	Vector3 posi27 = new Vector3 (8f, -1f, 0);
	Vector3 posi28 = new Vector3 (10.1f, -1f, 0);

	/// <summary>
	/// Puts the scene into base-grid mode: both pages' navigation buttons are shown, sounds are
	/// prepared and both detail containers are placed at inposi. nowpage starts at 1 and syosai at
	/// 0, so page1 and the grid counters are the assumed starting state.
	/// </summary>
	void Start(){
		//ボタン表示
		GameObject.Find ("/1page/Canvas/cancel").SetActive (true);
		// These are the same six buttons that deletecard hides and activecard shows again, so
		// Start and activecard leave them in the same state.
		GameObject.Find ("/1page/Canvas/right").SetActive (true);
		GameObject.Find ("/1page/Canvas/left").SetActive (true);
		GameObject.Find ("/2page/Canvas/cancel").SetActive (true);
		GameObject.Find ("/2page/Canvas/right").SetActive (true);
		GameObject.Find ("/2page/Canvas/left").SetActive (true);

		// The four keys loaded here ("konyu", "modoru", "click", "page") are the names that later
		// PlaySe calls use. When SE is not 0 nothing is loaded, and every PlaySe call in this
		// class is skipped by the same test.
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.LoadSe ("konyu", "se_konyu");
			Sound.LoadSe ("modoru", "se_modoru");
			Sound.LoadSe ("click", "se_click");
			Sound.LoadSe ("page", "se_page");
		}
		// The detail panels are children of these two containers, so upposi and downposi are
		// measured from inposi once the containers sit there.
		GameObject.Find ("/1pageup").transform.localPosition = inposi;
		GameObject.Find ("/2pageup").transform.localPosition = inposi;
	}

	/// <summary>
	/// Writes 0 to every one of the 29 owned-count keys that konyu increments; money is not
	/// touched. After it runs, every counter shows "( 0 / 3 )" on the next possess_load.
	/// </summary>
	private void possess_card_MAX(){//カード保持数リセット
		// Keys follow the pattern "<card>_own", the same strings konyu reads and writes and
		// possess_load displays; renaming a card means changing it in all three places.
		PlayerPrefs.SetInt ("advance_own", 0);
		PlayerPrefs.SetInt ("balance_own", 0);
		PlayerPrefs.SetInt ("ban_own", 0);
		PlayerPrefs.SetInt ("calm_own", 0);
		PlayerPrefs.SetInt ("coin_own", 0);
		PlayerPrefs.SetInt ("cup_own", 0);
		PlayerPrefs.SetInt ("dedication_own", 0);
		PlayerPrefs.SetInt ("double_own", 0);
		PlayerPrefs.SetInt ("exchange_own", 0);
		PlayerPrefs.SetInt ("harvest_own", 0);
		PlayerPrefs.SetInt ("import_own", 0);
		PlayerPrefs.SetInt ("mercy_own", 0);
		PlayerPrefs.SetInt ("oversupply_own", 0);
		PlayerPrefs.SetInt ("plunder_own", 0);
		PlayerPrefs.SetInt ("realization_own", 0);
		PlayerPrefs.SetInt ("renewal_own", 0);
		PlayerPrefs.SetInt ("retention_own", 0);
		PlayerPrefs.SetInt ("return_own", 0);
		PlayerPrefs.SetInt ("reuse_own", 0);
		PlayerPrefs.SetInt ("salary_own", 0);
		PlayerPrefs.SetInt ("sale_own", 0);
		PlayerPrefs.SetInt ("seizure_own", 0);
		PlayerPrefs.SetInt ("selection_own", 0);
		PlayerPrefs.SetInt ("seven_own", 0);
		PlayerPrefs.SetInt ("surge_own", 0);
		PlayerPrefs.SetInt ("suspension_own", 0);
		PlayerPrefs.SetInt ("swaphand_own", 0);
		PlayerPrefs.SetInt ("sword_own", 0);
		PlayerPrefs.SetInt ("wand_own", 0);
	}

	/// <summary>
	/// Copies persisted values into the UI text: money into both page counters, then each card's
	/// owned count as "( n / 3 )". It runs at the end of every Update, so a purchase made through
	/// konyu appears on the next frame without any explicit refresh call. card_count is only a
	/// scratch reference, reassigned before each write; each GameObject.Find walks the scene by
	/// absolute path, so the names in these paths must match the hierarchy exactly.
	/// </summary>
	private void possess_load(){
		//所持金数
		card_count = GameObject.Find ("/1page/Canvas/counter").GetComponent<Text> ();
		// Money is shown as the bare number, for example a stored 350 becomes "350"; a key that
		// was never set reads as 0.
		card_count.text = string.Format ("{0}", PlayerPrefs.GetInt ("money"));
		// The same money text goes to the counter on the second page, so both pages agree
		// whichever one is visible.
		card_count = GameObject.Find ("/2page/Canvas/counter").GetComponent<Text> ();
		card_count.text = string.Format ("{0}", PlayerPrefs.GetInt ("money"));

		// The base-grid counters under edit_* are written only in grid mode; while a detail panel
		// is raised (syosai 1) these texts keep their last values.
		if (syosai == 0) {
			card_count = GameObject.Find ("/2page/edit_salary/Salary/counter").GetComponent<Text> ();
			// With salary_own at 2 this gives "( 2 / 3 )"; the 3 matches the cap that konyu
			// enforces.
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("salary_own"));
			card_count = GameObject.Find ("/1page/edit_exchange/Exchange/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("exchange_own"));
			card_count = GameObject.Find ("/2page/edit_swaphand/Swaphand/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("swaphand_own"));
			card_count = GameObject.Find ("/2page/edit_seven/Seven/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("seven_own"));
			card_count = GameObject.Find ("/1page/edit_import/Import/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("import_own"));
			card_count = GameObject.Find ("/1page/edit_realization/Realization/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("realization_own"));
			card_count = GameObject.Find ("/1page/edit_renewal/Renewal/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("renewal_own"));
			card_count = GameObject.Find ("/2page/edit_reuse/Reuse/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("reuse_own"));
			card_count = GameObject.Find ("/2page/edit_sword/Sword/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("sword_own"));
			card_count = GameObject.Find ("/1page/edit_cup/Cup/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("cup_own"));
			card_count = GameObject.Find ("/1page/edit_coin/Coin/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("coin_own"));
			card_count = GameObject.Find ("/2page/edit_wand/Wand/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("wand_own"));
			card_count = GameObject.Find ("/1page/edit_oversupply/Oversupply/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("oversupply_own"));
			card_count = GameObject.Find ("/2page/edit_selection/Selection/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("selection_own"));
			card_count = GameObject.Find ("/1page/edit_dedication/Dedication/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("dedication_own"));
			card_count = GameObject.Find ("/2page/edit_return/Return/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("return_own"));
			card_count = GameObject.Find ("/2page/edit_retention/Retention/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("retention_own"));
			card_count = GameObject.Find ("/1page/edit_advance/Advance/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("advance_own"));
			card_count = GameObject.Find ("/2page/edit_sale/Sale/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("sale_own"));
			card_count = GameObject.Find ("/2page/edit_surge/Surge/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("surge_own"));
			card_count = GameObject.Find ("/2page/edit_suspension/Suspension/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("suspension_own"));
			card_count = GameObject.Find ("/1page/edit_ban/Ban/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("ban_own"));
			card_count = GameObject.Find ("/1page/edit_balance/Balance/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("balance_own"));
			card_count = GameObject.Find ("/1page/edit_mercy/Mercy/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("mercy_own"));
			card_count = GameObject.Find ("/1page/edit_calm/Calm/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("calm_own"));
			card_count = GameObject.Find ("/1page/edit_plunder/Plunder/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("plunder_own"));
			card_count = GameObject.Find ("/1page/edit_double/Double/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("double_own"));
			card_count = GameObject.Find ("/2page/edit_seizure/Seizure/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("seizure_own"));
			card_count = GameObject.Find ("/1page/edit_harvest/Harvest/counter").GetComponent<Text> ();
			card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("harvest_own"));
		}

		//購入済みカードの検索
		card_count = GameObject.Find("/2pageup/up_salary/text/counter").GetComponent<Text>();
		// The counters on the detail panels are refreshed in both modes, so buying a card while
		// its panel is open updates the "( n / 3 )" text shown beside it.
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("salary_own"));
		card_count = GameObject.Find("/1pageup/up_exchange/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("exchange_own"));
		card_count = GameObject.Find("/2pageup/up_swaphand/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("swaphand_own"));
		card_count = GameObject.Find("/2pageup/up_seven/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("seven_own"));
		card_count = GameObject.Find("/1pageup/up_import/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("import_own"));
		card_count = GameObject.Find("/1pageup/up_realization/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("realization_own"));
		card_count = GameObject.Find("/1pageup/up_renewal/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("renewal_own"));
		card_count = GameObject.Find("/2pageup/up_reuse/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("reuse_own"));
		card_count = GameObject.Find("/2pageup/up_sword/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("sword_own"));
		card_count = GameObject.Find("/1pageup/up_cup/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("cup_own"));
		card_count = GameObject.Find("/1pageup/up_coin/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("coin_own"));
		card_count = GameObject.Find("/2pageup/up_wand/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("wand_own"));
		card_count = GameObject.Find("/1pageup/up_oversupply/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("oversupply_own"));
		card_count = GameObject.Find("/2pageup/up_selection/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("selection_own"));
		card_count = GameObject.Find("/1pageup/up_dedication/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("dedication_own"));
		card_count = GameObject.Find("/2pageup/up_return/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("return_own"));
		card_count = GameObject.Find("/2pageup/up_retention/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("retention_own"));
		card_count = GameObject.Find("/1pageup/up_advance/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("advance_own"));
		card_count = GameObject.Find("/2pageup/up_sale/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("sale_own"));
		card_count = GameObject.Find("/2pageup/up_surge/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("surge_own"));
		card_count = GameObject.Find("/2pageup/up_suspension/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("suspension_own"));
		card_count = GameObject.Find("/1pageup/up_ban/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("ban_own"));
		card_count = GameObject.Find("/1pageup/up_balance/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("balance_own"));
		card_count = GameObject.Find("/1pageup/up_mercy/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("mercy_own"));
		card_count = GameObject.Find("/1pageup/up_calm/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("calm_own"));
		card_count = GameObject.Find("/1pageup/up_plunder/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("plunder_own"));
		card_count = GameObject.Find("/1pageup/up_double/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("double_own"));
		card_count = GameObject.Find("/2pageup/up_seizure/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("seizure_own"));
		card_count = GameObject.Find("/1pageup/up_harvest/text/counter").GetComponent<Text>();
		card_count.text = string.Format ("( {0} / 3 )", PlayerPrefs.GetInt ("harvest_own"));
	}

	/// <summary>
	/// Toggles between the two pages, since there are only two: the page that is showing goes to
	/// outposi, the other comes to inposi, and nowpage is switched.
	/// </summary>
	private void pageplus(){//次のページ表示
		// The page-turn sound plays before the move, whatever the current page.
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe ("page", -1);
		}

		// Example: with nowpage 1, page1 drops 20 units to outposi, page2 comes to inposi and
		// nowpage becomes 2.
		if (nowpage == 1) {
			page1.transform.localPosition = outposi;
			page2.transform.localPosition = inposi;
			nowpage = 2;
		} else if (nowpage == 2) {
			// From page 2 the move is reversed and nowpage returns to 1.
			page2.transform.localPosition = outposi;
			page1.transform.localPosition = inposi;
			nowpage = 1;
		}
	}
	/// <summary>
	/// Does the same toggle as pageplus: from page 1 it shows page 2 and from page 2 it shows page
	/// 1.
	/// </summary>
	private void pageminus(){//前のページ表示
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe ("page", -1);//ボタン音
		}

		// The branches here match those in pageplus step for step, so both functions leave nowpage
		// and page positions in the same state.
		if (nowpage == 1) {
			page1.transform.localPosition = outposi;
			page2.transform.localPosition = inposi;
			nowpage = 2;
		} else if (nowpage == 2) {
			page2.transform.localPosition = outposi;
			page1.transform.localPosition = inposi;
			nowpage = 1;
		}
	}

	/// <summary>
	/// Buys one copy of the card chosen by feetype (1 to 29). The purchase goes through only when
	/// that card's owned count is below 3 and money covers its fee; the sound plays, money is
	/// lowered and the count rises by one. Any other feetype, a full count or too little money does
	/// nothing and plays no sound. Counters are not redrawn here; the next possess_load shows the
	/// new values.
	/// </summary>
	public void konyu(int feetype){//インゴット消費・獲得
		// Money is read once; feetype is compared for equality in each block, so at most one block
		// runs and at most one fee is deducted per call.
		int money = PlayerPrefs.GetInt ("money");

		// Example: money 180 and feetype 1 (fee1, 100) passes both checks, leaving money 80 and
		// advance_own one higher.
		if (feetype == 1) {//advance
			// The cap is checked before money: with advance_own already 3, the call does nothing
			// even when money is enough.
			if (PlayerPrefs.GetInt ("advance_own") < 3) {
				// The test uses >=, so exactly 100 is enough and leaves money at 0; the balance
				// can reach 0 this way.
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					// Money is written before the count; both are plain PlayerPrefs ints.
					PlayerPrefs.SetInt ("money", money);
					// The count is read again from PlayerPrefs rather than cached, so the stored
					// value is what gets incremented.
					PlayerPrefs.SetInt ("advance_own", PlayerPrefs.GetInt ("advance_own") + 1);
				}
			}
		}
		// Example: money 180 and feetype 2 costs fee2 (150), leaving 30; with money 140 nothing
		// changes.
		if (feetype == 2) {//balance
			if (PlayerPrefs.GetInt ("balance_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("balance_own", PlayerPrefs.GetInt ("balance_own") + 1);
				}
			}
		}
		// ban is charged fee2 (150), the same as balance.
		if (feetype == 3) {//ban
			if (PlayerPrefs.GetInt ("ban_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("ban_own", PlayerPrefs.GetInt ("ban_own") + 1);
				}
			}
		}
		// calm, feetype 4, also costs fee2 (150).
		if (feetype == 4) {//calm
			if (PlayerPrefs.GetInt ("calm_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("calm_own", PlayerPrefs.GetInt ("calm_own") + 1);
				}
			}
		}
		// coin, cup and exchange (feetypes 5, 6 and 9) cost fee1 (100).
		if (feetype == 5) {//coin
			if (PlayerPrefs.GetInt ("coin_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("coin_own", PlayerPrefs.GetInt ("coin_own") + 1);
				}
			}
		}
		if (feetype == 6) {//cup
			if (PlayerPrefs.GetInt ("cup_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("cup_own", PlayerPrefs.GetInt ("cup_own") + 1);
				}
			}
		}
		// dedication and double (feetypes 7 and 8) cost fee3 (200); money 199 is not enough.
		if (feetype == 7) {//dedication
			if (PlayerPrefs.GetInt ("dedication_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("dedication_own", PlayerPrefs.GetInt ("dedication_own") + 1);
				}
			}
		}
		if (feetype == 8) {//double
			if (PlayerPrefs.GetInt ("double_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("double_own", PlayerPrefs.GetInt ("double_own") + 1);
				}
			}
		}
		// exchange uses the "exchange_own" key even though its marker comment is spelled
		// differently.
		if (feetype == 9) {//exchenge
			if (PlayerPrefs.GetInt ("exchange_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("exchange_own", PlayerPrefs.GetInt ("exchange_own") + 1);
				}
			}
		}

		// harvest, feetype 10, costs fee3 (200).
		if (feetype == 10) {//harvest
			if (PlayerPrefs.GetInt ("harvest_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("harvest_own", PlayerPrefs.GetInt ("harvest_own") + 1);
				}
			}
		}
		// import, mercy and oversupply (feetypes 11 to 13) each cost fee2 (150).
		if (feetype == 11) {//import
			if (PlayerPrefs.GetInt ("import_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("import_own", PlayerPrefs.GetInt ("import_own") + 1);
				}
			}
		}
		if (feetype == 12) {//mercy
			if (PlayerPrefs.GetInt ("mercy_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("mercy_own", PlayerPrefs.GetInt ("mercy_own") + 1);
				}
			}
		}
		if (feetype == 13) {//oversupply
			if (PlayerPrefs.GetInt ("oversupply_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("oversupply_own", PlayerPrefs.GetInt ("oversupply_own") + 1);
				}
			}
		}
		// plunder, feetype 14, costs fee3 (200).
		if (feetype == 14) {//plunder
			if (PlayerPrefs.GetInt ("plunder_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("plunder_own", PlayerPrefs.GetInt ("plunder_own") + 1);
				}
			}
		}
		// realization, feetype 15, costs fee2 (150).
		if (feetype == 15) {//realization
			if (PlayerPrefs.GetInt ("realization_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("realization_own", PlayerPrefs.GetInt ("realization_own") + 1);
				}
			}
		}
		// renewal is the only card at fee4: with money 240 the purchase fails, and with 250 it
		// leaves 0.
		if (feetype == 16) {//renewal
			if (PlayerPrefs.GetInt ("renewal_own") < 3) {
				if (money >= fee4) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee4;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("renewal_own", PlayerPrefs.GetInt ("renewal_own") + 1);
				}
			}
		}
		// retention and return (feetypes 17 and 18) cost fee3 (200).
		if (feetype == 17) {//retention
			if (PlayerPrefs.GetInt ("retention_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("retention_own", PlayerPrefs.GetInt ("retention_own") + 1);
				}
			}
		}
		if (feetype == 18) {//return
			if (PlayerPrefs.GetInt ("return_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("return_own", PlayerPrefs.GetInt ("return_own") + 1);
				}
			}
		}
		// reuse and salary (feetypes 19 and 20) cost fee1 (100).
		if (feetype == 19) {//reuse
			if (PlayerPrefs.GetInt ("reuse_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("reuse_own", PlayerPrefs.GetInt ("reuse_own") + 1);
				}
			}
		}
		if (feetype == 20) {//salary
			if (PlayerPrefs.GetInt ("salary_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("salary_own", PlayerPrefs.GetInt ("salary_own") + 1);
				}
			}
		}
		// sale, feetype 21, costs fee2 (150).
		if (feetype == 21) {//sale
			if (PlayerPrefs.GetInt ("sale_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("sale_own", PlayerPrefs.GetInt ("sale_own") + 1);
				}
			}
		}
		// seizure and selection (feetypes 22 and 23) cost fee3 (200).
		if (feetype == 22) {//seizure
			if (PlayerPrefs.GetInt ("seizure_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("seizure_own", PlayerPrefs.GetInt ("seizure_own") + 1);
				}
			}
		}
		if (feetype == 23) {//selection
			if (PlayerPrefs.GetInt ("selection_own") < 3) {
				if (money >= fee3) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee3;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("selection_own", PlayerPrefs.GetInt ("selection_own") + 1);
				}
			}
		}
		// seven, feetype 24, costs fee1 (100).
		if (feetype == 24) {//seven
			if (PlayerPrefs.GetInt ("seven_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("seven_own", PlayerPrefs.GetInt ("seven_own") + 1);
				}
			}
		}
		// surge, suspension and swaphand (feetypes 25 to 27) cost fee2 (150).
		if (feetype == 25) {//surge
			if (PlayerPrefs.GetInt ("surge_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("surge_own", PlayerPrefs.GetInt ("surge_own") + 1);
				}
			}
		}
		if (feetype == 26) {//suspension
			if (PlayerPrefs.GetInt ("suspension_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("suspension_own", PlayerPrefs.GetInt ("suspension_own") + 1);
				}
			}
		}
		if (feetype == 27) {//swaphand
			if (PlayerPrefs.GetInt ("swaphand_own") < 3) {
				if (money >= fee2) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee2;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("swaphand_own", PlayerPrefs.GetInt ("swaphand_own") + 1);
				}
			}
		}
		// sword and wand (feetypes 28 and 29) cost fee1 (100); after wand, any higher feetype
		// matches no block.
		if (feetype == 28) {//sword
			if (PlayerPrefs.GetInt ("sword_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("sword_own", PlayerPrefs.GetInt ("sword_own") + 1);
				}
			}
		}
		if (feetype == 29) {//wand
			if (PlayerPrefs.GetInt ("wand_own") < 3) {
				if (money >= fee1) {
					if (PlayerPrefs.GetInt ("SE") == 0) {
						Sound.PlaySe ("konyu", -1);
					}
					money = money - fee1;
					PlayerPrefs.SetInt ("money", money);
					PlayerPrefs.SetInt ("wand_own", PlayerPrefs.GetInt ("wand_own") + 1);
				}
			}
		}
	}

	//カード詳細画面でのボタン（詳細画面を消し非表示へ、各詳細カードを上へ移動）
	private void modoru(){
		// The back sound plays first, so it is heard even though the rest of the method only moves
		// objects.
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe ("modoru", -1);
		}

		// activecard restores the buttons and the base grid first; then every one of the 29 detail
		// panels is parked, so whichever panel was raised goes down without the method needing to
		// know which one it was.
		activecard ();
		// Panels from both containers are parked with the same downposi value, since each is
		// measured from its own container.
		GameObject.Find ("/1pageup/up_advance").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_balance").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_ban").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_calm").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_coin").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_cup").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_dedication").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_double").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_exchange").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_harvest").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_import").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_mercy").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_oversupply").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_plunder").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_realization").transform.localPosition = downposi;
		GameObject.Find ("/1pageup/up_renewal").transform.localPosition = downposi;
		// From retention onward the panels belong to 2pageup, matching the page-2 cards in the
		// base grid.
		GameObject.Find ("/2pageup/up_retention").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_reuse").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_return").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_salary").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_sale").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_seizure").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_seven").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_surge").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_suspension").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_swaphand").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_sword").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_selection").transform.localPosition = downposi;
		GameObject.Find ("/2pageup/up_wand").transform.localPosition = downposi;

		// Resetting syosai to 0 lets the end-of-Update possess_load rewrite the base-grid counters
		// again.
		syosai = 0;
	}

	//カード詳細画面作動時
	private void activecard(){
		//ボタン表示
		GameObject.Find ("/1page/Canvas/cancel").SetActive (true);
		// Shows the six navigation buttons that deletecard hid, then returns every base card to
		// its fixed grid slot.
		GameObject.Find ("/1page/Canvas/right").SetActive (true);
		GameObject.Find ("/1page/Canvas/left").SetActive (true);
		GameObject.Find ("/2page/Canvas/cancel").SetActive (true);
		GameObject.Find ("/2page/Canvas/right").SetActive (true);
		GameObject.Find ("/2page/Canvas/left").SetActive (true);

		//詳細画面消去
		GameObject.Find ("/1page/edit_advance").transform.localPosition = posi11;
		// Page 1's 16 cards fill all of posi11 to posi18 and posi21 to posi28 in alphabetical
		// order, so adding a card there would need a new slot vector.
		GameObject.Find ("/1page/edit_balance").transform.localPosition = posi12;
		GameObject.Find ("/1page/edit_ban").transform.localPosition = posi13;
		GameObject.Find ("/1page/edit_calm").transform.localPosition = posi14;
		GameObject.Find ("/1page/edit_coin").transform.localPosition = posi15;
		GameObject.Find ("/1page/edit_cup").transform.localPosition = posi16;
		GameObject.Find ("/1page/edit_dedication").transform.localPosition = posi17;
		GameObject.Find ("/1page/edit_double").transform.localPosition = posi18;
		GameObject.Find ("/1page/edit_exchange").transform.localPosition = posi21;
		GameObject.Find ("/1page/edit_harvest").transform.localPosition = posi22;
		GameObject.Find ("/1page/edit_import").transform.localPosition = posi23;
		GameObject.Find ("/1page/edit_mercy").transform.localPosition = posi24;
		GameObject.Find ("/1page/edit_oversupply").transform.localPosition = posi25;
		GameObject.Find ("/1page/edit_plunder").transform.localPosition = posi26;
		GameObject.Find ("/1page/edit_realization").transform.localPosition = posi27;
		GameObject.Find ("/1page/edit_renewal").transform.localPosition = posi28;
		// Page 2 starts again at posi11, and its 13 cards end at posi25.
		GameObject.Find ("/2page/edit_retention").transform.localPosition = posi11;
		GameObject.Find ("/2page/edit_reuse").transform.localPosition = posi12;
		GameObject.Find ("/2page/edit_return").transform.localPosition = posi13;
		GameObject.Find ("/2page/edit_salary").transform.localPosition = posi14;
		GameObject.Find ("/2page/edit_sale").transform.localPosition = posi15;
		GameObject.Find ("/2page/edit_seizure").transform.localPosition = posi16;
		GameObject.Find ("/2page/edit_seven").transform.localPosition = posi17;
		GameObject.Find ("/2page/edit_selection").transform.localPosition = posi18;
		GameObject.Find ("/2page/edit_surge").transform.localPosition = posi21;
		GameObject.Find ("/2page/edit_suspension").transform.localPosition = posi22;
		GameObject.Find ("/2page/edit_swaphand").transform.localPosition = posi23;
		GameObject.Find ("/2page/edit_sword").transform.localPosition = posi24;
		GameObject.Find ("/2page/edit_wand").transform.localPosition = posi25;
	}

	//カード基本画面での各ボタン（基本画面を消し、詳細画面へ）
	private void deletecard(){
		// syosai is set first, so the possess_load that runs later in the same Update skips the
		// base-grid counters.
		syosai = 1;

		//ボタン消去
		GameObject.Find ("/1page/Canvas/cancel").SetActive (false);
		// Hiding cancel, right and left on both pages blocks page turns and leaving the shop while
		// a detail panel is raised; activecard turns them back on.
		GameObject.Find ("/1page/Canvas/right").SetActive (false);
		GameObject.Find ("/1page/Canvas/left").SetActive (false);
		GameObject.Find ("/2page/Canvas/cancel").SetActive (false);
		GameObject.Find ("/2page/Canvas/right").SetActive (false);
		GameObject.Find ("/2page/Canvas/left").SetActive (false);

		//カード基本画面移動
		GameObject.Find ("/1page/edit_advance").transform.localPosition = downposi;
		// Every base card is parked at downposi, whichever card was clicked; Update then raises
		// only the matching detail panel to upposi.
		GameObject.Find ("/1page/edit_balance").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_ban").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_calm").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_coin").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_cup").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_dedication").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_double").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_exchange").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_harvest").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_import").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_mercy").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_oversupply").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_plunder").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_realization").transform.localPosition = downposi;
		GameObject.Find ("/1page/edit_renewal").transform.localPosition = downposi;
		// Page 2 cards are parked in the same way, so the grid on either page is emptied.
		GameObject.Find ("/2page/edit_retention").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_reuse").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_return").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_salary").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_sale").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_seizure").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_seven").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_selection").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_surge").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_suspension").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_swaphand").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_sword").transform.localPosition = downposi;
		GameObject.Find ("/2page/edit_wand").transform.localPosition = downposi;
	}

	/// <summary>
	/// Leaves the shop: plays the back sound, then loads the scene named "title", which replaces
	/// this scene and ends this component.
	/// </summary>
	private void modoruT(){
		if (PlayerPrefs.GetInt ("SE") == 0) {
			Sound.PlaySe ("modoru", -1);
		}
		// Loading by name needs a scene called "title" in the build settings.
		Application.LoadLevel("title");
	}

	//Clickした時どこを押したか判定
	void Update(){
		// Click handling runs only on the frame the left button goes down; possess_load runs after
		// this block on every frame, clicked or not.
		if (Input.GetMouseButtonDown (0)) {
			// ScreenToWorldPoint keeps the camera's z value, and OverlapPoint ignores it by
			// working on the x and y of the Vector2 it takes.
			Vector3 worldpoint = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			// OverlapPoint returns a single collider at the point, or null when none covers it.
			Collider2D hit = Physics2D.OverlapPoint (worldpoint);

			// The UnityEngine.Object bool test is false for null, so clicks on empty space play no
			// sound; any collider hit plays the click sound, even one that matches no card below.
			if(hit){
				if (PlayerPrefs.GetInt ("SE") == 0) {
					Sound.PlaySe ("click", -1);//クリック音
				}

				// The hit object is compared with each card object found by absolute path; each if
				// is separate, and on a match deletecard parks the grid and the matching detail
				// panel is raised.
				GameObject thisgameobj = hit.transform.gameObject;
				// Example: clicking the Advance child of edit_advance sets syosai to 1, parks all
				// base cards at downposi and moves up_advance to upposi (2.7, 1.08) inside
				// 1pageup.
				if(thisgameobj == GameObject.Find ("/1page/edit_advance/Advance")){
					deletecard();
					// Only the panel for the clicked card is raised; the others stay where modoru
					// or the scene left them.
					GameObject.Find ("/1pageup/up_advance").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_balance/Balance")){
					deletecard();
					GameObject.Find ("/1pageup/up_balance").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_ban/Ban")){
					deletecard();
					GameObject.Find ("/1pageup/up_ban").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_calm/Calm")){
					deletecard();
					GameObject.Find ("/1pageup/up_calm").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_coin/Coin")){
					deletecard();
					GameObject.Find ("/1pageup/up_coin").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_cup/Cup")){
					deletecard();
					GameObject.Find ("/1pageup/up_cup").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_dedication/Dedication")){
					deletecard();
					GameObject.Find ("/1pageup/up_dedication").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_double/Double")){
					deletecard();
					GameObject.Find ("/1pageup/up_double").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_exchange/Exchange")){
					deletecard();
					GameObject.Find ("/1pageup/up_exchange").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_harvest/Harvest")){
					deletecard();
					GameObject.Find ("/1pageup/up_harvest").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_import/Import")){
					deletecard();
					GameObject.Find ("/1pageup/up_import").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_mercy/Mercy")){
					deletecard();
					GameObject.Find ("/1pageup/up_mercy").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_oversupply/Oversupply")){
					deletecard();
					GameObject.Find ("/1pageup/up_oversupply").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_plunder/Plunder")){
					deletecard();
					GameObject.Find ("/1pageup/up_plunder").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_realization/Realization")){
					deletecard();
					GameObject.Find ("/1pageup/up_realization").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/1page/edit_renewal/Renewal")){
					deletecard();
					GameObject.Find ("/1pageup/up_renewal").transform.localPosition = upposi;
				}
				// Page 2 cards follow the same pattern, with each panel under 2pageup.
				if(thisgameobj == GameObject.Find ("/2page/edit_reuse/Reuse")){
					deletecard();
					GameObject.Find ("/2pageup/up_reuse").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_retention/Retention")){
					deletecard();
					GameObject.Find ("/2pageup/up_retention").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_return/Return")){
					deletecard();
					GameObject.Find ("/2pageup/up_return").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_salary/Salary")){
					deletecard();
					GameObject.Find ("/2pageup/up_salary").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_sale/Sale")){
					deletecard();
					GameObject.Find ("/2pageup/up_sale").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_seizure/Seizure")){
					deletecard();
					GameObject.Find ("/2pageup/up_seizure").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_selection/Selection")){
					deletecard();
					GameObject.Find ("/2pageup/up_selection").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_seven/Seven")){
					deletecard();
					GameObject.Find ("/2pageup/up_seven").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_surge/Surge")){
					deletecard();
					GameObject.Find ("/2pageup/up_surge").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_suspension/Suspension")){
					deletecard();
					GameObject.Find ("/2pageup/up_suspension").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_swaphand/Swaphand")){
					deletecard();
					GameObject.Find ("/2pageup/up_swaphand").transform.localPosition = upposi;
				}
				if(thisgameobj == GameObject.Find ("/2page/edit_sword/Sword")){
					deletecard();
					GameObject.Find ("/2pageup/up_sword").transform.localPosition = upposi;
				}
				// wand is the last card checked; a collider that matches none of the 29 cards only
				// produces the click sound.
				if(thisgameobj == GameObject.Find ("/2page/edit_wand/Wand")){
					deletecard();
					// Once this panel is up, the next frame's possess_load still refreshes its "(
					// n / 3 )" text, because the detail counters are written in both modes.
					GameObject.Find ("/2pageup/up_wand").transform.localPosition = upposi;
				}
			}
		}

		//表示するインゴット等の情報の再load
		possess_load ();
	}
}
