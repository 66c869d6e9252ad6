/*
 * Fills the shared card-effect panel with the name, cost and rule text of the tarot card in the
 * second player's hand slot i, and places that panel on screen. The method is a Photon RPC, so it
 * runs on each client the call reaches, using that client's own copy of p2tc. It first picks the
 * panel's position from where the two draw-turn objects sit, then compares p2tc[i] against the
 * card constants in one long else-if chain. Each branch finds the three Text objects under
 * "/Card_effect/Image" by scene path and overwrites them, reusing the TCeffect field as a scratch
 * reference. Costs come either from a per-card cost field or from a fixed string that pairs a
 * number with a suit symbol and count.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class TarotCardControl : Photon.MonoBehaviour {

	/// <summary>
	/// Marked as a PunRPC so PhotonView.RPC can invoke it by name. Only the slot index is sent, so
	/// every receiving client looks up p2tc[i] in its own local state, and the panel shows the same
	/// card only if those arrays agree.
	/// </summary>
	[PunRPC]
	void Card_effect_display2(int i){
		// menuposi4 is the default spot. It is always written first, so a stale position from an
		// earlier call never survives.
		card_effect.transform.localPosition = menuposi4;
		// If either draw-turn object currently sits at menuposi2, the panel goes to menuposi5
		// instead. Unity's Vector3 equality is approximate, so positions within a tiny tolerance
		// still count as equal.
		if (tarotdrowturn.transform.localPosition == menuposi2 || tarotdrowturn_MAX.transform.localPosition == menuposi2) {
			card_effect.transform.localPosition = menuposi5;
		}

		// Branches are tried in order and the first matching constant wins. If p2tc[i] matches
		// none of them, no text is written, and the panel shows the previous card's text at the
		// new position.
		if (p2tc[i] == SALARY) {
			// GameObject.Find returns only active objects, and the leading slash anchors the path
			// at a root object named Card_effect. If the panel or any child on the path is
			// inactive or renamed, Find returns null and the GetComponent call throws.
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			// string.Format with no arguments just returns the literal. The same pattern is used
			// for every name and rule text below.
			TCeffect.text = string.Format ("サラリー");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// For this card the cost text comes from salary_cost, so changing that field changes
			// what the panel shows.
			TCeffect.text = string.Format ("{0}",salary_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			// The rule text describes the effect; the payout itself is computed elsewhere, not
			// here. Editing this string does not change the game rule.
			TCeffect.text = string.Format ("使用者は今までに献上したトランプ枚数×30Dを得る");
		} 
		else if (p2tc[i] == EXCHANGE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("エクスチェンジ");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",exchange_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("対象のトランプカードを1枚を捨て、その対象はトランプカードを1枚引く");
		}
		else if (p2tc[i] == SWAPHAND) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("スワップハンド");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",swaphand_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("自分と相手のトランプカードを1枚ずつ選択し交換する");
		}
		else if (p2tc[i] == SEVEN) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("セブン");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",seven_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用者は｢7｣のカードを1枚引く.山札に残っていない場合ランダムに1枚引く");
		}
		else if (p2tc[i] == IMPORT) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("インポート");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",import_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用者はトランプカードを2枚引く");
		}
		else if (p2tc[i] == REALIZATION) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("リアリゼーション");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",realization_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("対象のタロットカードを1枚選んで破壊し、その対象は200Dを得る");
		}
		else if (p2tc[i] == RENEWAL) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("リニューアル");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",renewal_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用者はトランプカードを全て捨て、新たに3枚引く");
		}
		else if (p2tc[i] == REUSE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("リユース");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",reuse_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("トランプの山札を初期化する");
		}
		else if (p2tc[i] == SWORD) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("ソード");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// Unlike the cards above, the cost here is a fixed string of a number plus a suit
			// symbol and count ("0+♠1"), not a cost field. It has to be edited by hand if the
			// card's real cost changes.
			TCeffect.text = string.Format ("0+♠1");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用者はスペードのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
		}
		else if (p2tc[i] == CUP) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("カップ");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// Same fixed-string cost pattern as the previous card, here with the heart symbol. The
			// suit cards that follow do the same with diamond and club.
			TCeffect.text = string.Format ("0+♥1");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用者はハートのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
		}
		else if (p2tc[i] == COIN) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("コイン");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("0+♦1");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用者はダイヤのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
		}
		else if (p2tc[i] == WAND) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("ワンド");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("0+♣1");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用者はクラブのカードを2枚引く.山札に残っていない場合ランダムに2枚引く");
		}
		else if (p2tc[i] == OVERSUPPLY) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("オーバーサプライ");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// This card goes back to a cost field, oversupply_cost, for its cost text.
			TCeffect.text = string.Format ("{0}",oversupply_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("対象は2ターンの間ドローを2枚行うが、捨てるときに150Dを失う");
		}
		else if (p2tc[i] == SELECTION) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("セレクション");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// Fixed cost string again, this time with a nonzero number before the suit part
			// ("30+♠1").
			TCeffect.text = string.Format ("30+♠1");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("対象はスペード以外のカードを全て捨てる");
		}
		else if (p2tc[i] == DEDICATION) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("デディケーション");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// The suit count after the symbol can be more than one, as in "0+♥2".
			TCeffect.text = string.Format ("0+♥2");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("対象のハートのカードを全て捨て、その対象は捨てた枚数×200Dを得る");
		}
		else if (p2tc[i] == RETURN1) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("リターン");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// Diamond-suited fixed cost with a nonzero number ("10+♦2").
			TCeffect.text = string.Format ("10+♦2");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("対象はダイヤのカードを全て捨て、その対象は捨てた枚数×80Dを失う");
		}
		else if (p2tc[i] == RETENTION) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("リテンション");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("10+♣2");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("対象のクラブ以外のカードを全て捨て、その対象は捨てた枚数分カードを引く");
		}
		else if (p2tc[i] == ADVANCE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("アドバンス");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",advance_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			// Cost comes from advance_cost. The numbers inside the rule text, such as 14, are only
			// display text in this method.
			TCeffect.text = string.Format ("使用した季節の間｢1｣の献上量が14になる");
		}
		else if (p2tc[i] == SALE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("セール");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// The space after the comma in this Format call makes no difference to the output. It
			// formats sale_cost just like the other field-based costs.
			TCeffect.text = string.Format ("{0}", sale_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用した季節の間印符の購入額と売却額が3/4になる");
		}
		else if (p2tc[i] == SURGE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("サージ");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",surge_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用した季節の間印符の購入額と売却額が1.3倍になる");
		}
		else if (p2tc[i] == SUSPENSION) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("サスペンション");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",suspension_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("相手は次の行動時印符の売買ができなくなる");
		}
		else if (p2tc[i] == BAN) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("バン");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",ban_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("相手は次の行動時献上ができなくなる");
		}
		else if (p2tc[i] == BALANCE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("バランス");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",balance_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			// The 10% in this rule text is not applied here. Any change to the actual price effect
			// must be made where the card resolves.
			TCeffect.text = string.Format ("相手の所持印符が最も多いスートの符価を10%下げる");
		}
		else if (p2tc[i] == MERCY) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("マーシー");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",mercy_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("相手の最も所持印符の少ないスートの符価を10%上げる");
		}
		else if (p2tc[i] == CALM) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("カーム");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("{0}",calm_cost);
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			// Cost from calm_cost; only the panel text is set for this card.
			TCeffect.text = string.Format ("予報されている天災を取り消す");
		}
		else if (p2tc[i] == PLUNDER) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("プランダー");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			// Fixed cost string, with a number and one spade.
			TCeffect.text = string.Format ("20+♠1");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("相手の現金の25%を奪う");
		}
		else if (p2tc[i] == DOUBLE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("ダブル");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("30+♥2");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			TCeffect.text = string.Format ("使用した季節の間使用者の献上量が2倍になる");
		}
		else if (p2tc[i] == SEIZURE) {
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("シージャー");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("20+♦2");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			// Fixed cost string "20+♦2". The 30% figure is rule text only.
			TCeffect.text = string.Format ("相手の最も多く持っている印符の30%を奪う");
		}
		else if (p2tc[i] == HARVEST) {
			// This is the last branch. A card constant added to the game with no branch here falls
			// into the no-match case and leaves the old text showing.
			TCeffect = GameObject.Find ("/Card_effect/Image/name").GetComponent<Text> ();
			TCeffect.text = string.Format ("ハーベスト");
			TCeffect = GameObject.Find ("/Card_effect/Image/cost").GetComponent<Text> ();
			TCeffect.text = string.Format ("10+♣2");
			TCeffect = GameObject.Find ("/Card_effect/Image/text").GetComponent<Text> ();
			// Like every rule text in this chain, this string only describes the effect. The
			// payout of owned cards × 40D is not computed in this method.
			TCeffect.text = string.Format ("使用者はレベル3以上のスートの所持印符数×40Dを得る");
		}
	}
}
