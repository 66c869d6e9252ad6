/*
 * Keeps each suit's stock level and stock value in step with the amount invested in that suit, and
 * drives the investing panel's texts and buttons over Photon RPCs. A suit's level, 1 to 7, comes
 * from comparing its running total Invent_x with the thresholds L2 to L7. Its value is the suit's
 * base price scaled by a level factor, truncated, then scaled by the suit's multiply field and
 * truncated again. investment_display shows the before figures on all clients and has the master
 * client apply the pending amount in idisplay; investment_cancel_button has the master undo that
 * amount in icb_1 and resets the panel everywhere through icb_2. The pending amounts
 * inventment_s/h/d/c are shared: idisplay may double them and adds them, and icb_1 subtracts and
 * clears them. The same seven-step level table appears in stock_value_display, icb_1 and idisplay,
 * so a change to it must be made in all three.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour
{

	/// <summary>
	/// Recomputes level and stock value for all four suits at once, while icb_1 and idisplay only
	/// touch the suit in SUIT. It reads the Invent totals and base prices and writes Level_x and
	/// x_stock_value; the totals themselves are left unchanged.
	/// </summary>
	[PunRPC]
	public void stock_value_display()
	{
		// level set
		if(L7<= Invent_s)
		{
			// The tests run from L7 downward, so the first threshold the total reaches wins. A
			// total below L2, including zero or a negative total, falls through to level 1.
			Level_s = 7;
		}
		else if(L6<= Invent_s)
		{
			Level_s = 6;
		}
		else if(L5<= Invent_s)
		{
			Level_s = 5;
		}
		else if(L4<= Invent_s)
		{
			Level_s = 4;
		}
		else if(L3<= Invent_s)
		{
			Level_s = 3;
		}
		else if(L2<= Invent_s)
		{
			Level_s = 2;
		}
		else
		{
			Level_s = 1;
		}
		// Hearts use the same cascade, with the thresholds L2 to L7 that all four suits share.
		if(L7<= Invent_h)
		{
			Level_h = 7;
		}
		else if(L6<= Invent_h)
		{
			Level_h = 6;
		}
		else if(L5<= Invent_h)
		{
			Level_h = 5;
		}
		else if(L4<= Invent_h)
		{
			Level_h = 4;
		}
		else if(L3<= Invent_h)
		{
			Level_h = 3;
		}
		else if(L2<= Invent_h)
		{
			Level_h = 2;
		}
		else
		{
			Level_h = 1;
		}
		if(L7<= Invent_d)
		{
			Level_d = 7;
		}
		else if(L6<= Invent_d)
		{
			Level_d = 6;
		}
		else if(L5<= Invent_d)
		{
			Level_d = 5;
		}
		else if(L4<= Invent_d)
		{
			Level_d = 4;
		}
		else if(L3<= Invent_d)
		{
			Level_d = 3;
		}
		else if(L2<= Invent_d)
		{
			Level_d = 2;
		}
		else
		{
			Level_d = 1;
		}
		if(L7<= Invent_c)
		{
			Level_c = 7;
		}
		else if(L6<= Invent_c)
		{
			Level_c = 6;
		}
		else if(L5<= Invent_c)
		{
			Level_c = 5;
		}
		else if(L4<= Invent_c)
		{
			Level_c = 4;
		}
		else if(L3<= Invent_c)
		{
			Level_c = 3;
		}
		else if(L2<= Invent_c)
		{
			Level_c = 2;
		}
		else
		{
			Level_c = 1;
		}
		
		// stock_value per suit
		double scaled;
		// Maps the level to a factor on the base price: 1.0, 1.1, 1.25, 1.5, 1.75, 2.0 and 2.5 for
		// levels 1 to 7. The int cast truncates, so a base of 105 at level 2 gives 105 * 1.1 =
		// 115.5, stored as 115.
		switch(Level_s)
		{
		case 1:		// NORMAL
			scaled = s_stock_value_pri;
			s_stock_value = (int)scaled;
			break;
		case 2:
			scaled = s_stock_value_pri * 1.1;
			s_stock_value = (int)scaled;
			break;
		case 3:
			scaled = s_stock_value_pri * 1.25;
			s_stock_value = (int)scaled;
			break;
		case 4:
			scaled = s_stock_value_pri * 1.5;
			s_stock_value = (int)scaled;
			break;
		case 5:
			scaled = s_stock_value_pri * 1.75;
			s_stock_value = (int)scaled;
			break;
		case 6:
			scaled = s_stock_value_pri * 2.0;
			s_stock_value = (int)scaled;
			break;
		case 7:		// MANKAN
			scaled = s_stock_value_pri * 2.5;
			s_stock_value = (int)scaled;
			break;
		// Not reached here, because the cascade above always sets Level_s to a value from 1 to 7.
		default:
			break;
		}
		// Applied after the level factor and its truncation. With a base of 105 at level 2 and an
		// s_multiply of 2, the result is 115 * 2 = 230, not 231. The switch rebuilds s_stock_value
		// from the base on every call, so repeated calls do not compound the multiply factor.
		scaled = s_stock_value * s_multiply;
		s_stock_value = (int)scaled;
		
		// H
		switch(Level_h)
		{
		case 1:		// NORMAL
			scaled = h_stock_value_pri;
			h_stock_value = (int)scaled;
			break;
		case 2:
			scaled = h_stock_value_pri * 1.1;
			h_stock_value = (int)scaled;
			break;
		case 3:
			scaled = h_stock_value_pri * 1.25;
			h_stock_value = (int)scaled;
			break;
		case 4:
			scaled = h_stock_value_pri * 1.5;
			h_stock_value = (int)scaled;
			break;
		case 5:
			scaled = h_stock_value_pri * 1.75;
			h_stock_value = (int)scaled;
			break;
		case 6:
			scaled = h_stock_value_pri * 2.0;
			h_stock_value = (int)scaled;
			break;
		case 7:		// MANKAN
			scaled = h_stock_value_pri * 2.5;
			h_stock_value = (int)scaled;
			break;
		default:
			break;
		}
		// h_multiply is applied the same way, after truncation and on a value freshly rebuilt from
		// h_stock_value_pri.
		scaled = h_stock_value * h_multiply;
		h_stock_value = (int)scaled;

		// D
		switch(Level_d)
		{
		case 1:		// NORMAL
			scaled = d_stock_value_pri;
			d_stock_value = (int)scaled;
			break;
		case 2:
			scaled = d_stock_value_pri * 1.1;
			d_stock_value = (int)scaled;
			break;
		case 3:
			scaled = d_stock_value_pri * 1.25;
			d_stock_value = (int)scaled;
			break;
		case 4:
			scaled = d_stock_value_pri * 1.5;
			d_stock_value = (int)scaled;
			break;
		case 5:
			scaled = d_stock_value_pri * 1.75;
			d_stock_value = (int)scaled;
			break;
		case 6:
			scaled = d_stock_value_pri * 2.0;
			d_stock_value = (int)scaled;
			break;
		case 7:		// MANKAN
			scaled = d_stock_value_pri * 2.5;
			d_stock_value = (int)scaled;
			break;
		default:
			break;
		}
		// Diamonds follow the same rebuild-then-multiply order with d_multiply.
		scaled = d_stock_value * d_multiply;
		d_stock_value = (int)scaled;

		// C
		switch(Level_c)
		{
		case 1:		// NORMAL
			scaled = c_stock_value_pri;
			c_stock_value = (int)scaled;
			break;
		case 2:
			scaled = c_stock_value_pri * 1.1;
			c_stock_value = (int)scaled;
			break;
		case 3:
			scaled = c_stock_value_pri * 1.25;
			c_stock_value = (int)scaled;
			break;
		case 4:
			scaled = c_stock_value_pri * 1.5;
			c_stock_value = (int)scaled;
			break;
		case 5:
			scaled = c_stock_value_pri * 1.75;
			c_stock_value = (int)scaled;
			break;
		case 6:
			scaled = c_stock_value_pri * 2.0;
			c_stock_value = (int)scaled;
			break;
		case 7:		// MANKAN
			scaled = c_stock_value_pri * 2.5;
			c_stock_value = (int)scaled;
			break;
		default:
			break;
		}
		// Clubs follow the same rebuild-then-multiply order with c_multiply.
		scaled = c_stock_value * c_multiply;
		c_stock_value = (int)scaled;

	}

	
	
	/// <summary>
	/// Runs on the master client when an investment is cancelled (see investment_cancel_button).
	/// For the suit in SUIT it takes the pending amount back off that suit's total, clears all four
	/// pending amounts, and recomputes only that suit's level and value. idisplay writes the
	/// doubled amount back into inventment_x before adding it, so subtracting inventment_x here
	/// removes what idisplay added, provided the pending amount was not changed in between.
	/// </summary>
	[PunRPC]
	void icb_1()		// investmentstate
	{
		// priceset
		switch(SUIT)
		{
		case 1:	// spade
			// SUIT SYUUTOKUSUMI CLEAR
			Invent_s = Invent_s - inventment_s;
			
			// All four pending amounts are cleared, not just the spade amount. The subtraction
			// above has to come first because it reads inventment_s.
			inventment_s = 0;
			inventment_h = 0;
			inventment_d = 0;
			inventment_c = 0;
			
			// Declared inside case 1 but in scope for the whole switch block, which is why the
			// later cases can use it; each case assigns it before reading it.
			double scaled;
			// After the subtraction the total can drop below L2, or below zero, and then lands on
			// level 1 with the bare base price.
			if(L7<= Invent_s)
			{
				Level_s = 7;
				scaled = s_stock_value_pri * 2.5;
				s_stock_value = (int)scaled;
			}
			else if(L6<= Invent_s)
			{
				Level_s = 6;
				scaled = s_stock_value_pri * 2.0;
				s_stock_value = (int)scaled;
			}
			else if(L5<= Invent_s)
			{
				Level_s = 5;
				scaled = s_stock_value_pri * 1.75;
				s_stock_value = (int)scaled;
			}
			else if(L4<= Invent_s)
			{
				Level_s = 4;
				scaled = s_stock_value_pri * 1.5;
				s_stock_value = (int)scaled;
			}
			else if(L3<= Invent_s)
			{
				Level_s = 3;
				scaled = s_stock_value_pri * 1.25;
				s_stock_value = (int)scaled;
			}
			else if(L2<= Invent_s)
			{
				Level_s = 2;
				scaled = s_stock_value_pri * 1.1;
				s_stock_value = (int)scaled;
			}
			else
			{
				Level_s = 1;
				scaled = s_stock_value_pri;
				s_stock_value = (int)scaled;
			}
			// As in stock_value_display, the multiply factor comes after truncation.
			scaled = s_stock_value * s_multiply;
			s_stock_value = (int)scaled;

			break;
			
		case 2:	// hert
			
			// Hearts repeat the spade undo steps with the h fields.
			Invent_h = Invent_h - inventment_h;

			inventment_s = 0;
			inventment_h = 0;
			inventment_d = 0;
			inventment_c = 0;
			
			if(L7<= Invent_h)
			{
				Level_h = 7;
				scaled = h_stock_value_pri * 2.5;
				h_stock_value = (int)scaled;
			}
			else if(L6<= Invent_h)
			{
				Level_h = 6;
				scaled = h_stock_value_pri * 2.0;
				h_stock_value = (int)scaled;
			}
			else if(L5<= Invent_h)
			{
				Level_h = 5;
				scaled = h_stock_value_pri * 1.75;
				h_stock_value = (int)scaled;
			}
			else if(L4<= Invent_h)
			{
				Level_h = 4;
				scaled = h_stock_value_pri * 1.5;
				h_stock_value = (int)scaled;
			}
			else if(L3<= Invent_h)
			{
				Level_h = 3;
				scaled = h_stock_value_pri * 1.25;
				h_stock_value = (int)scaled;
			}
			else if(L2<= Invent_h)
			{
				Level_h = 2;
				scaled = h_stock_value_pri * 1.1;
				h_stock_value = (int)scaled;
			}
			else
			{
				Level_h = 1;
				scaled = h_stock_value_pri;
				h_stock_value = (int)scaled;
			}
			scaled = h_stock_value * h_multiply;
			h_stock_value = (int)scaled;

			break;
			
		case 3:	// daiya
			

			Invent_d = Invent_d - inventment_d;

			inventment_s = 0;
			inventment_h = 0;
			inventment_d = 0;
			inventment_c = 0;
			
			if(L7<= Invent_d)
			{
				Level_d = 7;
				scaled = d_stock_value_pri * 2.5;
				d_stock_value = (int)scaled;
			}
			else if(L6<= Invent_d)
			{
				Level_d = 6;
				scaled = d_stock_value_pri * 2.0;
				d_stock_value = (int)scaled;
			}
			else if(L5<= Invent_d)
			{
				Level_d = 5;
				scaled = d_stock_value_pri * 1.75;
				d_stock_value = (int)scaled;
			}
			else if(L4<= Invent_d)
			{
				Level_d = 4;
				scaled = d_stock_value_pri * 1.5;
				d_stock_value = (int)scaled;
			}
			else if(L3<= Invent_d)
			{
				Level_d = 3;
				scaled = d_stock_value_pri * 1.25;
				d_stock_value = (int)scaled;
			}
			else if(L2<= Invent_d)
			{
				Level_d = 2;
				scaled = d_stock_value_pri * 1.1;
				d_stock_value = (int)scaled;
			}
			else
			{
				Level_d = 1;
				scaled = d_stock_value_pri;
				d_stock_value = (int)scaled;
			}
			scaled = d_stock_value * d_multiply;
			d_stock_value = (int)scaled;

			break;
			
		case 4:	// kurabu
			Invent_c = Invent_c - inventment_c;
			
			inventment_s = 0;
			inventment_h = 0;
			inventment_d = 0;
			inventment_c = 0;
			
			if(L7<= Invent_c)
			{
				Level_c = 7;
				scaled = c_stock_value_pri * 2.5;
				c_stock_value = (int)scaled;
			}
			else if(L6<= Invent_c)
			{
				Level_c = 6;
				scaled = c_stock_value_pri * 2.0;
				c_stock_value = (int)scaled;
			}
			else if(L5<= Invent_c)
			{
				Level_c = 5;
				scaled = c_stock_value_pri * 1.75;
				c_stock_value = (int)scaled;
			}
			else if(L4<= Invent_c)
			{
				Level_c = 4;
				scaled = c_stock_value_pri * 1.5;
				c_stock_value = (int)scaled;
			}
			else if(L3<= Invent_c)
			{
				Level_c = 3;
				scaled = c_stock_value_pri * 1.25;
				c_stock_value = (int)scaled;
			}
			else if(L2<= Invent_c)
			{
				Level_c = 2;
				scaled = c_stock_value_pri * 1.1;
				c_stock_value = (int)scaled;
			}
			else
			{
				Level_c = 1;
				scaled = c_stock_value_pri;
				c_stock_value = (int)scaled;
			}
			scaled = c_stock_value * c_multiply;
			c_stock_value = (int)scaled;
			
			break;
			
		// A SUIT outside 1 to 4 changes nothing, so the pending amounts are also left as they
		// were.
		default:
			break;
		}	// end switch
	}

	
	
	/// <summary>
	/// Called locally, not as an RPC. The undo and the card returns happen only while STOCK_MODE is
	/// INVESTING and randomflag is 1; the panel reset through icb_2 is sent to all clients in every
	/// case.
	/// </summary>
	void investment_cancel_button()
	{
		if(STOCK_MODE == INVESTING)
		{
			if(randomflag == 1)
			{
				// The master is asked to undo the pending amount first, before any card is
				// handled.
				photonView.RPC ("icb_1", PhotonTargets.MasterClient, new object[] {});
				
				// Unity's Vector3 == compares approximately, so a card within tiny float drift of
				// its stored position still matches. Each matching card sends its index to all
				// clients through pcposi_ and triggers one ic_3 call to the master, so three
				// matching cards mean three ic_3 calls.
				if(p1c1.transform.localPosition == _p1c1posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 1 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p1c2.transform.localPosition == _p1c2posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 2 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p1c3.transform.localPosition == _p1c3posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 3 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p1c4.transform.localPosition == _p1c4posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 4 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p1c5.transform.localPosition == _p1c5posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 5 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				
				// The p2 cards continue the numbering, so pcposi_ receives 6 to 10 for p2c1 to
				// p2c5 after 1 to 5 for p1c1 to p1c5.
				if(p2c1.transform.localPosition == _p2c1posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 6 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p2c2.transform.localPosition == _p2c2posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 7 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p2c3.transform.localPosition == _p2c3posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 8 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p2c4.transform.localPosition == _p2c4posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 9 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
				if(p2c5.transform.localPosition == _p2c5posi)
				{
					photonView.RPC ("pcposi_", PhotonTargets.All, new object[] { 10 } );
					photonView.RPC ("ic_3", PhotonTargets.MasterClient, new object[] {});
				}
			}
		}
		
		
		// Sits outside both checks, so the panel resets even when no undo was made.
		photonView.RPC ("icb_2", PhotonTargets.All, new object[] {});	// in_cancel_button_2

	}


	
	/// <summary>
	/// Runs on every client. It moves the investing panel back to drowturnposi, recolours the four
	/// level images with trump_select2, shows the four suitselect objects and hides the four
	/// _suit_x_b objects. The scene paths must exist, because GameObject.Find returns null when
	/// nothing matches and GetComponent would then throw.
	/// </summary>
	[PunRPC]
	void icb_2()
	{
		investing.transform.localPosition = drowturnposi;
		
		
		GameObject.Find("/Central_menu/Level_s/Image").GetComponent<UnityEngine.UI.Image>().color = trump_select2;
		GameObject.Find("/Central_menu/Level_h/Image").GetComponent<UnityEngine.UI.Image>().color = trump_select2;
		GameObject.Find("/Central_menu/Level_d/Image").GetComponent<UnityEngine.UI.Image>().color = trump_select2;
		GameObject.Find("/Central_menu/Level_c/Image").GetComponent<UnityEngine.UI.Image>().color = trump_select2;
		suitselect_s.SetActiveRecursively(true);
		suitselect_h.SetActiveRecursively(true);
		suitselect_d.SetActiveRecursively(true);
		suitselect_c.SetActiveRecursively(true);
		_suit_s_b.SetActiveRecursively(false);
		_suit_h_b.SetActiveRecursively(false);
		_suit_d_b.SetActiveRecursively(false);
		_suit_c_b.SetActiveRecursively(false);
	}



	/// <summary>
	/// Fills the Before column with the figures it is given: KARI_L as level, KARI_I as total and
	/// KARI_s_v as stock value. It reads no suit fields, so every client shows exactly what the
	/// caller sent. stock_cashmaisu is reused as a scratch reference for each text in turn.
	/// </summary>
	[PunRPC]
	void id_1(int KARI_I,int KARI_L, int KARI_s_v)		// before
	{
		stock_cashmaisu = GameObject.Find ("/Investing/Image/Before/Level_b").GetComponent<UnityEngine.UI.Text>();
		stock_cashmaisu.text = string.Format("{0}",KARI_L);
		
		stock_cashmaisu = GameObject.Find ("/Investing/Image/Before/total_b").GetComponent<UnityEngine.UI.Text>();
		stock_cashmaisu.text = string.Format("{0}",KARI_I);
		
		stock_cashmaisu = GameObject.Find ("/Investing/Image/Before/sv_b").GetComponent<UnityEngine.UI.Text>();
		stock_cashmaisu.text = string.Format("{0}",KARI_s_v);
	}

	/// <summary>
	/// Resets only the After total text to 0; the After level and value texts keep whatever they
	/// showed before.
	/// </summary>
	[PunRPC]
	void id_2()
	{
		stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
		stock_cashmaisu.text = string.Format("{0}",0);
	}

	/// <summary>
	/// Fills the After column from this client's own fields for suit i, using the same numbering as
	/// SUIT (1 spade, 2 heart, 3 diamond, 4 club); any other i changes nothing. A negative total is
	/// shown as 0, so Invent_s = -3 displays 0, while the level and value are shown as stored.
	/// </summary>
	[PunRPC]
	void id_3(int i)	// after
	{
		switch(i)
		{
		case 1:
			if(Invent_s < 0)
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",0);
			}
			else
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",Invent_s);			
			}
			
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_s);
			
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/sv_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",s_stock_value);
			break;
		case 2:
			if(Invent_h < 0)
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",0);
			}
			else
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",Invent_h);			
			}

			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_h);
			
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/sv_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",h_stock_value);
			break;
		case 3:
			if(Invent_d < 0)
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",0);
			}
			else
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",Invent_d);			
			}
			
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_d);
			
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/sv_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",d_stock_value);
			break;
		case 4:
			if(Invent_c < 0)
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",0);
			}
			else
			{
				stock_cashmaisu = GameObject.Find ("/Investing/Image/After/total_a").GetComponent<UnityEngine.UI.Text>();
				stock_cashmaisu.text = string.Format("{0}",Invent_c);			
			}
			
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_c);
			
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/sv_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",c_stock_value);
			break;
		default:
			break;
		}
	}



	/// <summary>
	/// Updates only the After level text for suit i and leaves total and value untouched; an i
	/// outside 1 to 4 does nothing.
	/// </summary>
	[PunRPC] 
	void id_4(int i)	// after-stocklevel-all
	{
		switch(i)
		{
		case 1:
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_s);
			break;
		case 2:
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_h);
			break;
		case 3:
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_d);
			break;
		case 4:
			stock_cashmaisu = GameObject.Find ("/Investing/Image/After/Level_a").GetComponent<UnityEngine.UI.Text>();
			stock_cashmaisu.text = string.Format("{0}",Level_c);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Writes the given number into the After stock-value text as it is, with no clamping, unlike
	/// the total in id_3.
	/// </summary>
	[PunRPC] 
	void id_5(int sv2)	// after-sv_re-setD
	{
		stock_cashmaisu = GameObject.Find ("/Investing/Image/After/sv_a").GetComponent<UnityEngine.UI.Text>();
		stock_cashmaisu.text = string.Format("{0}",sv2);
	}


	
	/// <summary>
	/// Sends the selected suit's current total, level and value to all clients through id_1, then
	/// asks the master to apply the pending amount in idisplay. The id_1 arguments are read from
	/// this client's fields when the call is made, before idisplay runs, so the Before column shows
	/// the figures prior to the change. With SUIT outside 1 to 4, id_1 is skipped, but idisplay is
	/// still requested and then does nothing.
	/// </summary>
	[PunRPC]
	public void investment_display()	// IN_INvestment
	{
		// text display
		switch(SUIT)
		{
		case 1:	// s
			photonView.RPC("id_1",PhotonTargets.All,Invent_s, Level_s, s_stock_value);
			break;
		case 2:	// h
			photonView.RPC("id_1",PhotonTargets.All,Invent_h, Level_h, h_stock_value);
			break;
		case 3:	// d
			photonView.RPC("id_1",PhotonTargets.All,Invent_d, Level_d, d_stock_value);
			break;
		case 4:	// c
			photonView.RPC("id_1",PhotonTargets.All,Invent_c, Level_c, c_stock_value);
			break;
		default:
			break;
		}

		// text display 2
		photonView.RPC("idisplay",PhotonTargets.MasterClient);
		
	}

	/// <summary>
	/// Applies the pending amount for the suit in SUIT: doubles it when the player whose turn it is
	/// has doublemode on, adds it to that suit's total, and recomputes that suit's level and value.
	/// Example: Invent_s 10, inventment_s 3, TURN == PLAYER1 and doublemode1 == 1 give inventment_s
	/// 6 and Invent_s 16; if L3 &lt;= 16 &lt; L4, Level_s becomes 3 and s_stock_value is the base
	/// times 1.25, truncated, times s_multiply.
	/// </summary>
	[PunRPC] void idisplay()	// m_INvestment
	{
		switch(SUIT)
		{
		case 1:	// spade

			// doublemode
			if((TURN == PLAYER1  &&   doublemode1 == 1) || (TURN == PLAYER2  &&   doublemode2 == 1))
			{ 
				// The doubled amount is stored back in inventment_s rather than only added, which
				// lets icb_1 subtract the same amount on cancel. Nothing in this method clears
				// inventment_s.
				inventment_s = inventment_s * 2;
			}
			// SUIT SYUUTOKUSUMI ADD
			Invent_s = Invent_s + inventment_s;
			
			// Cases 2 to 4 reuse this declaration under the same switch-block scope rule noted in
			// icb_1.
			double scaled;
			if(L7<= Invent_s)
			{
				Level_s = 7;
				scaled = s_stock_value_pri * 2.5;
				s_stock_value = (int)scaled;
			}
			else if(L6<= Invent_s)
			{
				Level_s = 6;
				scaled = s_stock_value_pri * 2.0;
				s_stock_value = (int)scaled;
			}
			else if(L5<= Invent_s)
			{
				Level_s = 5;
				scaled = s_stock_value_pri * 1.75;
				s_stock_value = (int)scaled;
			}
			else if(L4<= Invent_s)
			{
				Level_s = 4;
				scaled = s_stock_value_pri * 1.5;
				s_stock_value = (int)scaled;
			}
			else if(L3<= Invent_s)
			{
				Level_s = 3;
				scaled = s_stock_value_pri * 1.25;
				s_stock_value = (int)scaled;
			}
			else if(L2<= Invent_s)
			{
				Level_s = 2;
				scaled = s_stock_value_pri * 1.1;
				s_stock_value = (int)scaled;
			}
			else
			{
				Level_s = 1;
				scaled = s_stock_value_pri;
				s_stock_value = (int)scaled;
			}
			scaled = s_stock_value * s_multiply;
			s_stock_value = (int)scaled;
			
			break;
			
		case 2:	// hert
			
			// doublemode
			if((TURN == PLAYER1  &&   doublemode1 == 1) || (TURN == PLAYER2  &&   doublemode2 == 1))
			{ 
				inventment_h = inventment_h * 2;
			}
			// Hearts are doubled and added the same way, with the doubled value kept in
			// inventment_h.
			Invent_h = Invent_h + inventment_h;
			
			if(L7<= Invent_h)
			{
				Level_h = 7;
				scaled = h_stock_value_pri * 2.5;
				h_stock_value = (int)scaled;
			}
			else if(L6<= Invent_h)
			{
				Level_h = 6;
				scaled = h_stock_value_pri * 2.0;
				h_stock_value = (int)scaled;
			}
			else if(L5<= Invent_h)
			{
				Level_h = 5;
				scaled = h_stock_value_pri * 1.75;
				h_stock_value = (int)scaled;
			}
			else if(L4<= Invent_h)
			{
				Level_h = 4;
				scaled = h_stock_value_pri * 1.5;
				h_stock_value = (int)scaled;
			}
			else if(L3<= Invent_h)
			{
				Level_h = 3;
				scaled = h_stock_value_pri * 1.25;
				h_stock_value = (int)scaled;
			}
			else if(L2<= Invent_h)
			{
				Level_h = 2;
				scaled = h_stock_value_pri * 1.1;
				h_stock_value = (int)scaled;
			}
			else
			{
				Level_h = 1;
				scaled = h_stock_value_pri;
				h_stock_value = (int)scaled;
			}
			scaled = h_stock_value * h_multiply;
			h_stock_value = (int)scaled;
			
			break;
			
		case 3:	// daiya
			
			// doublemode
			if((TURN == PLAYER1  &&   doublemode1 == 1) || (TURN == PLAYER2  &&   doublemode2 == 1))
			{ 
				inventment_d = inventment_d * 2;
			}
			Invent_d = Invent_d + inventment_d;
			
			if(L7<= Invent_d)
			{
				Level_d = 7;
				scaled = d_stock_value_pri * 2.5;
				d_stock_value = (int)scaled;
			}
			else if(L6<= Invent_d)
			{
				Level_d = 6;
				scaled = d_stock_value_pri * 2.0;
				d_stock_value = (int)scaled;
			}
			else if(L5<= Invent_d)
			{
				Level_d = 5;
				scaled = d_stock_value_pri * 1.75;
				d_stock_value = (int)scaled;
			}
			else if(L4<= Invent_d)
			{
				Level_d = 4;
				scaled = d_stock_value_pri * 1.5;
				d_stock_value = (int)scaled;
			}
			else if(L3<= Invent_d)
			{
				Level_d = 3;
				scaled = d_stock_value_pri * 1.25;
				d_stock_value = (int)scaled;
			}
			else if(L2<= Invent_d)
			{
				Level_d = 2;
				scaled = d_stock_value_pri * 1.1;
				d_stock_value = (int)scaled;
			}
			else
			{
				Level_d = 1;
				scaled = d_stock_value_pri;
				d_stock_value = (int)scaled;
			}
			scaled = d_stock_value * d_multiply;
			d_stock_value = (int)scaled;
			
			break;
			
		case 4:	// kurabu
			
			// doublemode
			if((TURN == PLAYER1  &&   doublemode1 == 1) || (TURN == PLAYER2  &&   doublemode2 == 1))
			{ 
				inventment_c = inventment_c * 2;
			}
			Invent_c = Invent_c + inventment_c;
			
			if(L7<= Invent_c)
			{
				Level_c = 7;
				scaled = c_stock_value_pri * 2.5;
				c_stock_value = (int)scaled;
			}
			else if(L6<= Invent_c)
			{
				Level_c = 6;
				scaled = c_stock_value_pri * 2.0;
				c_stock_value = (int)scaled;
			}
			else if(L5<= Invent_c)
			{
				Level_c = 5;
				scaled = c_stock_value_pri * 1.75;
				c_stock_value = (int)scaled;
			}
			else if(L4<= Invent_c)
			{
				Level_c = 4;
				scaled = c_stock_value_pri * 1.5;
				c_stock_value = (int)scaled;
			}
			else if(L3<= Invent_c)
			{
				Level_c = 3;
				scaled = c_stock_value_pri * 1.25;
				c_stock_value = (int)scaled;
			}
			else if(L2<= Invent_c)
			{
				Level_c = 2;
				scaled = c_stock_value_pri * 1.1;
				c_stock_value = (int)scaled;
			}
			else
			{
				Level_c = 1;
				scaled = c_stock_value_pri;
				c_stock_value = (int)scaled;
			}
			scaled = c_stock_value * c_multiply;
			c_stock_value = (int)scaled;
			
			break;
			
		// Other SUIT values leave every total and pending amount unchanged.
		default:
			break;
		}	// end switch
	}
	

	/// <summary>
	/// Called locally. It sends idecide and then idecide_2 to all clients, in that order, with no
	/// arguments.
	/// </summary>
	public void investment_decide()		// in_decide
	{
		photonView.RPC ("idecide", PhotonTargets.All, new object[] {});		// in_decide
		photonView.RPC ("idecide_2", PhotonTargets.All, new object[] {});	// in_decide_2

	}

}	// END MONO
