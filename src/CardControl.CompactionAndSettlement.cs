/*
 * Three routines of CardControl. tsumeru2 packs player two's occupied card slots to the left,
 * across three parallel five-element arrays and five matching slot fields. kessandisplay turns
 * each player's holdings of four stock kinds into a cash payout, shows the payouts on the
 * settlement panel, adds them to each player's cash and resets its working fields. kessantruesyori
 * writes the turn number, season and current player to the turn panel and starts the season
 * effects every fourth turn count. tsumeru2 and kessantruesyori carry PunRPC, so Photon can invoke
 * them on each client, where they act on that client's own copy of these fields. The display steps
 * all reuse the one stock_cashmaisu field, pointing it at each Text before writing to it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CardControl : Photon.MonoBehaviour {

	//カード左詰め用
	[PunRPC]
  void tsumeru2(){
    // Slot index i in p2c, p2cn and p2cs lines up with field p2c(i+1), and -1 in p2c marks an
    // empty slot whose field should hold dummy. Every pattern of slots 0-3 has its own branch, and
    // each branch then checks slot 4. Occupied entries move down in their original order, and the
    // vacated tail is set to -1 or dummy. Example: p2c = [-1, 7, -1, 9, 4] takes the branch at 139
    // and becomes [7, 9, 4, -1, -1], with p2c1, p2c2 and p2c3 taking the old p2c2, p2c4 and p2c5.
    if(p2c[0]== -1 && p2c[1]== -1 && p2c[2]== -1 && p2c[3]== -1 && p2c[4]== -1){
			p2c1 = dummy;
			p2c2 = dummy;
			p2c3 = dummy;
			p2c4 = dummy;
			p2c5 = dummy;
    }else if(p2c[0]== -1 && p2c[1]== -1 && p2c[2]== -1 && p2c[3]== -1 && p2c[4]!= -1){
			p2c[0] = p2c[4];
			p2cn[0] = p2cn[4];
			p2cs[0] = p2cs[4];
			p2c1 = p2c5;
			p2c2 = dummy;
			p2c3 = dummy;
			p2c4 = dummy;
			p2c5 = dummy;
			p2c[4] = -1;
			p2cn[4] = -1;
			p2cs[4] = -1;
    }else if(p2c[0]== -1 && p2c[1]== -1 && p2c[2]!= -1 && p2c[3]== -1){
			if(p2c[4] == -1){
				p2c[0] = p2c[2];
				p2cn[0] = p2cn[2];
				p2cs[0] = p2cs[2];
				p2c1 = p2c3;
				p2c2 = dummy;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[2] = -1;
				p2cn[2] = -1;
				p2cs[2] = -1;
			}else{
				// Each copy reads a higher slot before that slot is written or cleared. Clearing
				// the source first would copy -1 instead of the card.
				p2c[0] = p2c[2];
				p2cn[0] = p2cn[2];
				p2cs[0] = p2cs[2];
				p2c[1] = p2c[4];
				p2cn[1] = p2cn[4];
				p2cs[1] = p2cs[4];
				// Field moves run lowest target first, so p2c1 takes the old p2c3 before p2c3
				// itself becomes dummy.
				p2c1 = p2c3;
				p2c2 = p2c5;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[2] = -1;
				p2cn[2] = -1;
				p2cs[2] = -1;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]== -1 && p2c[1]!= -1 && p2c[2]== -1 && p2c[3]== -1){
			if(p2c[4] == -1){
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c1 = p2c2;
				p2c2 = dummy;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[1] = -1;
				p2cn[1] = -1;
				p2cs[1] = -1;
			}else{
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c[1] = p2c[4];
				p2cn[1] = p2cn[4];
				p2cs[1] = p2cs[4];
				p2c1 = p2c2;
				p2c2 = p2c5;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[4] = -1;
        p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]== -1 && p2c[1]== -1 && p2c[2]== -1 && p2c[3]!= -1){
			if(p2c[4] == -1){
				p2c[0] = p2c[3];
				p2cn[0] = p2cn[3];
				p2cs[0] = p2cs[3];
				p2c1 = p2c4;
				p2c2 = dummy;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
			}else{
				p2c[0] = p2c[3];
				p2cn[0] = p2cn[3];
				p2cs[0] = p2cs[3];
				p2c[1] = p2c[4];
				p2cn[1] = p2cn[4];
				p2cs[1] = p2cs[4];
				p2c1 = p2c4;
				p2c2 = p2c5;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
			  p2cn[3] = -1;
				p2cs[3] = -1;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]== -1 && p2c[2]== -1 && p2c[3]== -1){
  		// Slot 0 is already in place, so when slot 4 is empty only the trailing fields need
  		// resetting. The arrays already hold -1 there.
  		if(p2c[4] == -1){
  			p2c2 = dummy;
  			p2c3 = dummy;
  			p2c4 = dummy;
			  p2c5 = dummy;
      }else{
				p2c[1] = p2c[4];
				p2cn[1] = p2cn[4];
				p2cs[1] = p2cs[4];
  			p2c2 = p2c5;
  			p2c3 = dummy;
  			p2c4 = dummy;
  			p2c5 = dummy;
  			p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
      }
    }else if(p2c[0]== -1 && p2c[2]== -1 && p2c[1]!= -1 && p2c[3]!= -1){
			if(p2c[4] == -1){
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c[1] = p2c[3];
				p2cn[1] = p2cn[3];
				p2cs[1] = p2cs[3];
				p2c1 = p2c2;
				p2c2 = p2c4;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
			}else{
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c[1] = p2c[3];
				p2cn[1] = p2cn[3];
				p2cs[1] = p2cs[3];
				p2c[2] = p2c[4];
				p2cn[2] = p2cn[4];
				p2cs[2] = p2cs[4];
				p2c1 = p2c2;
				p2c2 = p2c4;
				p2c3 = p2c5;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]== -1 && p2c[3]== -1 && p2c[2]!= -1){
      if(p2c[4] == -1){
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
        p2c2 = p2c3;
        p2c3 = dummy;
        p2c4 = dummy;
				p2c5 = dummy;
				p2c[2] = -1;
			  p2cn[2] = -1;
				p2cs[2] = -1;
      }else{
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
				p2c[2] = p2c[4];
				p2cn[2] = p2cn[4];
				p2cs[2] = p2cs[4];
        p2c2 = p2c3;
        p2c3 = p2c5;
        p2c4 = dummy;
        p2c5 = dummy;
				p2c[4] = -1;
			  p2cn[4] = -1;
				p2cs[4] = -1;
      }
    }else if(p2c[0]== -1 && p2c[1]== -1 && p2c[2]!= -1 && p2c[3]!= -1){
			if(p2c[4] == -1){
				p2c[0] = p2c[2];
				p2cn[0] = p2cn[2];
				p2cs[0] = p2cs[2];
				p2c[1] = p2c[3];
				p2cn[1] = p2cn[3];
				p2cs[1] = p2cs[3];
				p2c1 = p2c3;
				p2c2 = p2c4;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[2] = -1;
				p2cn[2] = -1;
				p2cs[2] = -1;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
			}else{
				p2c[0] = p2c[2];
				p2cn[0] = p2cn[2];
				p2cs[0] = p2cs[2];
				p2c[1] = p2c[3];
				p2cn[1] = p2cn[3];
				p2cs[1] = p2cs[3];
				p2c[2] = p2c[4];
				p2cn[2] = p2cn[4];
				p2cs[2] = p2cs[4];
				p2c1 = p2c3;
				p2c2 = p2c4;
				p2c3 = p2c5;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]== -1 && p2c[2]== -1 && p2c[3]!= -1){
			if(p2c[4] == -1){
				p2c[1] = p2c[3];
				p2cn[1] = p2cn[3];
				p2cs[1] = p2cs[3];
				p2c2 = p2c4;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
			}else{
				p2c[1] = p2c[3];
				p2cn[1] = p2cn[3];
				p2cs[1] = p2cs[3];
				p2c[2] = p2c[4];
				p2cn[2] = p2cn[4];
				p2cs[2] = p2cs[4];
				p2c2 = p2c4;
				p2c3 = p2c5;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]!= -1 && p2c[2]== -1 && p2c[3]== -1){
			if(p2c[4] == -1){
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
			}else{
				p2c[2] = p2c[4];
				p2cn[2] = p2cn[4];
				p2cs[2] = p2cs[4];
				p2c3 = p2c5;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]== -1 && p2c[1]!= -1 && p2c[2]!= -1 && p2c[3]== -1){
			if(p2c[4] == -1){
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
				p2c1 = p2c2;
				p2c2 = p2c3;
				p2c3 = dummy;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[2] = -1;
				p2cn[2] = -1;
				p2cs[2] = -1;
			}else{
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
				p2c[2] = p2c[4];
				p2cn[2] = p2cn[4];
				p2cs[2] = p2cs[4];
				p2c1 = p2c2;
				p2c2 = p2c3;
				p2c3 = p2c5;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]== -1 && p2c[1]!= -1 && p2c[2]!= -1 && p2c[3]!= -1){
			if(p2c[4] == -1){
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
				p2c[2] = p2c[3];
				p2cn[2] = p2cn[3];
				p2cs[2] = p2cs[3];
				p2c1 = p2c2;
				p2c2 = p2c3;
				p2c3 = p2c4;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
			}else{
				p2c[0] = p2c[1];
				p2cn[0] = p2cn[1];
				p2cs[0] = p2cs[1];
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
				p2c[2] = p2c[3];
				p2cn[2] = p2cn[3];
				p2cs[2] = p2cs[3];
				p2c[3] = p2c[4];
				p2cn[3] = p2cn[4];
				p2cs[3] = p2cs[4];
				p2c1 = p2c2;
				p2c2 = p2c3;
				p2c3 = p2c4;
				p2c4 = p2c5;
				p2c5 = dummy;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]== -1 && p2c[2]!= -1 && p2c[3]!= -1){
			if(p2c[4] == -1){
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
				p2c[2] = p2c[3];
        p2cn[2] = p2cn[3];
				p2cs[2] = p2cs[3];
				p2c2 = p2c3;
				p2c3 = p2c4;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
			}else{
				p2c[1] = p2c[2];
				p2cn[1] = p2cn[2];
				p2cs[1] = p2cs[2];
				p2c[2] = p2c[3];
				p2cn[2] = p2cn[3];
				p2cs[2] = p2cs[3];
				p2c[3] = p2c[4];
				p2cn[3] = p2cn[4];
				p2cs[3] = p2cs[4];
				p2c2 = p2c3;
				p2c3 = p2c4;
				p2c4 = p2c5;
				p2c5 = dummy;
				p2c[4] = -1;
        p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]!= -1 && p2c[2]!= -1 && p2c[3]== -1){
			if(p2c[4] == -1){
				p2c4 = dummy;
				p2c5 = dummy;
			}else{
				p2c[3] = p2c[4];
				p2cn[3] = p2cn[4];
				p2cs[3] = p2cs[4];
				p2c4 = p2c5;
				p2c5 = dummy;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]!= -1 && p2c[2]== -1 && p2c[3]!= -1){
			if(p2c[4] == -1){
				p2c[2] = p2c[3];
				p2cn[2] = p2cn[3];
				p2cs[2] = p2cs[3];
				p2c3 = p2c4;
				p2c4 = dummy;
				p2c5 = dummy;
				p2c[3] = -1;
				p2cn[3] = -1;
				p2cs[3] = -1;
			}else{
				p2c[2] = p2c[3];
				p2cn[2] = p2cn[3];
				p2cs[2] = p2cs[3];
				p2c[3] = p2c[4];
				p2cn[3] = p2cn[4];
				p2cs[3] = p2cs[4];
				p2c3 = p2c4;
				p2c4 = p2c5;
				p2c5 = dummy;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }else if(p2c[0]!= -1 && p2c[1]!= -1 && p2c[2]!= -1 && p2c[3]!= -1){
			// Slots 0-3 are full here. An empty slot 4 only gets its field reset to dummy and its
			// arrays rewritten with -1. A full hand of five needs no change and falls through
			// untouched.
			if(p2c[4] == -1){
				p2c5 = dummy;
				p2c[4] = -1;
				p2cn[4] = -1;
				p2cs[4] = -1;
			}
    }
  }

	

	//清算
	public void kessandisplay(){

		// The cheer sound plays only when the SE preference reads 0. A missing key also reads 0
		// from PlayerPrefs.GetInt.
		if(PlayerPrefs.GetInt("SE") == 0){
			Sound.PlaySe ("cheer", -1);
		}

		//s_stockの決算計算
		if(Level_s == 1){
			// Each payout is holdings × that stock's value × the rate picked by the stock's level,
			// rounded up. Example: 3 shares × value 100 × rate 1.5 gives 450. A level outside 1-7
			// leaves the field unchanged, which is 0 after the previous call's reset at the end.
			kessan1_s = System.Math.Ceiling(P1_s_stock * s_stock_value * L1_rate);
			kessan2_s = System.Math.Ceiling(P2_s_stock * s_stock_value * L1_rate);
		}else if(Level_s == 2){
			kessan1_s = System.Math.Ceiling(P1_s_stock * s_stock_value * L2_rate);
			kessan2_s = System.Math.Ceiling(P2_s_stock * s_stock_value * L2_rate);
		}else if(Level_s == 3){
			kessan1_s = System.Math.Ceiling(P1_s_stock * s_stock_value * L3_rate);
			kessan2_s = System.Math.Ceiling(P2_s_stock * s_stock_value * L3_rate);
		}else if(Level_s == 4){
			kessan1_s = System.Math.Ceiling(P1_s_stock * s_stock_value * L4_rate);
			kessan2_s = System.Math.Ceiling(P2_s_stock * s_stock_value * L4_rate);
		}else if(Level_s == 5){
			kessan1_s = System.Math.Ceiling(P1_s_stock * s_stock_value * L5_rate);
			kessan2_s = System.Math.Ceiling(P2_s_stock * s_stock_value * L5_rate);
		}else if(Level_s == 6){
			kessan1_s = System.Math.Ceiling(P1_s_stock * s_stock_value * L6_rate);
			kessan2_s = System.Math.Ceiling(P2_s_stock * s_stock_value * L6_rate);
		}else if(Level_s == 7){
			kessan1_s = System.Math.Ceiling(P1_s_stock * s_stock_value * L7_rate);
			kessan2_s = System.Math.Ceiling(P2_s_stock * s_stock_value * L7_rate);
		}

		//h_stockの決算計算
		if(Level_h == 1){
			// Same level-to-rate table as the s stock, applied to the h stock with its own level
			// Level_h.
			kessan1_h = System.Math.Ceiling(P1_h_stock * h_stock_value * L1_rate);
			kessan2_h = System.Math.Ceiling(P2_h_stock * h_stock_value * L1_rate);
		}else if(Level_h == 2){
			kessan1_h = System.Math.Ceiling(P1_h_stock * h_stock_value * L2_rate);
			kessan2_h = System.Math.Ceiling(P2_h_stock * h_stock_value * L2_rate);
		}else if(Level_h == 3){
			kessan1_h = System.Math.Ceiling(P1_h_stock * h_stock_value * L3_rate);
			kessan2_h = System.Math.Ceiling(P2_h_stock * h_stock_value * L3_rate);
		}else if(Level_h == 4){
			kessan1_h = System.Math.Ceiling(P1_h_stock * h_stock_value * L4_rate);
			kessan2_h = System.Math.Ceiling(P2_h_stock * h_stock_value * L4_rate);
		}else if(Level_h == 5){
			kessan1_h = System.Math.Ceiling(P1_h_stock * h_stock_value * L5_rate);
			kessan2_h = System.Math.Ceiling(P2_h_stock * h_stock_value * L5_rate);
		}else if(Level_h == 6){
			kessan1_h = System.Math.Ceiling(P1_h_stock * h_stock_value * L6_rate);
			kessan2_h = System.Math.Ceiling(P2_h_stock * h_stock_value * L6_rate);
		}else if(Level_h == 7){
			kessan1_h = System.Math.Ceiling(P1_h_stock * h_stock_value * L7_rate);
			kessan2_h = System.Math.Ceiling(P2_h_stock * h_stock_value * L7_rate);
		}

		//d_stockの決算計算
		if(Level_d == 1){
			kessan1_d = System.Math.Ceiling(P1_d_stock * d_stock_value * L1_rate);
			kessan2_d = System.Math.Ceiling(P2_d_stock * d_stock_value * L1_rate);
		}else if(Level_d == 2){
			kessan1_d = System.Math.Ceiling(P1_d_stock * d_stock_value * L2_rate);
			kessan2_d = System.Math.Ceiling(P2_d_stock * d_stock_value * L2_rate);
		}else if(Level_d == 3){
			kessan1_d = System.Math.Ceiling(P1_d_stock * d_stock_value * L3_rate);
			kessan2_d = System.Math.Ceiling(P2_d_stock * d_stock_value * L3_rate);
		}else if(Level_d == 4){
			kessan1_d = System.Math.Ceiling(P1_d_stock * d_stock_value * L4_rate);
			kessan2_d = System.Math.Ceiling(P2_d_stock * d_stock_value * L4_rate);
		}else if(Level_d == 5){
			kessan1_d = System.Math.Ceiling(P1_d_stock * d_stock_value * L5_rate);
			kessan2_d = System.Math.Ceiling(P2_d_stock * d_stock_value * L5_rate);
		}else if(Level_d == 6){
			kessan1_d = System.Math.Ceiling(P1_d_stock * d_stock_value * L6_rate);
			kessan2_d = System.Math.Ceiling(P2_d_stock * d_stock_value * L6_rate);
		}else if(Level_d == 7){
			kessan1_d = System.Math.Ceiling(P1_d_stock * d_stock_value * L7_rate);
			kessan2_d = System.Math.Ceiling(P2_d_stock * d_stock_value * L7_rate);
		}

		//c_stockの決算計算
		if(Level_c == 1){
			kessan1_c = System.Math.Ceiling(P1_c_stock * c_stock_value * L1_rate);
			kessan2_c = System.Math.Ceiling(P2_c_stock * c_stock_value * L1_rate);
		}else if(Level_c == 2){
			kessan1_c = System.Math.Ceiling(P1_c_stock * c_stock_value * L2_rate);
			kessan2_c = System.Math.Ceiling(P2_c_stock * c_stock_value * L2_rate);
		}else if(Level_c == 3){
			kessan1_c = System.Math.Ceiling(P1_c_stock * c_stock_value * L3_rate);
			kessan2_c = System.Math.Ceiling(P2_c_stock * c_stock_value * L3_rate);
		}else if(Level_c == 4){
			kessan1_c = System.Math.Ceiling(P1_c_stock * c_stock_value * L4_rate);
			kessan2_c = System.Math.Ceiling(P2_c_stock * c_stock_value * L4_rate);
		}else if(Level_c == 5){
			kessan1_c = System.Math.Ceiling(P1_c_stock * c_stock_value * L5_rate);
			kessan2_c = System.Math.Ceiling(P2_c_stock * c_stock_value * L5_rate);
		}else if(Level_c == 6){
			kessan1_c = System.Math.Ceiling(P1_c_stock * c_stock_value * L6_rate);
			kessan2_c = System.Math.Ceiling(P2_c_stock * c_stock_value * L6_rate);
		}else if(Level_c == 7){
			kessan1_c = System.Math.Ceiling(P1_c_stock * c_stock_value * L7_rate);
			kessan2_c = System.Math.Ceiling(P2_c_stock * c_stock_value * L7_rate);
		}

		// The player holding fewer shares of a stock has that payout halved, rounded up. Example:
		// P1 holds 3 and P2 holds 2, so P2's 300 becomes 150, while 5 would become 3. Equal
		// holdings, including both at zero, halve nobody.
		if(P1_s_stock > P2_s_stock){
			kessan2_s = System.Math.Ceiling(kessan2_s/2.0);
		}else if(P2_s_stock > P1_s_stock){
			kessan1_s = System.Math.Ceiling(kessan1_s/2.0);
		}

		if(P1_h_stock > P2_h_stock){
			kessan2_h = System.Math.Ceiling(kessan2_h/2.0);
		}else if(P2_h_stock > P1_h_stock){
			kessan1_h = System.Math.Ceiling(kessan1_h/2.0);
		}

		if(P1_d_stock > P2_d_stock){
			kessan2_d = System.Math.Ceiling(kessan2_d/2.0);
		}else if(P2_d_stock > P1_d_stock){
			kessan1_d = System.Math.Ceiling(kessan1_d/2.0);
		}
		
		if(P1_c_stock > P2_c_stock){
			kessan2_c = System.Math.Ceiling(kessan2_c/2.0);
		}else if(P2_c_stock > P1_c_stock){
			kessan1_c = System.Math.Ceiling(kessan1_c/2.0);
		}

		//各決算の表示
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player1/Playername").GetComponent<Text>();
		// GameObject.Find returns only active objects, so the Kessan panel and these children must
		// be active before this runs. Otherwise GetComponent is called on null.
		stock_cashmaisu.text = string.Format("{0}",playername1);
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player2/Playername").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",playername2);

		// The per-stock figures shown are the post-halving values, since display happens after the
		// comparison step.
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player1/s_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan1_s);
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player2/s_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan2_s);

		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player1/h_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan1_h);
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player2/h_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan2_h);

		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player1/d_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan1_d);
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player2/d_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan2_d);

		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player1/c_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan1_c);
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player2/c_h").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",kessan2_c);

		//清算の合計表示
		double total = bonus + kessan1_s + kessan1_h + kessan1_d + kessan1_c;
		// Both totals include the same bonus. The kessan terms are already whole numbers from
		// Ceiling, so the int casts below drop no fraction for values in int range.
		double total2 = bonus + kessan2_s + kessan2_h + kessan2_d + kessan2_c;
		// Cash is credited here, inside a display method. Each call pays out again, so it must run
		// once per settlement.
		P1_cash = P1_cash + (int)total;
		P2_cash = P2_cash + (int)total2;
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player1/total_1").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",total);
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player2/total_2").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",total2);

		//ボーナスの表示
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player1/Bonus").GetComponent<Text>();
		// The bonus is shown identically for both players, matching the single bonus added to each
		// total.
		stock_cashmaisu.text = string.Format("{0}",bonus);
		stock_cashmaisu = GameObject.Find("/Kessan/Image/Player2/Bonus").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}",bonus);

		// Zeroing the working fields means a later call with a level outside 1-7 yields 0 for that
		// stock rather than a stale figure.
		kessan1_s = 0;
		kessan1_h = 0;
		kessan1_d = 0;
		kessan1_c = 0;
		kessan2_s = 0;
		kessan2_h = 0;
		kessan2_d = 0;
		kessan2_c = 0;
	}


	//ターン管理表示
	[PunRPC]
	public void kessantruesyori(){
		// The banner shows now_turn followed by the suffix for "th turn". Like the other Find
		// calls, the Turn_Display objects must be active.
		stock_cashmaisu = GameObject.Find("/Turn_Display/Image/Turn").GetComponent<Text>();
		stock_cashmaisu.text = string.Format("{0}ターン目", now_turn);

		stock_cashmaisu = GameObject.Find("/Turn_Display/Image/Season").GetComponent<Text>();
		// SEASON 1-4 map to spring, summer, autumn and winter. Any other value leaves the previous
		// season text on screen.
		switch(SEASON){
		case 1: stock_cashmaisu.text = string.Format("春"); break;
		case 2: stock_cashmaisu.text = string.Format("夏"); break;
		case 3: stock_cashmaisu.text = string.Format("秋"); break;
		case 4: stock_cashmaisu.text = string.Format("冬"); break;
		}

		//ターン管理
		if(TURN == PLAYER1){
			// The current player's name is shown only when TURN equals PLAYER1 or PLAYER2. Any
			// other value keeps the old line.
			stock_cashmaisu = GameObject.Find("/Turn_Display/Image/Playername").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("{0}のターンです▼",playername1);

		}else if(TURN == PLAYER2){
			stock_cashmaisu = GameObject.Find("/Turn_Display/Image/Playername").GetComponent<Text>();
			stock_cashmaisu.text = string.Format("{0}のターンです▼",playername2);

		}
		//季節変化
		if(turn_count%4 == 0){
			// The effects fire when turn_count is a multiple of 4, which includes 0. They use the
			// current SEASON, and nothing plays for values outside 1-4.
			switch(SEASON){
			case 1: 
				// Each effect pair is switched on now, and MonoBehaviour.Invoke calls its
				// effectoff method by name after 4 seconds. Renaming effectoff would silently stop
				// the switch-off.
				seasoneffect_spring1.effecton(); seasoneffect_spring1.Invoke("effectoff", 4f); 
				seasoneffect_spring2.effecton(); seasoneffect_spring2.Invoke("effectoff", 4f); 
				break;
			case 2: 
				seasoneffect_summer1.effecton(); seasoneffect_summer1.Invoke("effectoff", 4f); 
				seasoneffect_summer2.effecton(); seasoneffect_summer2.Invoke("effectoff", 4f); 
				break;
			case 3: 
				seasoneffect_autumn1.effecton(); seasoneffect_autumn1.Invoke("effectoff", 4f); 
				seasoneffect_autumn2.effecton(); seasoneffect_autumn2.Invoke("effectoff", 4f); 
				break;
			case 4: 
				seasoneffect_winter1.effecton(); seasoneffect_winter1.Invoke("effectoff", 4f); 
				seasoneffect_winter2.effecton(); seasoneffect_winter2.Invoke("effectoff", 4f); 
				break;
			}
		}
  }
}
