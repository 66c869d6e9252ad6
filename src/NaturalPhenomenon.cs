/*
 * Rolls a random natural event for the current season, shows its forecast across clients through
 * Photon RPCs, later applies its effect to the shared CardControl state, and refreshes an info
 * panel every frame. NP_forecast picks a band from a 1–100 roll and stores the chosen event as a
 * code in npcheck, either locally or through the np_f RPC. NP_event then reads that code, changes
 * CardControl's multipliers, cash or Invent values, shows the result, and resets npcheck to 0.
 * npcheck therefore links the two calls: NP_forecast does nothing while a code is pending, and
 * NP_event does nothing until one is set. Start must cache CardControl before any of this runs,
 * and the two titleback methods either leave for the title scene or close the help menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class NaturalPhenomenon : Photon.MonoBehaviour
{//環境FG

	/// <summary>
	/// Forecast panel that np_f_2 moves into view. Its text children are looked up separately with
	/// GameObject.Find on "/NP_forecast_S/Image/...", which only finds active objects at that
	/// root-level path.
	/// </summary>
	public GameObject NP_forecast_S;
	/// <summary>
	/// Result panel that NP_event moves to menuposi2 before writing the texts it finds under
	/// "/NP_event_S/Image".
	/// </summary>
	public GameObject NP_event_S;
	/// <summary>
	/// Object whose CardControl component Start caches; every effect in NP_event reads and writes
	/// that component.
	/// </summary>
	public GameObject cardset;
	private CardControl cardcontrol;

	private Vector3 menuposi = new Vector3(2.33f, 0.17f, 0.0f);
	/// <summary>
	/// Local position that both the forecast panel and the event panel are moved to when shown.
	/// </summary>
	private Vector3 menuposi2 = new Vector3(0.0f, 3.07f, 0.0f);
	private Vector3 menuposi3 = new Vector3(0.0f, 0.0f, 0.0f);
	private Vector3 drowturnposi = new Vector3(-0.18f, -15.364418f, 0.0f);
	/// <summary>
	/// Position the kessan display is tested against in NP_forecast, choosing between turndisplay
	/// and the npcheck = 2 marker. Unity's Vector3 != compares approximately, so tiny float drift
	/// still counts as equal.
	/// </summary>
	private Vector3 kessanposi = new Vector3(-10.19f, -15.364418f, 0.0f);

	/// <summary>
	/// Band widths, in percent, of the 1–100 roll in NP_forecast. Bands are stacked in field order,
	/// so each threshold is a running sum. With these initial values the total is 12+12+0+0+0+0+3 =
	/// 27, so a roll of 28–100 yields no event.
	/// </summary>
	private int season_good_par = 12;
	private int season_bad_par = 12;
	private int earthquake_par;
	private int eruption_par;
	private int tornado_par;
	private int rainbow_par;
	private int guest_star_par = 3;

	/// <summary>
	/// State shared by NP_forecast, np_f, NP_event and info_update. 0 means nothing is pending, 2
	/// marks a forecast that missed while the kessan display was in place, and the codes 3–23 below
	/// name the pending event. NP_forecast refuses to roll while it is non-zero, and NP_event
	/// returns without clearing it when it is 0 or 2.
	/// </summary>
	public int npcheck;
	/// <summary>
	/// Set to 1 when NP_forecast finishes a roll and back to 0 by NP_event.
	/// </summary>
	public int npturncount;

	/// <summary>
	/// Event codes stored in npcheck. Each must differ from the others and from 0 and 2, because
	/// NP_event and info_update pick their branch by equality. The public ones are serialized by
	/// Unity, so values saved in the scene override these initializers.
	/// </summary>
	private int haruichiban1 = 3;
	private int haruichiban2 = 4;
	public int kozui1 = 5;
	public int kozui2 = 6;
	private int seiten1 = 7;
	private int seiten2 = 8;
	public int mosyo1 = 9;
	public int mosyo2 = 10;
	private int koyo1 = 11;
	private int koyo2 = 12;
	public int taihu1 = 13;
	public int taihu2 = 14;
	private int ooyuki1 = 15;
	private int ooyuki2 = 16;
	public int nadare1 = 17;
	public int nadare2 = 18;
	private int hunka = 19;
	private int rakurai = 20;
	private int tatumaki = 21;
	private int nizi = 22;
	private int kakusei = 23;

	/// <summary>
	/// Scratch reference reused for every Text lookup; it carries nothing from one call to the
	/// next.
	/// </summary>
	private Text NPname;

	// Use this for initialization
	void Start () {
		// NP_forecast, NP_event and info_update all dereference this cached component. Update
		// calls info_update from the first frame, so cardset must carry CardControl.
		cardcontrol = cardset.GetComponent<CardControl>();
	}

	/// <summary>
	/// RPC that brings the forecast panel on screen on every client. NP_forecast sends it before it
	/// decides which event fills the panel.
	/// </summary>
	[PunRPC]
	void np_f_2()
	{
		NP_forecast_S.transform.localPosition = menuposi2;
	}


	/// <summary>
	/// Rolls the season's event. rand is 1–100 because integer Random.Range excludes the upper
	/// bound, and rand2 is 1 or 2, choosing between the two variants of a season event. Returns at
	/// once while an earlier event is pending. It also returns without touching npturncount when
	/// the roll misses every band.
	/// </summary>
	[PunRPC]
	public void NP_forecast(int NPSEASON)
	{
		if(npcheck != 0)
		{
			return;
		}

		int rand = Random.Range(1,101);
		int rand2 = Random.Range(1,3);


		// A miss (a roll above the summed widths, which is 27 with the initial values) never shows
		// the forecast panel. It either goes straight to the turn display or, when the kessan
		// display already sits at kessanposi, parks npcheck at 2 so NP_event skips and later
		// forecasts return early.
		if(rand <= (season_good_par+season_bad_par+earthquake_par+eruption_par+tornado_par+rainbow_par+guest_star_par))
		{
			// PhotonTargets.All also runs the RPC on this client, so the panel moves here as well.
			photonView.RPC ("np_f_2",PhotonTargets.All);
		}
		else
		{
			if(cardcontrol.kessan_display.transform.localPosition != kessanposi)
			{
				// The forecast ends here without a panel, and control passes to
				// CardControl.turndisplay.
				cardcontrol.turndisplay();
				return;
			}
			else
			{
				npcheck = 2;
				return;
			}
		}

		// Cumulative bands: with the initial values a roll of 1–12 is a good-season event, 13–24 a
		// bad-season event, and 25–27 passes the four zero-width middle bands to the np_f 17 case.
		// Example: rand 18 with NPSEASON 3 and rand2 2 falls in 13–24 and sends np_f 14.
		if(rand <= season_good_par)
		{

			// NPSEASON n sends np_f 2n−1 or 2n, so seasons 1–4 cover indices 1–8, and rand2 picks
			// the first or second of the pair. Any other season value hits default and sends
			// nothing, yet npturncount is still set to 1 below.
			switch(NPSEASON)
			{
			case 1:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,1);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,2);	}

				break;

			case 2:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,3);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,4);	}
				break;

			case 3:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,5);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,6);	}
				break;

			case 4:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,7);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,8);	}
				break;


			default:
				break;
			}
		}
		else if (rand <= (season_good_par + season_bad_par))
		{
			// Same pairing for bad events: season n sends np_f 2n+7 or 2n+8, giving 9/10 for
			// season 1 up to 15/16 for season 4.
			switch(NPSEASON)
			{
			case 1:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,9);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,10);	}

				break;

			case 2:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,11);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,12);	}
				break;

			case 3:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,13);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,14);	}
				break;

			case 4:
				if (rand2 == 1)
				{	photonView.RPC("np_f",PhotonTargets.All,15);	}
				else if(rand2 == 2)
				{ 	photonView.RPC("np_f",PhotonTargets.All,16);	}
				break;
			default:
				break;
			}
		}
		else if (rand <= (season_good_par + season_bad_par + earthquake_par))
		{
			// Unlike the season bands, these bands write the forecast texts and npcheck directly
			// on this client instead of through an RPC.
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢噴火｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("レベル5以下のスートの献上量は10下がる");
			npcheck = hunka;

		}
		else if (rand <= (season_good_par + season_bad_par + earthquake_par+eruption_par))
		{
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢落雷｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("レベル5以上のスートの総献上量は20下がる");
			npcheck = rakurai;
		}
		else if (rand <= (season_good_par + season_bad_par + earthquake_par+eruption_par+tornado_par))
		{
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢竜巻｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("お互いのトランプカードが全て山札に戻り、3枚を引く");
			npcheck = tatumaki;
		}
		else if (rand <= (season_good_par + season_bad_par + earthquake_par+eruption_par+tornado_par+rainbow_par))
		{
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢虹｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("タロットカードが3枚以下のプレイヤーはタロットカードを1枚引く");
			npcheck = nizi;
		}
		else if (rand <= (season_good_par + season_bad_par + earthquake_par+eruption_par+tornado_par+rainbow_par+guest_star_par))
		{
			// Highest band; it goes to all clients through np_f, like the season events.
			photonView.RPC("np_f",PhotonTargets.All,17);
		}
		// Marks that a roll produced an outcome; the early returns above leave it unchanged.
		npturncount = 1;
	}



	/// <summary>
	/// RPC run on every client that fills the forecast panel and stores the event code in npcheck.
	/// The index and the stored code differ: i 1 stores seiten1 (7), and i 7 stores haruichiban1
	/// (3). Odd i from 1 to 15 stores a code whose NP_event branch scales a *_multiply field, even
	/// i stores one whose branch changes cash, and 17 stores kakusei. An i outside 1–17 changes
	/// nothing.
	/// </summary>
	[PunRPC]
	void np_f(int i)
	{
		switch(i)
		{
		case 1:
			// GameObject.Find only returns active objects. If this path is inactive or renamed,
			// GetComponent is called on null and throws, leaving npcheck unset.
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢晴天｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤのスートの符価が20%上昇する");
			npcheck = seiten1;
			break;
		case 2:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢晴天｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤの印符数×40Dを得る");
			npcheck = seiten2;
			break;
		case 3:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢紅葉｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートのスートの符価が20%上昇する");
			npcheck = koyo1;
			break;
		case 4:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢紅葉｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートの印符数×40Dを得る");
			npcheck = koyo2;
			break;
		case 5:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢大雪｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードのスートの符価が20%上昇する");
			npcheck = ooyuki1;
			break;
		case 6:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢大雪｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードの印符数×40Dを得る");
			npcheck = ooyuki2;
			break;
		case 7:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢春一番｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブのスートの符価が20%上昇する");
			npcheck = haruichiban1;
			break;
		case 8:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢春一番｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブの印符数×40Dを得る");
			npcheck = haruichiban2;
			break;
		case 9:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢猛暑｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートのスートの符価が10%下がる");
			npcheck = mosyo1;
			break;
		case 10:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢猛暑｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートの印符数×10Dを失う");
			npcheck = mosyo2;
			break;
		case 11:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢台風｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤのスートの符価が10%下がる");
			npcheck = taihu1;
			break;
		case 12:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢台風｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤの印符数×10Dを失う");
			npcheck = taihu2;
			break;
		case 13:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢雪崩｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブのスートの符価が10%下がる");
			npcheck = nadare1;
			break;
		case 14:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢雪崩｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブの印符数×10Dを失う");
			npcheck = nadare2;
			break;
		case 15:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢花粉｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードのスートの符価が10%下がる");
			npcheck = kozui1;
			break;
		case 16:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢花粉｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードの印符数×10Dを失う");
			npcheck = kozui2;
			break;
		case 17:
			NPname = GameObject.Find ("/NP_forecast_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢流星群｣");
			NPname = GameObject.Find ("/NP_forecast_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("レベル4以上のスートの符価が20%上昇する");
			npcheck = kakusei;
			break;
		default:
			break;
		}


	}

	/// <summary>
	/// Applies the pending event on whichever client calls or receives it. It shows the event
	/// panel, changes CardControl, pushes stock_value_display to all clients, and then clears
	/// npcheck and npturncount so the next NP_forecast can roll.
	/// </summary>
	[PunRPC]
	public void NP_event()
	{

		// 0 means nothing is pending, and 2 is the marker from a missed forecast. Both leave the
		// panel hidden and npcheck untouched.
		if(npcheck == 0 || npcheck == 2)
		{
			return;
		}

		// The panel is moved before any branch runs, so it appears for every other non-zero code.
		NP_event_S.transform.localPosition = menuposi2;

		if(npcheck == haruichiban1)
		{
            // PlayerPrefs.GetInt returns 0 for a missing key, so effects play sound by default
            // until "SE" is stored as non-zero.
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("cure", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢春一番｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブのスートの符価が20%上昇した");
			// Multipliers compound across events: two boosts give 1.2 × 1.2 = 1.44, and a boost
			// followed by a 0.9 cut gives 1.08. Nothing in this class resets them.
			cardcontrol.c_multiply *= 1.2;
		}
		else if(npcheck == haruichiban2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("kane", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢春一番｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブの印符数×40Dを得た");
			// Both players gain 40 per stock of that kind; for example, a P1_c_stock of 3 adds 120
			// to P1_cash.
			cardcontrol.P1_cash += cardcontrol.P1_c_stock*40;
			cardcontrol.P2_cash += cardcontrol.P2_c_stock*40;
		}
		else if(npcheck == seiten1)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("cure", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢晴天｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤのスートの符価が20%上昇した");
			cardcontrol.d_multiply *= 1.2;
		}
		else if(npcheck == seiten2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("kane", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢晴天｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤの印符数×40Dを得た");
			cardcontrol.P1_cash += cardcontrol.P1_d_stock*40;
			cardcontrol.P2_cash += cardcontrol.P2_d_stock*40;

		}
		else if(npcheck == koyo1)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("cure", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢紅葉｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートのスートの符価が20%上昇した");
			cardcontrol.h_multiply *= 1.2;
		}
		else if(npcheck == koyo2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("kane", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢紅葉｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートの印符数×40Dを得た");
			cardcontrol.P1_cash += cardcontrol.P1_h_stock*40;
			cardcontrol.P2_cash += cardcontrol.P2_h_stock*40;
		}
		else if(npcheck == ooyuki1)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("cure", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢大雪｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードのスートの符価が20%上昇した");
			cardcontrol.s_multiply *= 1.2;
		}
		else if(npcheck == ooyuki2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("kane", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢大雪｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードの印符数×40Dを得た");
			cardcontrol.P1_cash += cardcontrol.P1_s_stock*40;
			cardcontrol.P2_cash += cardcontrol.P2_s_stock*40;

		}
		else if(npcheck == kozui1)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("balance", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢花粉｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードのスートの符価が10%下がった");
			cardcontrol.s_multiply *= 0.9;
		}
		else if(npcheck == mosyo1)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("balance", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢猛暑｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートのスートの符価が10%下がった");
			cardcontrol.h_multiply *=  0.9;
		}
		else if(npcheck == taihu1)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("balance", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢台風｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤのスートの符価が10%下がった");
			cardcontrol.d_multiply *=   0.9;
		}
		else if(npcheck == nadare1)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("balance", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢雪崩｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブのスートの符価が10%下がった");
			cardcontrol.c_multiply *= 0.9;
		}
		else if(npcheck == kozui2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("balance", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢花粉｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("スペードの印符数×10Dを失った");
			// Losses are subtracted with no floor, so cash can go below 0, which the minus_check
			// flags at the end record. Example: a P1_s_stock of 5 takes 50 from P1_cash.
			cardcontrol.P1_cash -= cardcontrol.P1_s_stock*10;
			cardcontrol.P2_cash -= cardcontrol.P2_s_stock*10;
		}
		else if(npcheck == mosyo2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("attack", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢猛暑｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ハートの印符数×10Dを失った");
			cardcontrol.P1_cash -= cardcontrol.P1_h_stock*10;
			cardcontrol.P2_cash -= cardcontrol.P2_h_stock*10;
		}
		else if(npcheck == taihu2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("attack", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢台風｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("ダイヤの印符数×10Dを失った");
			cardcontrol.P1_cash -= cardcontrol.P1_d_stock*10;
			cardcontrol.P2_cash -= cardcontrol.P2_d_stock*10;
		}
		else if(npcheck == nadare2)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("attack", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢雪崩｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("クラブの印符数×10Dを失った");
			cardcontrol.P1_cash -= cardcontrol.P1_c_stock*10;
			cardcontrol.P2_cash -= cardcontrol.P2_c_stock*10;
		}
		else if(npcheck == hunka)
		{
            // This branch and the next one play no sound.
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢噴火｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("レベル5以下のスートの総献上量は10下がった");
			npcheck = hunka;
			// Each of the four Level/Invent pairs with Level below 5 loses 10 Invent, clamped at
			// 0. Invent 6 becomes 0 and Invent 25 becomes 15.
			if(cardcontrol.Level_s < 5)
			{
				cardcontrol.Invent_s -= 10;
				if(cardcontrol.Invent_s < 0)
				{
					cardcontrol.Invent_s = 0;  
				}
			}
			if(cardcontrol.Level_h < 5)
			{
				cardcontrol.Invent_h -= 10;
				if(cardcontrol.Invent_h < 0)
				{
					cardcontrol.Invent_h = 0;  
				}
			}
			if(cardcontrol.Level_d < 5)
			{
				cardcontrol.Invent_d -= 10;
				if(cardcontrol.Invent_d < 0)
				{
					cardcontrol.Invent_d = 0;  
				}
			}
			if(cardcontrol.Level_c < 5)
			{
				cardcontrol.Invent_c -= 10;
				if(cardcontrol.Invent_c < 0)
				{
					cardcontrol.Invent_c = 0;  
				}
			}
		}
		else if(npcheck == rakurai)
		{
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();

			NPname.text = string.Format ("｢落雷｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("レベル5以上のスートの総献上量は20下がった");
			// Mirror of the branch above for Level 5 and higher, with a cut of 20. Invent 15
			// becomes 0 and Invent 30 becomes 10.
			if(cardcontrol.Level_s >= 5)
			{
				cardcontrol.Invent_s -= 20;
				if(cardcontrol.Invent_s < 0)
				{
					cardcontrol.Invent_s = 0;  
				}
			}
			if(cardcontrol.Level_h >= 5)
			{
				cardcontrol.Invent_h -= 20;
				if(cardcontrol.Invent_h < 0)
				{
					cardcontrol.Invent_h = 0;  
				}
			}
			if(cardcontrol.Level_d >= 5)
			{
				cardcontrol.Invent_d -= 20;
				if(cardcontrol.Invent_d < 0)
				{
					cardcontrol.Invent_d = 0;  
				}
			}
			if(cardcontrol.Level_c >= 5)
			{
				cardcontrol.Invent_c -= 20;
				if(cardcontrol.Invent_c < 0)
				{
					cardcontrol.Invent_c = 0;  
				}
			}
		}
		else if(npcheck == kakusei)
		{
            if (PlayerPrefs.GetInt("SE") == 0)
            {
                Sound.PlaySe("cure", -1);
            }
            NPname = GameObject.Find ("/NP_event_S/Image/NPname").GetComponent<Text> ();
			NPname.text = string.Format ("｢流星群｣");
			NPname = GameObject.Find ("/NP_event_S/Image/explain").GetComponent<Text> ();
			NPname.text = string.Format ("レベル4以上のスートの符価が20%上昇した");
			// Each Level of 4 or more has its matching multiplier raised by 20% and lower levels
			// are left alone, so this can touch none or all four.
			if(cardcontrol.Level_s >= 4)
			{
				cardcontrol.s_multiply *= 1.2;
			}
			if(cardcontrol.Level_h >= 4)
			{
				cardcontrol.h_multiply *= 1.2;
			}
			if(cardcontrol.Level_d >= 4)
			{
				cardcontrol.d_multiply *= 1.2;
			}
			if(cardcontrol.Level_c >= 4)
			{
				cardcontrol.c_multiply *= 1.2;
			}

		}
		// Sent through CardControl's own PhotonView, so its stock_value_display RPC runs after the
		// change on all clients, this one included.
		cardcontrol.photonView.RPC("stock_value_display",PhotonTargets.All);

		// Clearing npcheck lets NP_forecast roll again, and from the next frame info_update shows
		// the no-event text.
		npcheck = 0;
		npturncount = 0;
		// Recomputed after every event, so a flag set by an earlier loss is cleared once cash is
		// back at 0 or above.
		if(cardcontrol.P1_cash < 0)
		{	cardcontrol.minus_check1 = 1;	}else{	cardcontrol.minus_check1 = 0;}
		if(cardcontrol.P2_cash < 0)
		{	cardcontrol.minus_check2 = 1;	}else{	cardcontrol.minus_check2 = 0;}
	}

	/// <summary>
	/// Rewrites the Infometion panel from current state in three parts: the pending event chosen by
	/// npcheck, then the active card mode, then the count. Codes 0, 2 and any value without a
	/// branch fall to the final else, while hunka and rakurai blank both texts.
	/// </summary>
	void info_update()
	{

		if(npcheck == haruichiban1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("春一番");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("クラブのスートの符価が20%上昇する");
		}
		else if(npcheck == haruichiban2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("春一番");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("クラブの印符数×40Dを得る");
		}
		else if(npcheck == seiten1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("晴天");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ダイヤのスートの符価が20%上昇する");
		}
		else if(npcheck == seiten2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("晴天");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ダイヤの印符数×40Dを得る");
		}
		else if(npcheck == koyo1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("紅葉");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ハートのスートの符価が20%上昇する");
		}
		else if(npcheck == koyo2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("紅葉");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ハートの印符数×40Dを得る");
		}
		else if(npcheck == ooyuki1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("大雪");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("スペードのスートの符価が20%上昇する");
		}
		else if(npcheck == ooyuki2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("大雪");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("スペードの印符数×40Dを得る");
		}
		else if(npcheck == kozui1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("花粉");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("スペードのスートの符価が10%下がる");
		}
		else if(npcheck == mosyo1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("猛暑");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ハートのスートの符価が10%下がる");
		}
		else if(npcheck == taihu1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("台風");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ダイヤのスートの符価が10%下がる");
		}
		else if(npcheck == nadare1)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("雪崩");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("クラブのスートの符価が10%下がる");
		}
		else if(npcheck == kozui2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("花粉");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("スペードの印符数×10Dを失う");
		}
		else if(npcheck == mosyo2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("猛暑");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ハートの印符数×10Dを失う");
		}
		else if(npcheck == taihu2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("台風");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("ダイヤの印符数×10Dを失う");
		}
		else if(npcheck == nadare2)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("雪崩");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("クラブの印符数×10Dを失う");
		}
		else if(npcheck == hunka)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("");
		}
		else if(npcheck == rakurai)
		{	GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("");}
		else if(npcheck == kakusei)
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("流星群");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("レベル4以上のスートの符価が20%上昇する");
		}
		else
		{
			GameObject.Find ("/Infometion/Image/NPname").GetComponent<Text> ().text = string.Format("なし");
			GameObject.Find ("/Infometion/Image/explain").GetComponent<Text> ().text = string.Format("");
		}

		// Only one card mode is shown when more than one is non-zero: advancemode wins over
		// salemode, which wins over surgemode.
		if(cardcontrol.advancemode != 0)
		{
			GameObject.Find ("/Infometion/Image/Cardeffectname").GetComponent<Text> ().text = string.Format("アドバンス");
			GameObject.Find ("/Infometion/Image/season").GetComponent<Text> ().text = string.Format("使用した季節の間｢A｣の献上量が14になる");
		}
		else if(cardcontrol.salemode != 0)
		{
			GameObject.Find ("/Infometion/Image/Cardeffectname").GetComponent<Text> ().text = string.Format("セール");
			GameObject.Find ("/Infometion/Image/season").GetComponent<Text> ().text = string.Format("使用した季節の間印符の購入額と売却額が3/4になる");
		}
		else if(cardcontrol.surgemode != 0)
		{
			GameObject.Find ("/Infometion/Image/Cardeffectname").GetComponent<Text> ().text = string.Format("サージ");
			GameObject.Find ("/Infometion/Image/season").GetComponent<Text> ().text = string.Format("使用した季節の間印符の購入額と売却額が1.3倍になる");
		}
		else
		{
			GameObject.Find ("/Infometion/Image/Cardeffectname").GetComponent<Text> ().text = string.Format("なし");
			GameObject.Find ("/Infometion/Image/season").GetComponent<Text> ().text = string.Format("");
		}
		// Shows 51 minus nowIcard; for example, nowIcard 10 displays 41.
		GameObject.Find ("/Infometion/Image/trumpmaisu").GetComponent<Text> ().text = string.Format("{0}",51 - cardcontrol.nowIcard);
	}



	/// <summary>
	/// Leaves the match in a fixed order: play the sound, disconnect from Photon, switch PUN to
	/// offline mode, then load the "title" scene by name. That scene must be in the build settings
	/// for Application.LoadLevel to find it.
	/// </summary>
	void titleback_yes(){
        Sound.PlaySe("modoru", -1);
		PhotonNetwork.Disconnect();
		PhotonNetwork.offlineMode = true;
		Application.LoadLevel("title");
	}

	/// <summary>
	/// Closes the help menu by disabling both its Canvas and its Camera, then re-enables a fixed
	/// list of dialog buttons. Buttons not on the list keep whatever enabled state they have. Each
	/// Find must hit an active object, or GetComponent throws and the buttons after it stay
	/// disabled.
	/// </summary>
	void titleback_no(){
		GameObject.Find("Help_menu").GetComponent<Canvas>().enabled = false;
		GameObject.Find("Help_menu").GetComponent<Camera>().enabled = false;
		GameObject.Find ("/Toshicheck/Image/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Toshicheck/Image/no").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Turnselect/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Turnselect/no").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Tradingcheck/Image/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Tradingcheck/Image/no").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Buying/Image/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Buying/Image/no").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Buying/Image/decide").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Buying/Image/cancel").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Saling/Image/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Saling/Image/no").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Saling/Image/decide").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Saling/Image/cancel").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Investing/Image/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Investing/Image/no").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Tarotcarduse/Image/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Central_menu/Info").GetComponent<Button>().enabled = true;
		GameObject.Find ("/Central_menu/Help").GetComponent<Button>().enabled = true;
		GameObject.Find ("/BuyandSell/Image/yes").GetComponent<Button>().enabled = true;
		GameObject.Find ("/BuyandSell/Image/no").GetComponent<Button>().enabled = true;

	}

	// Update is called once per frame
	void Update () {
		// Because this runs every frame, the info panel follows npcheck and card-mode changes
		// without any other method having to refresh it.
		info_update ();
	}
}
